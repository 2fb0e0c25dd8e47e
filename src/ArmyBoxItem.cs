/*
 * Renders one army devote reward box and lets the user claim it. ArmyBoxItemVo copies id and
 * rewardState from CommonDevoteRewardState. updateData takes that vo and shows either the claimed
 * marker or progress toward the box's NeedDevote. A click sends ArmyDevoteRewardRqst when the same
 * threshold is met. Box 1 measures progress from zero, while box n measures it over the band
 * between box n-1's NeedDevote and its own.
 */
using UnityEngine;
using protocol;

public class ArmyBoxItemVo
{
    public int id;
    public bool rewardState;
    public ArmyBoxItemVo(CommonDevoteRewardState state)
    {
        this.id = state.id;
        this.rewardState = state.rewardState;
    }
}

public class ArmyBoxItem : BaseItemRender
{
    private bool isInit = false;
    private ArmyBoxItemVo vo;

    public UISprite itemBg;
    public UISprite gettedBg;
    public UISprite iconBg;
    public UILabel numJuling;
    public UILabel numProgress;
    public GameObject showSprite;

    /// <summary>
    /// Guarded by isInit because both Awake and updateData call it, so the listeners are added only
    /// once.
    /// </summary>
    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        initItem();

        UIEventListener.Get(gameObject).onClick = onClick;
        UIEventListener.Get(gameObject).onHover = onHoverItem;
    }

    // 鼠标经过事件
    private void onHoverItem(GameObject go, bool isHover)
    {
        if (isHover)
        {
            // The tooltip shows the JunLing amount from DevoteAwardBaseMap for this box id.
            string strTip = "礼包内容: [FFD800FF]军令[-]X" + BaseData.DevoteAwardBaseMap[this.vo.id].JunLing;

            Proxy.descTipProxy.show(strTip, this.gameObject.transform.position, new Vector3(15f, -20.0f, 0), true);
        }
        else
        {
            Proxy.descTipProxy.hide();
        }
    }

    private void onClick(GameObject go)
    {
        if (vo.id == 1)
        {
            // Claimable once weekDeviteValue reaches NeedDevote; for example, 99 against 100 gives
            // a ratio below 1, so the tip is shown instead.
            if (Model.armyVo.weekDeviteValue / BaseData.DevoteAwardBaseMap[vo.id].NeedDevote >= 1)
            {
                Proxy.armyNewProxy.boxId = vo.id;
                new ArmyDevoteRewardRqst(vo.id).send();
            }
            else
            {
                Proxy.textTipProxy.addText("当前贡献度不足，无法领取");
            }
        }
        else
        {
            // Measures progress over the band from the previous box: with previous 100, this box
            // 300 and a value of 300, (300-100)/(300-100) = 1, so the request is sent.
            if ((Model.armyVo.weekDeviteValue - BaseData.DevoteAwardBaseMap[vo.id - 1].NeedDevote) / (BaseData.DevoteAwardBaseMap[vo.id].NeedDevote - BaseData.DevoteAwardBaseMap[vo.id - 1].NeedDevote) >= 1)
            {
                Proxy.armyNewProxy.boxId = vo.id;
                new ArmyDevoteRewardRqst(vo.id).send();
            }
            else
            {
                Proxy.textTipProxy.addText("当前贡献度不足，无法领取");
            }
        }
    }

    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "itemBg", "gettedBg", "numJuling", "numProgress", "iconBg", "showSprite" });
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as ArmyBoxItemVo;
        // Data that is null or isn't an ArmyBoxItemVo hides the item.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        itemBg.spriteName = string.Format("armyGood{0}", vo.id);

        // Every optional part is hidden first, and only the parts matching the current state are
        // shown again.
        gettedBg.gameObject.SetActive(false);
        numJuling.gameObject.SetActive(false);
        numProgress.gameObject.SetActive(false);
        iconBg.gameObject.SetActive(false);
        showSprite.gameObject.SetActive(false);
        if (vo.id != 1)
        {
            if (vo.rewardState)
            {
                gettedBg.gameObject.SetActive(true);
            }
            else
            {
                // Only the background shows until the value is strictly greater than the previous
                // box's NeedDevote.
                if (Model.armyVo.weekDeviteValue >BaseData.DevoteAwardBaseMap[vo.id - 1].NeedDevote)
                {
                    numJuling.gameObject.SetActive(true);
                    iconBg.gameObject.SetActive(true);
                    numProgress.gameObject.SetActive(true);
                    numJuling.text = BaseData.DevoteAwardBaseMap[vo.id].JunLing.ToString();
                    if ((Model.armyVo.weekDeviteValue - BaseData.DevoteAwardBaseMap[vo.id - 1].NeedDevote) / (BaseData.DevoteAwardBaseMap[vo.id].NeedDevote - BaseData.DevoteAwardBaseMap[vo.id - 1].NeedDevote) >= 1)
                    {
                        numProgress.text = string.Format("完成度{0}%", 100);
                        showSprite.gameObject.SetActive(true);
                    }
                    else
                    {
                        // Shows partial progress as a two-decimal percentage; for example,
                        // previous 100, this box 300 and a value of 200 give 50.00%.
                        numProgress.text = string.Format("完成度{0:N2}%", ((Model.armyVo.weekDeviteValue - BaseData.DevoteAwardBaseMap[vo.id - 1].NeedDevote) / (float)(BaseData.DevoteAwardBaseMap[vo.id].NeedDevote - BaseData.DevoteAwardBaseMap[vo.id - 1].NeedDevote)) * 100);
                    }            
                }
            }
        }
        else
        {
            if (vo.rewardState)
            {
                gettedBg.gameObject.SetActive(true);
            }
            else
            {
                if (Model.armyVo.weekDeviteValue >= 0)
                {
                     numJuling.gameObject.SetActive(true);
                     iconBg.gameObject.SetActive(true);
                     numProgress.gameObject.SetActive(true);
                    
                    numJuling.text = BaseData.DevoteAwardBaseMap[vo.id].JunLing.ToString();
                    if (Model.armyVo.weekDeviteValue / BaseData.DevoteAwardBaseMap[vo.id].NeedDevote >= 1)
                    {
                        numProgress.text = string.Format("完成度{0}%", 100);
                        showSprite.gameObject.SetActive(true);
                    }
                    else
                    {
                        // For example, a value of 40 against a NeedDevote of 100 shows 40.00%.
                        float percent = (((float)Model.armyVo.weekDeviteValue) / (float)(BaseData.DevoteAwardBaseMap[vo.id].NeedDevote));
                        numProgress.text = string.Format("完成度{0:N2}%", percent*100);
                    }
                }
            }
        }

    }

}
