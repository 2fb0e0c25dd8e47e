/*
 * Drives the screen of a limited-time draw activity. Its buttons send single or ten-draw requests
 * and task-claim requests, and it redraws cost, progress bar, time range, task counters and claim
 * buttons from state held on Proxy.luoZiWuHuiProxy. init runs once, on the first show; it finds
 * the child widgets and subscribes to the reward strip's roll callbacks and to ExchangeFinish, and
 * the close button removes those subscriptions again. The proxy calls showDraw with a server drop
 * id to spin the strip, and showAdd to queue a progress popup. The shared isDrawing flag is set in
 * showDraw and cleared in onRollEnd or show; while it is set, closing and new draws are refused.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class LuoZiWuHuiLayer : UIBaseView
{
    /// <summary>
    /// Guards init so repeated show calls neither look up widgets again nor attach the click and
    /// event handlers a second time.
    /// </summary>
    bool bInit = false;

    public LimitActivityCommonNoticBarPanel HornPanel;
    public LimitActivityCommonExchangePanel ExchangePanel;
    UILabel Txt_time;
    public UILabel labGoodfeel;
    public UISprite goodfeelExp;
    UILabel Txt_propNum;

    DataDynamic addGrid;
    /// <summary>
    /// Four claim labels, kept parallel by index i with GB_CanGetEffectArr and with task id 32003 +
    /// i.
    /// </summary>
    List<UILabel> Txt_exchangeHadGetArr = new List<UILabel>();
    List<GameObject> GB_CanGetEffectArr = new List<GameObject>();
    UILabel Txt_task1;
    UILabel Txt_task2;
    UIButton Btn_getTask3;
    UISprite Img_redPoint;
    UILabel Txt_lookFor;
    public ScrollViewReset rewardItems;
    public DataGroup rewardGrid;
    public List<RewardItemVo> rewardList = new List<RewardItemVo>();
    WheelLight wheelLight;

    UIPanel uiPanel;
    /// <summary>
    /// Panel x recorded once in init; onRollChange offsets every scroll step from this value.
    /// </summary>
    float uiPanelStartPosX = 0f;

    void init()
    {
        if (bInit)
        {
            return;
        }
        bInit = true;

        UIButton btn_close = Utils.FindChildByType<UIButton>(transform, "btnClose");
        // The close handler is refused while the strip is rolling. Otherwise it detaches the wheel
        // callbacks and the ExchangeFinish listener added in init before destroying, so nothing
        // calls back into the destroyed view.
        UIEventListener.Get(btn_close.gameObject).onClick = delegate (GameObject go)
        {
            if (Proxy.luoZiWuHuiProxy.isDrawing)
            {
                Proxy.textTipProxy.addText("正在播放动画");
                return;
            }

            wheelLight.onRollChange -= onRollChange;
            wheelLight.onRollEnd -= onRollEnd;
            Model.eventManager.removeEventListener(BaseEvent.ExchangeFinish, onExchangeFinish);
            Proxy.luoZiWuHuiProxy.hide();

            GameObject.Destroy(this.gameObject);
        };

        HornPanel = Utils.FindChild(transform, "HornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();

        Txt_time = Utils.FindChildByType<UILabel>(transform, "Txt_time");

        UIButton Btn_notice = Utils.FindChildByType<UIButton>(transform, "btnNotice");
        UIEventListener.Get(Btn_notice.gameObject).onClick = delegate (GameObject go)
        {
            if (Proxy.luoZiWuHuiProxy.isDrawing)
            {
                Proxy.textTipProxy.addText("正在播放动画");
                return;
            }
            if (!Proxy.userProxy.costItemEnough(Proxy.luoZiWuHuiProxy.DrawNeedItem.ItemType, Proxy.luoZiWuHuiProxy.DrawNeedItem.ItemId, Proxy.luoZiWuHuiProxy.DrawNeedItem.ItemNum, true))
            {
                return;
            }

            // The false flag marks a single draw; the proxy's onEventDraw reads it back as
            // request.multi to choose between the animated strip and the slow reward tip.
            new EventDrawRqst(Proxy.luoZiWuHuiProxy.FeatureTimeKey, false).send();
        };

        UIButton Btn_noticeTen = Utils.FindChildByType<UIButton>(transform, "btnNoticeTen");
        UIEventListener.Get(Btn_noticeTen.gameObject).onClick = delegate (GameObject go)
        {
            if (Proxy.luoZiWuHuiProxy.isDrawing)
            {
                Proxy.textTipProxy.addText("正在播放动画");
                return;
            }
            // The ten-draw check asks for ten times the single cost, e.g. ItemNum 1 requires 10
            // owned items.
            if (!Proxy.userProxy.costItemEnough(Proxy.luoZiWuHuiProxy.DrawNeedItem.ItemType, Proxy.luoZiWuHuiProxy.DrawNeedItem.ItemId, Proxy.luoZiWuHuiProxy.DrawNeedItem.ItemNum * 10, true))
            {
                return;
            }

            new EventDrawRqst(Proxy.luoZiWuHuiProxy.FeatureTimeKey, true).send();
        };

        // Both names match public fields of this class, which redrawGoodFeel reads on every show.
        Utils.setUiItemWithSameName(this, new string[] { "goodfeelExp", "labGoodfeel" }, "goodfeel");

        Txt_propNum = Utils.FindChildByType<UILabel>(transform, "Txt_propNum");
        UIButton Btn_addPropNum = Utils.FindChildByType<UIButton>(transform, "Btn_addPropNum");
        UIEventListener.Get(Btn_addPropNum.gameObject).onClick = delegate (GameObject go)
        {
            Proxy.exchangeTipProxy.show(Proxy.luoZiWuHuiProxy.DrawNeedItem.ItemId);
        };

        addGrid = Utils.FindChildByType<DataDynamic>(transform, "addGrid");
        addGrid.init(typeof(LimitActivityCommonAddItem));

        UIButton Btn_propility = Utils.FindChildByType<UIButton>(transform, "Btn_propility");
        UIEventListener.Get(Btn_propility.gameObject).onClick = delegate (GameObject go)
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.luoZiWuHuiProxy.ProbabilityArr;
            Proxy.commonDesTipProxy.show();
        };

        // rewardGrid and rewardItems are looked up first because the rewardGrid.init call and the
        // GetComponent calls below use them.
        Utils.setUiItemWithSameName(this, new string[] { "rewardGrid" }, "rewardItems");
        Utils.setUiItemWithSameName(this, new string[] { "rewardItems" }, string.Empty);
        // The grid is bound to the rewardList instance itself; redrawRewardGrid refills that same
        // list and calls flushData, so the list is never replaced.
        rewardGrid.init(rewardList, typeof(RewardItem));
        uiPanel = rewardItems.GetComponent<UIPanel>();
        uiPanelStartPosX = uiPanel.transform.localPosition.x;
        wheelLight = rewardItems.GetComponent<WheelLight>();
        wheelLight.onRollChange += onRollChange;
        wheelLight.onRollEnd += onRollEnd;
        // rollBaseCount also feeds circleValue in redrawRewardGrid, as 83 * 40 * number of
        // rewards.
        wheelLight.rollBaseCount = 83f;

        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchangeFinish);

        UILabel Txt_taskDesc1 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc1");
        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[32001].dsc;
        UILabel Txt_taskDesc2 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc2");
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[32002].dsc;

        Txt_task1 = Utils.FindChildByType<UILabel>(Txt_taskDesc1.transform, "Txt_task1");
        Txt_task2 = Utils.FindChildByType<UILabel>(Txt_taskDesc2.transform, "Txt_task2");

        ExchangePanel = Utils.FindChild(transform, "ExchangePanel").gameObject.AddComponent<LimitActivityCommonExchangePanel>();
        ExchangePanel.ExchangeTaskId = 32007;
        ExchangePanel.CurActivty = Proxy.luoZiWuHuiProxy.FeatureTimeKey;
        ExchangePanel.NeedPropItemId = BaseData.EventTaskBaseMap[ExchangePanel.ExchangeTaskId].MonId;
        ExchangePanel.ExchangeNum = BaseData.EventTaskBaseMap[ExchangePanel.ExchangeTaskId].GiftId.Split(new char[] { ',' }).Length;
        ExchangePanel.NeedItemNum = BaseData.EventTaskBaseMap[ExchangePanel.ExchangeTaskId].MonNum;

        UIButton Btn_lookFor = Utils.FindChildByType<UIButton>(transform, "Btn_lookFor");
        UIEventListener.Get(Btn_lookFor.gameObject).onClick = delegate (GameObject go)
        {
            ExchangePanel.show();
        };
        Img_redPoint = Utils.FindChildByType<UISprite>(Btn_lookFor.transform, "Img_redPoint");
        Txt_lookFor = Utils.FindChildByType<UILabel>(Btn_lookFor.transform, "Txt_lookFor");

        // ConNum3 of task 32002 is a comma list of ids; entry i sets the sprite of Img_hero{i+1},
        // heads that are not found are skipped, and an entry that is not an integer makes
        // int.Parse throw.
        string[] taskArr = BaseData.EventTaskBaseMap[32002].ConNum3.Split(new char[] { ',' });
        for (int i = 0; i < taskArr.Length; i++)
        {
            UISprite heroHead = Utils.FindChildByType<UISprite>(transform, string.Format("Img_hero{0}", i + 1));
            if (heroHead)
            {
                heroHead.spriteName = "hero_" + Model.userVo.getBaseSkinId(int.Parse(taskArr[i]));
            }
        }

        for (int i = 0; i < 4; i++)
        {
            Txt_exchangeHadGetArr.Add(Utils.FindChildByType<UILabel>(transform, "Txt_exchangeHadGet" + (i + 1)));
            RewardItem rewardItem = Utils.FindChild(transform, "exchangeRewardItem" + (i + 1)).gameObject.AddComponent<RewardItem>();
            // GiftId is parsed as a float and truncated to int, e.g. "5001" gives 5001; only the
            // first gift item is displayed, and an empty list leaves the slot without data.
            List<CommonItem> temp = LimitActivityUtils.getGiftItemByGiftId((int)float.Parse(BaseData.EventTaskBaseMap[32003 + i].GiftId));
            if (temp.Count > 0)
            {
                rewardItem.updateData(new RewardItemVo(temp[0]));
            }
            GB_CanGetEffectArr.Add(Utils.FindChild(rewardItem.transform, "showVFX").gameObject);
            // Copied into a per-iteration local because a C# for loop shares one variable i;
            // capturing i directly would make all four buttons claim 32007.
            int taskId = 32003 + i;
            // The button sits on the label object; updateExchangeTxtStatus toggles isEnabled on
            // this same component.
            UIButton btn = Txt_exchangeHadGetArr[i].gameObject.GetComponent<UIButton>();
            UIEventListener.Get(btn.gameObject).onClick = delegate (GameObject go)
            {
                new EventTaskTakeRqst(Proxy.luoZiWuHuiProxy.FeatureTimeKey, taskId).send();
            };
        }
    }

    void onExchangeFinish(GameEventArgs e)
    {
        redrawCost();
    }

    void onRollChange(float value)
    {
        // clipOffset and panel position move by the same value in opposite directions, so the
        // content scrolls while the clip window stays in place; e.g. start x 0 and value 120 give
        // clipOffset (120,0) and local x -120.
        uiPanel.clipOffset = new Vector2(value, 0);
        uiPanel.transform.localPosition = new Vector3(-value + uiPanelStartPosX, uiPanel.transform.localPosition.y, 0);
    }

    /// <summary>
    /// Runs when the strip stops. It clears isDrawing so the buttons work again and shows the
    /// reward tip, whose contents and callback were already set in the proxy's onEventDraw for a
    /// single draw.
    /// </summary>
    void onRollEnd()
    {
        Proxy.luoZiWuHuiProxy.isDrawing = false;
        Proxy.rewardTipProxy.show();
    }


    /// <summary>
    /// init must come before the redraws because they use widgets found there. isDrawing is reset
    /// so an interrupted roll cannot keep blocking input. The task counters index proxy.list[32001]
    /// and [32002]; these entries exist only after the proxy's onEventDataInfo has filled the task
    /// range.
    /// </summary>
    public override void show()
    {
        init();
        base.show();
        Proxy.luoZiWuHuiProxy.isDrawing = false;
        redrawRewardGrid();
        redrawTime();
        redrawGoodFeel();
        redrawCost();
        updateGetRedPoint();
        updateExchangeTxtStatus();

        Txt_task1.text = Proxy.luoZiWuHuiProxy.list[32001].conNum + "/" + BaseData.EventTaskBaseMap[32001].Limit;
        Txt_task2.text = Proxy.luoZiWuHuiProxy.list[32002].conNum + "/" + BaseData.EventTaskBaseMap[32002].Limit;

        HornPanel.show(Proxy.luoZiWuHuiProxy.FeatureTimeKey);

        ExchangePanel.hide();
    }

    /// <summary>
    /// Gains of zero or less add nothing. A multi draw is never marked critical; a single draw is
    /// marked critical when the gain exceeds CriteBaseValue, e.g. base 10 and gain 20 gives true.
    /// </summary>
    public void showAdd(int addValue, bool bMult)
    {
        if (addValue <= 0)
        {
            return;
        }
        addGrid.addData(bMult ? new LimitActivityCommonAddItemVo(addValue, false) : new LimitActivityCommonAddItemVo(addValue, addValue > Proxy.luoZiWuHuiProxy.CriteBaseValue));
        redrawGoodFeel();
    }

    public void showDraw(int drawId)
    {
        // Set before the roll starts so clicks arriving during the animation are refused until
        // onRollEnd.
        Proxy.luoZiWuHuiProxy.isDrawing = true;
        redrawRewardGrid();
        // Converts the server drop id into a target for the wheel: offset from DropFromId plus
        // half the reward count rounded up. E.g. DropFromId 100, drawId 103 and 9 rewards give 3 +
        // 5 = 8.
        drawId = drawId - Proxy.luoZiWuHuiProxy.DropFromId + Mathf.CeilToInt(rewardList.Count / 2f);
        wheelLight.startRoll(drawId);
    }

    /// <summary>
    /// Rebuilds the strip from every DropBaseMap row whose Type equals the activity's EventTypeId,
    /// showing ItemNumMin as the count. circleValue grows with the count, e.g. 83 * 40 * 9 = 29880,
    /// and the scroll view is reset to its start.
    /// </summary>
    private void redrawRewardGrid()
    {
        rewardList.Clear();
        foreach (var item in BaseData.DropBaseMap.Values)
        {
            if (item.Type == Proxy.luoZiWuHuiProxy.EventTypeId)
            {
                rewardList.Add(new RewardItemVo((ITEM_TYPE)item.ItemType, item.ItemId, item.ItemNumMin));
            }
        }
        wheelLight.totalCircle = 1;
        wheelLight.circleValue = wheelLight.rollBaseCount * 40 * rewardList.Count;
        rewardGrid.flushData();
        rewardItems.reset();
    }

    private void redrawTime()
    {
        CommonFeatureTime featureTime = Model.featureVo.getCommonFeatureTime(Proxy.luoZiWuHuiProxy.FeatureTimeKey);
        DateTime beginTime = Proxy.timeProxy.getDateTime(featureTime.beginTime);
        DateTime endTime = Proxy.timeProxy.getDateTime(featureTime.endTime);
        // The month is printed unpadded and the day padded to two digits, for both the begin and
        // end times.
        Txt_time.text = string.Format("{0}.{1}.{2:00}-{3}.{4}.{5:00}", beginTime.Year, beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);
    }

    private void redrawGoodFeel()
    {
        if (Proxy.luoZiWuHuiProxy.specialValue >= Proxy.luoZiWuHuiProxy.TotalValue)
        {
            labGoodfeel.text = "已满";
        }
        else
        {
            labGoodfeel.text = Proxy.luoZiWuHuiProxy.specialValue + "/" + Proxy.luoZiWuHuiProxy.TotalValue;
        }
        // 1f forces float division, so 30 of 120 fills 0.25 rather than 0; the text switches to a
        // fixed label once specialValue reaches TotalValue.
        goodfeelExp.fillAmount = 1f * Proxy.luoZiWuHuiProxy.specialValue / Proxy.luoZiWuHuiProxy.TotalValue;
    }

    public void redrawCost()
    {
        Txt_propNum.text = Model.userVo.getItemValue(Proxy.luoZiWuHuiProxy.DrawNeedItem.ItemType, Proxy.luoZiWuHuiProxy.DrawNeedItem.ItemId).ToString();
    }

    /// <summary>
    /// The button starts from its default text with the dot hidden. It switches to the claim text
    /// and red dot only when progress is full and at least one ExchangeNeedItem is owned.
    /// </summary>
    public void updateGetRedPoint()
    {
        Txt_lookFor.text = "查看奖励";
        Img_redPoint.gameObject.SetActive(false);
        if (Proxy.luoZiWuHuiProxy.specialValue >= Proxy.luoZiWuHuiProxy.TotalValue && Model.userVo.getItemValue(Proxy.luoZiWuHuiProxy.ExchangeNeedItem.ItemType, Proxy.luoZiWuHuiProxy.ExchangeNeedItem.ItemId) >= 1)
        {
            Txt_lookFor.text = "领取奖励";
            Img_redPoint.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Slot i stays hidden until specialValue reaches ConNum2 of task 32003 + i. Once visible, it
    /// is disabled when takeNum has reached Limit; otherwise it is clickable with its effect shown.
    /// E.g. ConNum2 50, specialValue 60, takeNum 0 and Limit 1 give a clickable slot.
    /// </summary>
    public void updateExchangeTxtStatus()
    {
        for (int i = 0; i < Txt_exchangeHadGetArr.Count; i++)
        {
            Txt_exchangeHadGetArr[i].gameObject.SetActive(false);
            GB_CanGetEffectArr[i].SetActive(false);
            if (Proxy.luoZiWuHuiProxy.specialValue >= BaseData.EventTaskBaseMap[32003 + i].ConNum2)
            {
                Txt_exchangeHadGetArr[i].gameObject.SetActive(true);
                UIButton btn = Txt_exchangeHadGetArr[i].gameObject.GetComponent<UIButton>();
                if (Proxy.luoZiWuHuiProxy.list[32003 + i].takeNum >= BaseData.EventTaskBaseMap[32003 + i].Limit)
                {
                    Txt_exchangeHadGetArr[i].text = "已领取";
                    btn.isEnabled = false;
                }
                else
                {
                    Txt_exchangeHadGetArr[i].text = "点击领取";
                    btn.isEnabled = true;
                    GB_CanGetEffectArr[i].SetActive(true);
                }
            }
        }
    }
}
