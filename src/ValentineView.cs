/*
 * Renders the DOUBLE_SEVENTH_FESTIVAL wheel screen, paid with item 44 and driven by
 * ValentineProxy. Awake binds widgets and button handlers once. OnEnable and OnDisable attach and
 * detach the wheel and exchange listeners, so they are live only while the object is active. The
 * draw buttons send requests; the proxy's reply calls showDraw to roll the wheel and showAdd to
 * animate the gain. isDrawing blocks closing and drawing from showDraw until onRollEnd, and hide
 * destroys the object instead of deactivating it.
 */
using UnityEngine;
using protocol;
using System.Collections;
using System.Collections.Generic;

public class ValentineView : UIBaseView
{
    public UILabel labGoodfeel;
    public UILabel labTime;

    public TweenLoopFill goodfeelExp;

    public BaseCostItem baseCostItem;

    public GameObject btnNoticeTen;
    public GameObject btnNotice;
    public GameObject btnClose;

    public ScrollViewReset rewardItems;
    public DataGroup getGrid;
    public DataGroup rewardGrid;
    public DataDynamic addGrid;

    private WheelLight wheelLight;
    private UIPanel uiPanel;

    public List<ValentineGetItemVo> getList = new List<ValentineGetItemVo>();
    public List<RewardItemVo> rewardList = new List<RewardItemVo>();


    private void Awake()
    {
        Utils.addUIItemComponent(this, new string[]{
            "baseCostItem",
        }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[]{
            "rewardGrid",
        }, "rewardItems");

        Utils.setUiItemWithSameName(this, new string[]{
            "goodfeelExp",
            "labGoodfeel",
        }, "goodfeel");

        Utils.setUiItemWithSameName(this, new string[]{
            "btnClose",
            "rewardItems",
            "getGrid",
            "btnNoticeTen",
            "labTime",
            "addGrid",
            "btnNotice",
        }, string.Empty);

        // Each grid is bound once to its list; the redraw methods refill those lists in place and
        // flush.
        getGrid.init(getList, typeof(ValentineGetItem));
        rewardGrid.init(rewardList, typeof(RewardItem));
        addGrid.init(typeof(ValentineAddItem));
        wheelLight = rewardItems.GetComponent<WheelLight>();
        uiPanel = rewardItems.GetComponent<UIPanel>();

        UIEventListener.Get(btnClose).onClick = onClickClose;
        UIEventListener.Get(btnNoticeTen).onClick = onClickNoticeTen;
        UIEventListener.Get(btnNotice).onClick = onClickNotice;
    }

    private void onClickClose(GameObject go)
    {
        // Refused during a roll, so onRollEnd can still clear isDrawing and show the reward tip.
        if (Proxy.valentineProxy.isDrawing)
        {
            Proxy.textTipProxy.addText("正在播放动画");
            return;
        }

        Proxy.valentineProxy.hide();
    }

