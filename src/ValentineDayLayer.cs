/*
 * Runs the VALENTINE_DAY activity screen: a wheel draw paid with item 114, a progress bar for the
 * proxy's specialValue, three tasks and an exchange panel that needs item 115. The first call to
 * show runs init, which looks up widgets and wires buttons; every show then redraws from the
 * proxy, BaseData and the user's item counts. The draw buttons check the balance and send a
 * request. ValentineDayProxy handles the reply and calls back into showDraw to roll the WheelLight
 * and showAdd to push the gained value into addGrid. The proxy's isDrawing flag is set by showDraw
 * and cleared by onRollEnd and show; while it is set, the close and draw buttons refuse to act.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class ValentineDayLayer : UIBaseView {

    /// <summary>
    /// Guards init so widget lookup and listener wiring run once per instance, even though show can
    /// be called many times; the close handler destroys the object, so a new instance starts with
    /// it false.
    /// </summary>
    private bool bInit = false;
    public ScrollViewReset rewardItems;
    public DataGroup rewardGrid;
    /// <summary>
    /// Backing list for rewardGrid; redrawRewardGrid clears and refills this same list, so the grid
    /// keeps the reference it was given in init.
    /// </summary>
    public List<RewardItemVo> rewardList = new List<RewardItemVo>();
    
    /// <summary>
    /// Taken from the rewardItems object; its onRollChange and onRollEnd events drive the panel
    /// scroll and the end of a single draw.
    /// </summary>
    private WheelLight wheelLight;

    private UIPanel uiPanel;

    //公告
    public LimitActivityCommonNoticBarPanel ValentineDayHornPanel;

    private UILabel Txt_time;

    //情谊值相关
    public UILabel labGoodfeel;
    public UISprite goodfeelExp;

    private UILabel Txt_propNum;

    private DataDynamic addGrid;
    
    //任务
    private UILabel Txt_task1;
    private UILabel Txt_task2;

    private UIButton Btn_getTask3;

    /// <summary>
    /// Threshold parsed from the activity config in init; showAdd flags a single-draw gain that is
    /// larger than this value.
    /// </summary>
    private int addValueBase = 0;

    private UISprite Img_redPoint;

    //兑换
    public LimitActivityCommonExchangePanel ValentineDayExchangePanel;

    /// <summary>
    /// Must run before any redraw, because every private widget field is assigned here; show calls
    /// it first.
    /// </summary>
    private void init()
    {
        if (bInit)
        {
            return;
        }
        bInit = true;
        UIButton Btn_close = Utils.FindChildByType<UIButton>(transform, "btnClose");
        UIEventListener.Get(Btn_close.gameObject).onClick = delegate(GameObject go)
        {
            // Closing during a roll is refused, so onRollEnd can still clear isDrawing and show
            // the reward tip.
            if (Proxy.valentineDayProxy.isDrawing)
            {
                Proxy.textTipProxy.addText("正在播放动画");
                return;
            }
            // The listeners added in init are removed here, and only here, before the view is
            // destroyed.
            wheelLight.onRollChange -= onRollChange;
            wheelLight.onRollEnd -= onRollEnd;
            Model.eventManager.removeEventListener(BaseEvent.ExchangeFinish, onExchangeFinish);
            Proxy.valentineDayProxy.hide();
            GameObject.Destroy(gameObject);
        };

        this.ValentineDayHornPanel = Utils.FindChild(transform, "ValentineDayHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();

        this.Txt_time = Utils.FindChildByType <UILabel>(transform,"Txt_time");

        UIButton Btn_draw1 = Utils.FindChildByType<UIButton>(transform, "btnNotice");
        UIEventListener.Get(Btn_draw1.gameObject).onClick = delegate(GameObject go)
        {
            if (Proxy.valentineDayProxy.isDrawing)
            {
                Proxy.textTipProxy.addText("正在播放动画");
                return;
            }

            // A false result ends the click without sending; Txt_propNum shows the count of this
            // same item.
            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 
                114, 1, true))
            {
                return;
            }

            // The second argument marks a ten-draw; ValentineDayProxy.onEventDraw reads it back
            // from the stored request to choose between the wheel animation and the slow reward
            // tip.
            new EventDrawRqst(protocol.FEATURE_TIME_KEY.VALENTINE_DAY, false).send();
        };

        UIButton Btn_draw10 = Utils.FindChildByType<UIButton>(transform, "btnNoticeTen");
        UIEventListener.Get(Btn_draw10.gameObject).onClick = delegate(GameObject go)
        {
            if (Proxy.valentineDayProxy.isDrawing)
            {
                Proxy.textTipProxy.addText("正在播放动画");
                return;
            }


            // Same check as the single draw, but for 10 of item 114.
            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 
                114, 10, true))
            {
                return;
            }

            new EventDrawRqst(protocol.FEATURE_TIME_KEY.VALENTINE_DAY, true).send();
        };

        Utils.setUiItemWithSameName(this, new string[]{
            "goodfeelExp",
            "labGoodfeel",
        }, "goodfeel");

        this.Txt_propNum = Utils.FindChildByType<UILabel>(transform, "Txt_propNum");

        UIButton Btn_addPropNum = Utils.FindChildByType<UIButton>(transform, "Btn_addPropNum");
        UIEventListener.Get(Btn_addPropNum.gameObject).onClick = delegate (GameObject go)
        {
            Proxy.exchangeTipProxy.show(114);
        };

        this.addGrid = Utils.FindChildByType<DataDynamic>(transform, "addGrid");
        // addGrid creates one LimitActivityCommonAddItem for each entry that showAdd adds.
        this.addGrid.init(typeof(LimitActivityCommonAddItem));
                
        //概率公示
        UIButton Btn_propility= Utils.FindChildByType<UIButton>(transform, "Btn_propility");
        UIEventListener.Get(Btn_propility.gameObject).onClick = delegate(GameObject go)
        {
            // The tip lists the strings the proxy built in its constructor from drop type 26, the
            // same drop type the wheel shows.
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.valentineDayProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };


        Utils.setUiItemWithSameName(this, new string[]{
            "rewardGrid",
        }, "rewardItems");
        Utils.setUiItemWithSameName(this, new string[]{
            "rewardItems",
        }, string.Empty);

        // rewardGrid is bound to rewardList once; later refreshes only change the list and call
        // flushData.
        rewardGrid.init(rewardList, typeof(RewardItem));
        wheelLight = rewardItems.GetComponent<WheelLight>();
        // This panel is on the same object as the wheel; onRollChange moves it and its clip offset
        // together.
        uiPanel = rewardItems.GetComponent<UIPanel>();

        wheelLight.onRollChange += onRollChange;
        wheelLight.onRollEnd += onRollEnd;

        // Refreshes the cost label after an exchange; it is removed only in the close handler.
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchangeFinish);

        //任务
        UILabel Txt_taskDesc1 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc1");
        // Task ids 26001 to 26003 must exist in EventTaskBaseMap, or the indexer throws here.
        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[26001].dsc;

        UILabel Txt_taskDesc2 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc2");
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[26002].dsc;

        this.Txt_task1 = Utils.FindChildByType<UILabel>(Txt_taskDesc1.transform, "Txt_task1");
        this.Txt_task2 = Utils.FindChildByType<UILabel>(Txt_taskDesc2.transform, "Txt_task2");

        UILabel Txt_taskDesc3 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc3");
        Txt_taskDesc3.text = BaseData.EventTaskBaseMap[26003].dsc;
        this.Btn_getTask3 = Utils.FindChildByType<UIButton>(Txt_taskDesc3.transform, "Btn_getTask3");
        // Claims task 26003; when the reply arrives, ValentineDayProxy.onEventTaskTake increments
        // its takeNum and calls updateGetBtnStatus.
        UIEventListener.Get(Btn_getTask3.gameObject).onClick = delegate(GameObject go)
        {
            new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.VALENTINE_DAY, 26003).send();
        };

        // Takes the first ';' segment of SpecialChances and the second ',' field inside it. For
        // example, "1,5;2,10" gives "1,5" and then 5. A string without those separators throws
        // here.
        addValueBase = int.Parse(BaseData.EventTypeBaseMap[26].SpecialChances.Split(';')[0].Split(',')[1]);


        //兑换
        this.ValentineDayExchangePanel = Utils.FindChild(transform, "ValentineDayExchangePanel").gameObject.AddComponent<LimitActivityCommonExchangePanel>();
        // Item 115 is also the item whose count lights Img_redPoint in updateGetRedPoint.
        this.ValentineDayExchangePanel.NeedPropItemId = 115;
        this.ValentineDayExchangePanel.ExchangeTaskId = 26004;
        this.ValentineDayExchangePanel.CurActivty = protocol.FEATURE_TIME_KEY.VALENTINE_DAY;
        this.ValentineDayExchangePanel.ExchangeNum = 3;
        UIButton Btn_lookFor = Utils.FindChildByType<UIButton>(transform, "Btn_lookFor");
        UIEventListener.Get(Btn_lookFor.gameObject).onClick = delegate(GameObject go)
        {
            this.ValentineDayExchangePanel.show();
        };

        // The red point sits under the exchange button; updateGetRedPoint turns it on and off.
        Img_redPoint = Utils.FindChildByType<UISprite>(Btn_lookFor.transform, "Img_redPoint");
    }

    private void onExchangeFinish(GameEventArgs e)
    {
        redrawCost();
    }

    /// <summary>
    /// For every value, clipOffset.x plus localPosition.x stays at 120, so the clipped window holds
    /// its place while the content shifts by minus value as the wheel rolls.
    /// </summary>
    private void onRollChange(float value)
    {
        uiPanel.clipOffset = new Vector2(value+150, 0);
        uiPanel.transform.localPosition = new Vector3(-value-30, -120, 0);
    }

    /// <summary>
    /// Ends a single draw: clears the flag that blocked closing and drawing, then opens the reward
    /// tip that the proxy filled before the roll.
    /// </summary>
    private void onRollEnd()
    {
        Proxy.valentineDayProxy.isDrawing = false;
        Proxy.rewardTipProxy.show();
    }

    /// <summary>
    /// Order matters: init assigns the fields that redraw and the task labels use, and isDrawing is
    /// reset so the buttons start unlocked.
    /// </summary>
    public override void show()
    {
        init();
        base.show();
        Proxy.valentineDayProxy.isDrawing = false;
        redraw();

        // Progress is the current count over the configured limit; for example, conNum 3 with
        // Limit 5 shows "3/5". The proxy list must already hold 26001 and 26002.
        this.Txt_task1.text = Proxy.valentineDayProxy.list[26001].conNum + "/" + BaseData.EventTaskBaseMap[26001].Limit;
        this.Txt_task2.text = Proxy.valentineDayProxy.list[26002].conNum + "/" + BaseData.EventTaskBaseMap[26002].Limit;
        updateGetBtnStatus();


        this.ValentineDayHornPanel.show(protocol.FEATURE_TIME_KEY.VALENTINE_DAY);

        // The exchange panel starts hidden on every show; Btn_lookFor opens it.
        this.ValentineDayExchangePanel.hide();
    }

    /// <summary>
    /// Called from the reward tip callback with the gain the proxy computed; a gain of zero or less
    /// adds nothing and skips the bar redraw.
    /// </summary>
    public void showAdd(int addValue, bool bMult)
    {
        if (addValue <= 0)
        {
            return;
        }

        // Ten-draw gains are never flagged. A single draw is flagged when its gain is larger than
        // addValueBase: with a base of 5, a gain of 8 is flagged and a gain of 5 is not.
        this.addGrid.addData(bMult ? new LimitActivityCommonAddItemVo(addValue, false) : new LimitActivityCommonAddItemVo(addValue, addValue > addValueBase));
        redrawGoodFeel();
    }

    /// <summary>
    /// The proxy passes drawId already raised by one. The grid is rebuilt before rolling, so the
    /// wheel starts from a freshly reset layout.
    /// </summary>
    public void showDraw(int drawId)
    {
        Proxy.valentineDayProxy.isDrawing = true;
        redrawRewardGrid();
        wheelLight.startRoll(drawId);
    }

    public void redraw()
    {
        redrawRewardGrid();

        redrawTime();
        redrawGoodFeel();
        redrawCost();

        updateGetRedPoint();
    }

    /// <summary>
    /// Refills the list from every DropBaseMap entry of type 26, in the map's enumeration order,
    /// using each item's minimum quantity. circleValue is reset before flushData and reset, so
    /// every roll starts from the same state.
    /// </summary>
    private void redrawRewardGrid()
    {
        rewardList.Clear();
        foreach (DropBaseVo vo in BaseData.DropBaseMap.Values)
        {
            if (vo.Type == 26)
            {
                rewardList.Add(new RewardItemVo((protocol.ITEM_TYPE)vo.ItemType, vo.ItemId, vo.ItemNumMin));
            }
        }
        wheelLight.circleValue = 1079f;
        rewardGrid.flushData();
        rewardItems.reset();
    }

    private void redrawTime()
    {
        CommonFeatureTime cf = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.VALENTINE_DAY);
        System.DateTime beginTime = Proxy.timeProxy.getDateTime(cf.beginTime);
        System.DateTime endTime = Proxy.timeProxy.getDateTime(cf.endTime);

        // Months and days are padded to two digits, so month 3 shows as 03; the year is not shown.
        this.Txt_time.text = string.Format("{0:00}.{1:00}~{2:00}.{3:00}", beginTime.Month, beginTime.Day, endTime.Month, endTime.Day);
    }

    private void redrawGoodFeel()
    {
        labGoodfeel.text = Proxy.valentineDayProxy.specialValue.ToString();
        // Fill is specialValue over TotalValue; for example, 50 of 200 gives 0.25. Multiplying by
        // 1.0f avoids integer division, and a TotalValue of 0 gives an infinite or NaN fill
        // instead of an exception.
        goodfeelExp.fillAmount = 1.0f * Proxy.valentineDayProxy.specialValue / Proxy.valentineDayProxy.TotalValue;
    }

    public void redrawCost()
    {
        // Shows the held count of item 114, the draw cost; the exchange, draw and task-claim paths
        // all call this.
        Txt_propNum.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 114).ToString();
    }

    /// <summary>
    /// Starts in the disabled state and enables the button only when claims lag behind completions.
    /// </summary>
    public void updateGetBtnStatus()
    {
        Btn_getTask3.isEnabled = false;
        UILabel Txt_normal = Utils.FindChildByType<UILabel>(Btn_getTask3.transform, "normal");
        UILabel Txt_unable = Utils.FindChildByType<UILabel>(Btn_getTask3.transform, "disable");

        Txt_normal.gameObject.SetActive(false);
        Txt_unable.gameObject.SetActive(true);

        Txt_unable.text = "领取";
        // For example, conNum 2 with takeNum 1 leaves one claim open, so the normal label shows
        // and the button is enabled.
        if (Proxy.valentineDayProxy.list[26003].takeNum < 
            Proxy.valentineDayProxy.list[26003].conNum)
        {
            Txt_normal.gameObject.SetActive(true);
            Txt_normal.text = "领取";
            Txt_unable.gameObject.SetActive(false);
            Btn_getTask3.isEnabled = true;
        }
        else if (Proxy.valentineDayProxy.list[26003].takeNum >= 
            Proxy.valentineDayProxy.list[26003].conNum &&
            Proxy.valentineDayProxy.list[26003].conNum != 0)
        {
            // Reached when every completion has been claimed and there is at least one; with
            // conNum 0 the button stays disabled with the first text.
            Txt_unable.text = "已领取";
        }
    }

    /// <summary>
    /// Lit when the user holds at least one of item 115, the item the exchange panel needs.
    /// </summary>
    public void updateGetRedPoint()
    {
        Img_redPoint.gameObject.SetActive(false);
        if (Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 115) >= 1)
        {
            Img_redPoint.gameObject.SetActive(true);
        }
    }
}
