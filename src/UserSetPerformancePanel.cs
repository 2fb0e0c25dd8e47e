/*
 * Drives the performance settings page: a grid of bubble options, a detail area for the option
 * selected in the user proxy, and buttons to wear, buy or open the trial card dialog. show hides
 * the dialog, initialises the selection, asks the server once for the player's bubble item counts
 * and redraws. redraw rebuilds every option from config, then fills the detail area and the buy
 * button. The button's visibility and its click use the same rule: a temporary config is swapped
 * for the permanent one with the same BubbleId before the lock condition and ownership are
 * checked.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

/**
 * 表现设置面板
 */
public class UserSetPerformancePanel : MonoBehaviour
{
    public UserSetPerformanceBuyPanel userSetPerformanceBuyPanel;
    public BaseRewardItem             baseRewardItem;
    public UISprite                   showIcon;
    public UISprite                   Img_needNumIcon;
    public UILabel                    labDesc;
    public UILabel                    labExperienceCount;
    public UILabel                    Txt_needNum;
    public GameObject                 btnExperience;
    public GameObject                 btnWear;
    public GameObject                 btnBuy;
    public DataGroup                  performanceGrid;
    UIScrollView ScrollV_SetPerformance;
    private bool isInit;
    /// <summary>
    /// Set after the first item count request so later show calls do not repeat it.
    /// </summary>
    private bool hasRqstItem;

    public List<UserSetPerformanceItemVo> performanceList = new List<UserSetPerformanceItemVo>();

    private void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.addUIItemComponent(this,new []{ "userSetPerformanceBuyPanel", "baseRewardItem" });
        Utils.setUiItemWithSameName(this, new[] { "btnExperience", "btnWear", "showIcon", "labDesc", "labExperienceCount", "btnBuy", "Img_needNumIcon" });
        Utils.setUiItemWithSameName(this,new []{"Txt_needNum"},"Img_needNumIcon");
        // The grid is looked up under the scroll view, replacing whatever was assigned to
        // performanceGrid.
        ScrollV_SetPerformance = Utils.FindChildByType<UIScrollView>(transform, "ScrollV_SetPerformance");
        performanceGrid    = Utils.FindChildByType<DataGroup>(ScrollV_SetPerformance.transform,"performanceGrid");
        performanceGrid.init(performanceList, typeof(UserSetPerformanceItem));