    private void onClickNoticeTen(GameObject go)
    {
        if (Proxy.valentineProxy.isDrawing)
        {
            Proxy.textTipProxy.addText("正在播放动画");
            return;
        }

        // Needs 10 of item 44; redrawCost shows the current balance.
        if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 44, 10, true))
        {
            return;
        }

        new EventDrawRqst(protocol.FEATURE_TIME_KEY.DOUBLE_SEVENTH_FESTIVAL, true).send();
    }

    private void onClickNotice(GameObject go)
    {
        if (Proxy.valentineProxy.isDrawing)
        {
            Proxy.textTipProxy.addText("正在播放动画");
            return;
        }

        if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 44, 1, true))
        {
            return;
        }

        new EventDrawRqst(protocol.FEATURE_TIME_KEY.DOUBLE_SEVENTH_FESTIVAL, false).send();
    }

    private void OnEnable()
    {
        // Paired with OnDisable, so a disabled or destroyed view gets no roll or exchange
        // callbacks.
        wheelLight.onRollChange += onRollChange;
        wheelLight.onRollEnd += onRollEnd;

        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchangeFinish);
    }

    private void OnDisable()
    {
        wheelLight.onRollChange -= onRollChange;
        wheelLight.onRollEnd -= onRollEnd;
        Model.eventManager.removeEventListener(BaseEvent.ExchangeFinish, onExchangeFinish);
    }

    private void onExchangeFinish(GameEventArgs e)
    {
        redrawCost();
    }

    private void onRollChange(float value)
    {
        // clipOffset.x plus localPosition.x is always zero, so the clip window stays put while the
        // content slides by minus value.
        uiPanel.clipOffset = new Vector2(value, 0);
        uiPanel.transform.localPosition = new Vector3(-value, 0, 0);
    }

    private void onRollEnd()
    {
        Proxy.valentineProxy.isDrawing = false;
        Proxy.rewardTipProxy.show();
    }

    public override void show()
    {
        base.show();
        Proxy.valentineProxy.isDrawing = false;
        redraw();
    }

    /// <summary>
    /// Destroyed rather than deactivated; Unity still runs OnDisable first, which detaches the
    /// listeners.
    /// </summary>
    public override void hide()
    {
        Destroy(gameObject);
    }

    public void showAdd(bool isMulti, int addValue)
    {
        if (addValue <= 0)
        {
            return;
        }
        //抽一次都要显示增加了多少
        if (!isMulti)
        {
            addGrid.addData(new ValentineAddItemVo(addValue));
        }
        else
        {
            // A ten-draw gain is split into up to ten ticks of 1 or 3, and half of the gain above
            // 10 sets the number of 3s. For example, 16 gives normalCount 6 and critCount 3, so
            // three 3s and seven 1s sum to 16; a gain of 8 gives eight 1s.
            int normalCount = addValue - 10;
            int count = normalCount > 0 ? 10 : addValue;
            int critCount = normalCount > 0 ? normalCount / 2 : 0;
            // If more than ten 3s would be needed, the whole gain is added as one entry; for
            // example, a gain of 32 gives critCount 11.
            if (critCount > count)
            {
                addGrid.addData(new ValentineAddItemVo(addValue));
            }
            else
            {
                StartCoroutine(delayAdd(count, critCount));
            }
        }
        redrawGoodFeel();
        redrawCost();
    }

    /// <summary>
    /// Each tick waits 0.2 s first, so ten ticks take about 2 s, and the 3s come first.
    /// Deactivating the object stops the coroutine.
    /// </summary>
    private IEnumerator delayAdd(int count, int critCount)
    {
        for (int i = 0; i < count; ++i)
        {
            yield return new WaitForSeconds(0.2f);
            int realAddValue = i < critCount ? 3 : 1;
            addGrid.addData(new ValentineAddItemVo(realAddValue));
        }
    }

    /// <summary>
    /// Marks the roll as in progress before starting it; the reward grid is rebuilt first, and the
    /// server id is lowered by 3 for the wheel.
    /// </summary>
    public void showDraw(int drawId)
    {
        Proxy.valentineProxy.isDrawing = true;
        redrawRewardGrid();
        wheelLight.startRoll(drawId - 3);
    }

    public void redraw()
    {
        redrawGetGrid();
        redrawRewardGrid();

        redrawTime();
        redrawGoodFeel();
        redrawCost();
    }

    private void redrawGetGrid()
    {
        // Lists every task whose EventId is 1, followed by one empty entry that always sits last.
        getList.Clear();
        foreach (EventTaskBaseVo vo in BaseData.EventTaskBaseMap.Values)
        {
            if (vo.EventId == 1)
            {
                getList.Add(new ValentineGetItemVo(vo));
            }
        }
        //最后一个是赠送的东西
        getList.Add(new ValentineGetItemVo());

        getGrid.flushData();
    }

    private void redrawRewardGrid()
    {
        rewardList.Clear();
        foreach (DropBaseVo vo in BaseData.DropBaseMap.Values)
        {
            // Only drop entries of type 1 appear on the wheel, each at its minimum quantity.
            if (vo.Type == 1)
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
        CommonFeatureTime cf = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.DOUBLE_SEVENTH_FESTIVAL);
        System.DateTime beginTime = Proxy.timeProxy.getDateTime(cf.beginTime);
        System.DateTime endTime = Proxy.timeProxy.getDateTime(cf.endTime);

        // Shows the full year with a zero-padded month and day for both ends.
        labTime.text = string.Format("{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", beginTime.Year, beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);
    }

    private void redrawGoodFeel()
    {
        int goodfeel = Proxy.valentineProxy.specialValue;
        // A fixed divisor for the bar: 130 gives 0.25, and values above 520 give a ratio over 1.
        int critLimit = 520;
        goodfeelExp.setEndValue(1.0f * goodfeel / critLimit);
        labGoodfeel.text = goodfeel.ToString();
    }

    private void redrawCost()
    {
        // Shows the current balance of item 44 as the cost item.
        baseCostItem.updateData(new BaseCostItemVo(protocol.ITEM_TYPE.ITEM,
            44,
            Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 44)));
    }
}
