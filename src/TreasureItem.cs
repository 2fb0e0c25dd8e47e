/*
 * Renders one weekly activity chest: the points it needs, a claimed mark, and a highlight when it
 * can be claimed. Hovering shows the chest's reward text from WeekAwardBaseMap. Clicking checks
 * the activity total and the claimed state in Proxy.taskDailyTipProxy and shows an error text if
 * the chest can't be claimed; otherwise it marks the chest claimed and sends a
 * TaskWeeklyAcRewardRqst.
 */
using UnityEngine;

public class TreasureItem : BaseItemRender
{
    public UISprite gettedSprite;
    public UILabel getLabel;

    public TreasureItemVo vo;
    bool isInit;

    public GameObject showSprite;

    protected virtual void init()
    {
        if (isInit == true)
            return;

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        { 
            "showSprite",
            "gettedSprite",
            "getLabel"
        }, string.Empty);

        UIEventListener.Get(gameObject).onClick = onClick;

        UIEventListener.Get(gameObject).onHover = onHoverItem;
    }

    void onHoverItem(GameObject go, bool isHover)
    {
        if (isHover == true)
        {
            string desc = "礼包内容: " + BaseData.WeekAwardBaseMap[vo.BoxId].Desc ;
            Proxy.descTipProxy.show(desc, gameObject.transform.position, new Vector3(15f, -20f, 0f), true);
        }
        else
        {
            Proxy.descTipProxy.hide();
        }
    }

    void onClick(GameObject go)
    {
        if (Proxy.taskDailyTipProxy.ac < vo.NeedActi)
        {
            Proxy.textTipProxy.addText(BaseData.ErrorBaseMap[251].Text);
            return;
        }
            

        // Reached only with enough points. A chest already marked claimed in the proxy's weekly
        // list is refused with a second error text.
        if (Proxy.taskDailyTipProxy.ac >= vo.NeedActi && Proxy.taskDailyTipProxy.commonTaskWeeklyAc.list.Find((x)=>{ return x.id == vo.BoxId; }).rewardState == true)
        {
            Proxy.textTipProxy.addText(BaseData.ErrorBaseMap[252].Text);
            return;
        }


        // Marked claimed before the request, so a second click is refused. The response redraws
        // the panel through TaskDailyTipProxy.
        Proxy.taskDailyTipProxy.commonTaskWeeklyAc.list.Find((x) => { return x.id == vo.BoxId; }).rewardState = true;

        new TaskWeeklyAcRewardRqst(vo.BoxId).send();
    }


    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as TreasureItemVo;

        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        if(getLabel != null)
            getLabel.text = vo.NeedActi.ToString();

        gettedSprite.gameObject.SetActive(vo.rewardState);
        // The highlight shows only for an unclaimed chest within reach; for example, NeedActi 100
        // with 120 points shows it, but 80 points does not.
        if(vo.rewardState == false && Proxy.taskDailyTipProxy.ac >= vo.NeedActi)
        {
            showSprite.gameObject.SetActive(true);
        }
        else
        {
            showSprite.gameObject.SetActive(false);
        }

    }

}
