/*
 * Runs a wheel-style prize draw screen. The screen spends item 118 on single or ten-draw requests
 * and shows progress toward an exchange that is paid in item 119. init binds the UI once; show and
 * redraw refresh it from the proxy and base data. showDraw starts the WheelLight roll;
 * onRollChange then scrolls the clipped reward strip, and onRollEnd unlocks the buttons. The
 * proxy's isDrawing flag is the shared lock. Every button handler checks it, showDraw sets it, and
 * onRollEnd or the next show clears it.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class BigStomachV2Layer : UIBaseView
{
    /// <summary>
    /// Makes init run only once, because show calls init on every open.
    /// </summary>
    bool bInit = false;
    public ScrollViewReset rewardItems;
    public DataGroup rewardGrid;
    WheelLight wheelLight;
    UIPanel uiPanel;
    float uiPanelStartPosX;
    public LimitActivityCommonNoticBarPanel BigStomachV2HornPanel;
    UILabel Txt_time;
    public UILabel labGoodfeel;
    public UISprite goodfeelExp;
    UILabel Txt_propNum;
    UILabel Txt_task1;
    UILabel Txt_task2;
    UIButton Btn_getTask3;
    int addValueBase;
    UIButton btnNotice;
    UIButton btnNoticeTen;
    UISprite Img_redPoint;

    public LimitActivityCommonExchangePanel BigStomachV2ExchangePanel;

    private void init()
    {
        if(bInit)
            return;
        bInit = true;

        UIButton btnClose = Utils.FindChildByType<UIButton>(transform, "btnClose");
        // A close during a roll is refused. The handler removes the roll callbacks and the
        // ExchangeFinish listener that init added, so the wheel and the event manager stop calling
        // into the destroyed layer.
        UIEventListener.Get(btnClose.gameObject).onClick = delegate(GameObject go)
        {
            if(Proxy.bigStomachV2Proxy.isDrawing)
            {
                Proxy.textTipProxy.addText("正在播放动画");
                return;
            }

            wheelLight.onRollChange -= onRollChange;
            wheelLight.onRollEnd -= onRollEnd;
            Model.eventManager.removeEventListener(BaseEvent.ExchangeFinish, onExchangeFinish);
            Proxy.bigStomachV2Proxy.hide();
            Destroy(gameObject);
        };

        BigStomachV2HornPanel = Utils.FindChild(transform, "BigStomachV2HornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();

        Txt_time = Utils.FindChildByType<UILabel>(transform, "Txt_time");

        btnNotice = Utils.FindChildByType<UIButton>(transform, "btnNotice");
        UIEventListener.Get(btnNotice.gameObject).onClick = delegate(GameObject go)
        {
            if(Proxy.bigStomachV2Proxy.isDrawing)
            {
                Proxy.textTipProxy.addText("正在播放动画");
                return;
            }

            // A single draw needs drawPerUseProp of item 118. The ten-draw handler below needs ten
            // times that, so with drawPerUseProp 2 it checks for 20.
            if(!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 118, Proxy.bigStomachV2Proxy.drawPerUseProp, true))
                return;

            // The second argument is false here and true in the ten-draw request. That flag is the
            // only difference between the two sends.
            new EventDrawRqst(protocol.FEATURE_TIME_KEY.BIG_STOMACH_KING_V2, false, 0, 0).send();
        };

        btnNoticeTen = Utils.FindChildByType<UIButton>(transform, "btnNoticeTen");
        UIEventListener.Get(btnNoticeTen.gameObject).onClick = delegate(GameObject go)
        {
            if(Proxy.bigStomachV2Proxy.isDrawing)
            {
                Proxy.textTipProxy.addText("正在播放动画");
                return;
            }

            if(!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 118, Proxy.bigStomachV2Proxy.drawPerUseProp * 10, true))
                return;

            new EventDrawRqst(protocol.FEATURE_TIME_KEY.BIG_STOMACH_KING_V2, true, 0, 0).send();
        };

        Utils.setUiItemWithSameName(this, new string[] { "goodfeelExp", "labGoodfeel" }, "goodfeel");

        Txt_propNum = Utils.FindChildByType<UILabel>(transform, "Txt_propNum");

        UIButton Btn_addPropNum = Utils.FindChildByType<UIButton>(transform, "Btn_addPropNum");
        UIEventListener.Get(Btn_addPropNum.gameObject).onClick = delegate(GameObject go)
        {
            // This button and Btn_lookFor only return silently while drawing, unlike the draw
            // buttons, which show a tip first.
            if(Proxy.bigStomachV2Proxy.isDrawing)
                return;

            Proxy.exchangeTipProxy.show(118);
        };

        UIButton Btn_propility = Utils.FindChildByType<UIButton>(transform, "Btn_propility");

        UIEventListener.Get(Btn_propility.gameObject).onClick = delegate(GameObject go)
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.bigStomachV2Proxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };

        Utils.setUiItemWithSameName(this, new string[] { "rewardGrid" }, "rewardItems");
        Utils.setUiItemWithSameName(this, new string[] { "rewardItems" }, string.Empty);

        // The grid is bound to the rewardList object itself. redrawRewardGrid therefore refills
        // this same list and calls flushData instead of replacing the list.
        rewardGrid.init(rewardList, typeof(RewardItem));

        uiPanel = rewardItems.GetComponent<UIPanel>();
        // The strip's starting x is kept so that onRollChange can offset from it rather than from
        // wherever the strip last stopped.
        uiPanelStartPosX = uiPanel.transform.localPosition.x;

        wheelLight = rewardItems.GetComponent<WheelLight>();
        wheelLight.onRollChange += onRollChange;
        wheelLight.onRollEnd += onRollEnd;
        // The per-cell step used to compute circleValue in redrawRewardGrid.
        wheelLight.rollBaseCount = 95;

        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchangeFinish);

        UILabel valDesc1 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc1");
        valDesc1.text = BaseData.EventTaskBaseMap[28001].dsc;
        UILabel valDesc2 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc2");
        valDesc2.text = BaseData.EventTaskBaseMap[28002].dsc;
        Txt_task1 = Utils.FindChildByType<UILabel>(valDesc1.transform, "Txt_task1");
        Txt_task2 = Utils.FindChildByType<UILabel>(valDesc2.transform, "Txt_task2");

        // Takes the second comma field of the first semicolon group. For "a,b;c,d" that is "b",
        // which is then parsed as an int. A missing field throws here.
        addValueBase = int.Parse(BaseData.EventTypeBaseMap[28].SpecialChances.Split(';')[0].Split(',')[1]);

        BigStomachV2ExchangePanel = Utils.FindChild(transform, "BigStomachV2ExchangePanel").gameObject.AddComponent<LimitActivityCommonExchangePanel>();
        BigStomachV2ExchangePanel.ExchangeTaskId = 28003;
        BigStomachV2ExchangePanel.CurActivty = FEATURE_TIME_KEY.BIG_STOMACH_KING_V2;
        BigStomachV2ExchangePanel.NeedPropItemId = BaseData.EventTaskBaseMap[BigStomachV2ExchangePanel.ExchangeTaskId].MonId;
        // The exchange count is the number of comma-separated gift ids. "x,y,z" gives 3.
        BigStomachV2ExchangePanel.ExchangeNum = BaseData.EventTaskBaseMap[BigStomachV2ExchangePanel.ExchangeTaskId].GiftId.Split(',').Length;
        BigStomachV2ExchangePanel.NeedItemNum = BaseData.EventTaskBaseMap[BigStomachV2ExchangePanel.ExchangeTaskId].MonNum;

        UIButton Btn_lookFor = Utils.FindChildByType<UIButton>(transform, "Btn_lookFor");
        UIEventListener.Get(Btn_lookFor.gameObject).onClick = delegate(GameObject go)
        {
            if(Proxy.bigStomachV2Proxy.isDrawing)
                return;

            BigStomachV2ExchangePanel.show();
        };

        Img_redPoint = Utils.FindChildByType<UISprite>(Btn_lookFor.transform, "Img_redPoint");

        // Only the first five entries are read, one per Img_hero1 to Img_hero5 sprite, so the list
        // must hold at least five ids. Each id is mapped to its base skin to build the sprite
        // name.
        string[] heroArr = BaseData.EventTaskBaseMap[28002].ConNum3.Split(',');

        for(int i = 0; i < 5; ++i)
        {
            UISprite Img_hero = Utils.FindChildByType<UISprite>(transform, string.Format("Img_hero{0}", (i + 1)));
            Img_hero.spriteName = "hero_" + Model.userVo.getBaseSkinId(int.Parse(heroArr[i]));
        }
    }

    void onExchangeFinish(GameEventArgs e)
    {
        redrawCost();
    }

    /// <summary>
    /// The clip offset moves by value while the panel moves by -value from its start. The window
    /// therefore stays fixed on screen and the content slides through it. With value 100 and start
    /// x 50, clipOffset.x becomes 100 and localPosition.x becomes -50.
    /// </summary>
    void onRollChange(float value)
    {
        uiPanel.clipOffset = new Vector2(value, 0);
        uiPanel.transform.localPosition = new Vector3(-value + uiPanelStartPosX, uiPanel.transform.localPosition.y, 0);
    }

    /// <summary>
    /// Releases the draw lock and re-enables both draw buttons before showing the reward tip.
    /// </summary>
    void onRollEnd()
    {
        Proxy.bigStomachV2Proxy.isDrawing = false;
        btnNotice.isEnabled = true;
        btnNoticeTen.isEnabled = true;

        Proxy.rewardTipProxy.show();
    }

    /// <summary>
    /// init must run before anything touches the bound fields. The lock is cleared here so that a
    /// roll interrupted by closing the screen does not leave the buttons disabled on the next open.
    /// </summary>
    public override void show()
    {
        init();
        base.show();

        Proxy.bigStomachV2Proxy.isDrawing = false;
        btnNotice.isEnabled = true;
        btnNoticeTen.isEnabled = true;

        redraw();

        // Indexes the proxy list directly, so tasks 28001 and 28002 must already be present in it.
        Txt_task1.text = Proxy.bigStomachV2Proxy.list[28001].conNum + "/" + BaseData.EventTaskBaseMap[28001].Limit;
        Txt_task2.text = Proxy.bigStomachV2Proxy.list[28002].conNum + "/" + BaseData.EventTaskBaseMap[28002].Limit;
        BigStomachV2HornPanel.show(FEATURE_TIME_KEY.BIG_STOMACH_KING_V2);
        BigStomachV2ExchangePanel.hide();
    }

    /// <summary>
    /// Locks the buttons and rebuilds the strip before the roll starts, so WheelLight rolls to
    /// drawId with an up-to-date circleValue.
    /// </summary>
    public void showDraw(int drawId)
    {
        Proxy.bigStomachV2Proxy.isDrawing = true;
        btnNotice.isEnabled = false;
        btnNoticeTen.isEnabled = false;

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
    public List<RewardItemVo> rewardList = new List<RewardItemVo>();
    void redrawRewardGrid()
    {
        // Rebuilt from every drop entry of Type 28, in dictionary enumeration order, using each
        // entry's minimum count as the amount shown.
        rewardList.Clear();

        foreach(var drop in BaseData.DropBaseMap.Values)
        {
            if(drop.Type == 28)
                rewardList.Add(new RewardItemVo((ITEM_TYPE)drop.ItemType, drop.ItemId, drop.ItemNumMin));
        }

        wheelLight.totalCircle = 1;
        // The roll length scales with the reward count. With 8 rewards and a base of 95,
        // circleValue is 95 × (4 × 8 − 1) = 2945.
        wheelLight.circleValue = wheelLight.rollBaseCount * (4 * rewardList.Count - 1);

        rewardGrid.flushData();
        rewardItems.reset();
    }

    void redrawTime()
    {
        CommonFeatureTime cft = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.BIG_STOMACH_KING_V2);
        System.DateTime dtBegin = Proxy.timeProxy.getDateTime(cft.beginTime), dtEnd = Proxy.timeProxy.getDateTime(cft.endTime);
        // Produces year.month.day for the start and end, with the day padded to two digits, such
        // as a day of 5 shown as 05.
        Txt_time.text = string.Format("{0}.{1}.{2:00}-{3}.{4}.{5:00}", dtBegin.Year, dtBegin.Month, dtBegin.Day, dtEnd.Year, dtEnd.Month, dtEnd.Day);
    }

    public void redrawGoodFeel()
    {
        int value = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 119);
        labGoodfeel.text = value + "/" + Proxy.bigStomachV2Proxy.ExchangeNeedItemNum;
        // Fills the bar in proportion to held item 119. Holding 30 of a needed 60 gives fillAmount
        // 0.5.
        goodfeelExp.fillAmount = 1.0f * value / Proxy.bigStomachV2Proxy.ExchangeNeedItemNum;
    }

    public void redrawCost()
    {
        Txt_propNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 118) + "/" + Proxy.bigStomachV2Proxy.drawPerUseProp;
    }
    //更新兑换红点
    public void updateGetRedPoint()
    {
        // The same Btn_lookFor child is read both as a sprite and as a button, so that the visible
        // sprite and the button's normal state are switched together.
        UISprite Img_loop = Utils.FindChildByType<UISprite>(transform, "Btn_lookFor");
        UIButton Btn_loop = Utils.FindChildByType<UIButton>(transform, "Btn_lookFor");
        Img_loop.spriteName = "Btn_look";
        Btn_loop.normalSprite = "Btn_look";
        // Starts from the look state with the dot hidden, then switches to the get state only when
        // enough item 119 is held.
        Img_redPoint.gameObject.SetActive(false);


        if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 119) >= Proxy.bigStomachV2Proxy.ExchangeNeedItemNum)
        {
            Img_loop.spriteName = "Btn_get";
            Btn_loop.normalSprite = "Btn_get";
            Img_redPoint.gameObject.SetActive(true);
        }
    }
}