        UIEventListener.Get(btnExperience).onClick = onClickExperience;
        UIEventListener.Get(btnWear).onClick = onClickWear;
        UIEventListener.Get(btnBuy).onClick = (go) =>
        {
            var fightShowToolBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
            // A config with ExpireTime other than -1 is temporary; the first permanent config
            // found with the same BubbleId is used instead, or the temporary one stays if none
            // exists.
            if (fightShowToolBaseVo.ExpireTime != -1)
            {//临时
                foreach (var pair in BaseData.FightShowToolBaseMap)
                {
                    if (pair.Value.BubbleId == fightShowToolBaseVo.BubbleId && pair.Value.ExpireTime == -1)
                    {
                        fightShowToolBaseVo = pair.Value;
                        break;
                    }
                }
            }
            if (fightShowToolBaseVo.LockCon != 0)
            {
                var commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(fightShowToolBaseVo.Type, fightShowToolBaseVo.BubbleId);
                if (commonBattleBubble == null || !commonBattleBubble.isBuy)
                {
                    // Only lock condition 9 sends a purchase here, after checking the player has
                    // LockNum diamonds; the request buys one of the permanent config.
                    if (fightShowToolBaseVo.LockCon == 9)
                    {
                        if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, fightShowToolBaseVo.LockNum, true))
                            return;
                        new BattleBubbleBuyRqst(1, fightShowToolBaseVo.Id).send();
                    }
                }
            }

        };
    }

    void onClickExperience(GameObject go)
    {
        // Needs at least one trial card of the selected performance before the dialog opens.
        if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.BATTLE_BUBBLE, Proxy.userProxy.selectedPerformance, 1, false))
        {
            Proxy.textTipProxy.addText("体验卡不足！");
            return;
        }
        userSetPerformanceBuyPanel.show();
    }

    void onClickWear(GameObject go)
    {
        var fightShowToolBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
        var commonBattleBubble  = Proxy.userProxy.getCommonBattleBubble(fightShowToolBaseVo.Type, fightShowToolBaseVo.BubbleId);
        // Wearing requires an owned bubble that is not already worn; each failure shows a tip and
        // sends nothing.
        if (commonBattleBubble == null)
        {
            Proxy.textTipProxy.addText("还未拥有该气泡！");
            return;
        }
        if (Model.battleVo.isBattleBubbleWear(fightShowToolBaseVo.Type,fightShowToolBaseVo.BubbleId))
        {
            Proxy.textTipProxy.addText("该气泡已在使用中！");
            return;
        }
        var ids = new List<int>();
        ids.Add(0);
        new BattleBubbleEquipRqst(fightShowToolBaseVo.BubbleId,ids).send();
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);

        userSetPerformanceBuyPanel.hide();
        // Runs before redraw, which indexes the config map with the selected performance and needs
        // it to be a valid key.
        Proxy.userProxy.initSelectedPerformance();
        if (!hasRqstItem)
        {
            new ItemNumListRqst(ITEM_TYPE.BATTLE_BUBBLE).send();
            hasRqstItem = true;
        }
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawPerformanceGrid();
        redrawInfo();
    }
    private void redrawPerformanceGrid()
    {
        // Rebuilds every option from config on each redraw, so the worn, selected and trial states
        // reflect the proxy and models at this moment.
        performanceList.Clear();
        List<FightShowToolBaseVo> fightShowToolBaseVos = Proxy.userProxy.getFightShowToolBaseVos(1);
        for (int i = 0; i < fightShowToolBaseVos.Count; i++)
        {
            performanceList.Add(new UserSetPerformanceItemVo(fightShowToolBaseVos[i]));
        }
        performanceGrid.flushData();
    }

    private void redrawInfo()
    {
        var selectedPerformance = Proxy.userProxy.selectedPerformance;
        var fightShowToolBaseVo = BaseData.FightShowToolBaseMap[selectedPerformance];
        baseRewardItem.updateData(new BaseRewardItemVo(ITEM_TYPE.BATTLE_BUBBLE, fightShowToolBaseVo.Id, 1));
        labDesc.text = fightShowToolBaseVo.Intro;
        showIcon.spriteName = string.Format("set_show{0}", fightShowToolBaseVo.Icon);
        // The held count is of trial cards, keyed by the selected performance id.
        labExperienceCount.text = string.Format("拥有:{0}",Model.userVo.getItemValue(ITEM_TYPE.BATTLE_BUBBLE, selectedPerformance));
        updateBuyBtnState();
    }

    public void updateBuyBtnState()
    {
        // Both are hidden first and shown again only when the permanent config has a nonzero lock
        // condition and the bubble is not owned or not bought, with LockNum as the price text.
        Img_needNumIcon.gameObject.SetActive(false);
        btnBuy.gameObject.SetActive(false);
        var fightShowToolBaseVo = BaseData.FightShowToolBaseMap[Proxy.userProxy.selectedPerformance];
        if (fightShowToolBaseVo.ExpireTime != -1)
        {//临时
            foreach (var pair in BaseData.FightShowToolBaseMap)
            {
                if (pair.Value.BubbleId == fightShowToolBaseVo.BubbleId && pair.Value.ExpireTime == -1)
                {
                    fightShowToolBaseVo = pair.Value;
                    break;
                }
            }
        }
        if (fightShowToolBaseVo.LockCon != 0)
        {
            var commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(fightShowToolBaseVo.Type, fightShowToolBaseVo.BubbleId);
            if (commonBattleBubble == null || !commonBattleBubble.isBuy)
            {
                Img_needNumIcon.gameObject.SetActive(true);
                btnBuy.gameObject.SetActive(true);
                Txt_needNum.text = fightShowToolBaseVo.LockNum.ToString();
            }
        }
    }
}
