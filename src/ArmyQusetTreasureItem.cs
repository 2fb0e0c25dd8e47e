/*
 * Weekly activity treasure boxes. The vo copies the box id and claim flag and looks up the
 * required activity in BaseData.ArmyWeekAwardBaseMap. The item shows either a claimed mark or a
 * claimable highlight, and shows the box contents on hover. A click checks activity and claim
 * state against Proxy.armyNewProxy before sending a claim request.
 */
using UnityEngine;

public class ArmyQusetTreasureItemVo
{
    public int BoxId;
    public bool rewardState;
    public int NeedActi;

    public ArmyQusetTreasureItemVo(int id,bool rewardState)
    {
        this.BoxId = id;
        this.rewardState = rewardState;
        NeedActi = BaseData.ArmyWeekAwardBaseMap[BoxId].NeedActi;
    }
}

public class ArmyQusetTreasureItem : BaseItemRender
{
    public UISprite gettedSprite;
    public UILabel getLabel;

    public GameObject showSprite;
    public ArmyQusetTreasureItemVo vo;
    private bool isInit = false;

    protected virtual void init()
    {
        if (isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "showSprite", "gettedSprite", "getLabel" });
        UIEventListener.Get(gameObject).onClick = onClick;
        UIEventListener.Get(gameObject).onHover = onHoverItem;
    }

    private void onHoverItem(GameObject go, bool isHover)
    {
        if (isHover)
        {
            string desc = "礼包内容: " + BaseData.ArmyWeekAwardBaseMap[vo.BoxId].Desc;
            // The tooltip is placed at the item, offset by 15 on x and -20 on y.
            Proxy.descTipProxy.show(desc, gameObject.transform.position, new Vector3(15f, -20f, 0.0f), true);
        }
        else
        {
            Proxy.descTipProxy.hide();
        }
    }

    private void onClick(GameObject go)
    {
        // Activity below the requirement shows error 251. The claim check below reads the proxy's
        // weekly list rather than the vo, so a box claimed since the last redraw is still caught.
        if (Proxy.armyNewProxy.ac < vo.NeedActi)
        {
            Proxy.textTipProxy.addText(BaseData.ErrorBaseMap[251].Text);
            return;
        }

        if (Proxy.armyNewProxy.ac >= vo.NeedActi && Proxy.armyNewProxy.commonTaskWeeklyAc.list.Find(x=>x.id==vo.BoxId).rewardState)
        {
            Proxy.textTipProxy.addText(BaseData.ErrorBaseMap[252].Text);
            return;
        }
        // The box is marked claimed in the proxy before the request is sent, so a second click
        // shows error 252.
        Proxy.armyNewProxy.commonTaskWeeklyAc.list.Find(x => x.id == vo.BoxId).rewardState = true;
        new ArmyTaskWeeklyAcRewardRqst(vo.BoxId).send();
    
    }


    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as ArmyQusetTreasureItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        if(getLabel != null)
        getLabel.text = vo.NeedActi.ToString();
        gettedSprite.gameObject.SetActive(vo.rewardState);
        // The highlight appears only when the box is unclaimed and reachable: with NeedActi 300,
        // ac 450 shows it, while ac 200 or an already claimed box hides it.
        if(!vo.rewardState && Proxy.armyNewProxy.ac >= vo.NeedActi)
        {
            showSprite.gameObject.SetActive(true);
        }
        else
        {
            showSprite.gameObject.SetActive(false);
        }
    }
}
