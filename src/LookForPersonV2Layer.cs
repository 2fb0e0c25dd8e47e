/*
 * A Unity/NGUI view for a limited-time draw event. Tabs choose among the open events, and the view
 * shows a 12-cell reward wheel, two draw tiers (single and ten), three task rows, the remaining
 * time, and a hero or skin exchange side panel. show runs init once, then updateLeftExchangeTab,
 * which selects the first open event and refreshes every section through handlerExchangeOtherHero.
 * A single draw disables the buttons and sends a request. The public PlayCellOverTurn then flips
 * the cards, reshuffles them around the drawn id and starts an endless highlight loop. Pressing
 * the same button again runs onBtnShowList, which slows the highlight onto the drawn cell,
 * re-enables the buttons and clears bDrawRunning. Timing events drive updateRemainTime, which
 * drops expired events and closes the layer when none remain.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Inherits UIBaseView and overrides only show. The Unity hooks OnEnable and OnDisable bind and
/// unbind the timer listener.
/// </summary>
public class LookForPersonV2Layer : UIBaseView
{
    /// <summary>
    /// Every data lookup here uses this key to index SeriesLimitActivityBaseDataDic. It is set only
    /// from HadOpenFeatureTimeKeyArr (entry 0 or 1), so the key must be in that dictionary before
    /// any refresh runs.
    /// </summary>
    public protocol.FEATURE_TIME_KEY CurSelctFeatureTimeKey;                        //当前显示活动key
    /// <summary>
    /// Only SEARCH_NOTICE lets it toggle, through Btn_changeSkin. handlerExchangeOtherHero forces 0
    /// for SEARCH_NOTICE_v2, and the detail button reads it to choose a hero id.
    /// </summary>
    public int LeftExchangePanelStatus = 0;                                         //英雄侧板状态(0:英雄 1:皮肤)
    /// <summary>
    /// show calls init on every show, so this flag keeps handlers and the per-cell lists from being
    /// added twice.
    /// </summary>
    bool bInit = false;
    /// <summary>
    /// True from PlayCellOverTurn until the end of onBtnShowList. While it is set, closing,
    /// switching tabs and the add-item buttons do nothing.
    /// </summary>
    protected bool bDrawRunning = false;                                            //是否正在抽奖
    public LimitActivityCommonNoticBarPanel HornPanel;                              //播报面板
    UILabel Txt_remainTime;                                                         //剩余时间
    UIButton Btn_draw1;                                                              //抽奖按钮1
    UIButton Btn_draw2;
    UIButton Btn_drawTen1;
    UIButton Btn_drawTen2;
    /// <summary>
    /// 0 or 1: the LimitActivityBaseDataArr tier whose drops the wheel shows, and the single button
    /// that turns to its stop state after the flip. Only the single-draw handlers set it.
    /// </summary>
    int _curSelectDrawBtnIndex = 0;                                                 //当前选中的按键索引
    GameObject bgShow;                                                              //旋转提示
    /// <summary>
    /// Cell the endless loop last highlighted. The next onBtnShowList starts its first lap one cell
    /// after it, so the motion looks continuous.
    /// </summary>
    int startScrollIndex = 0;                                                       //开始旋转的指针
    /// <summary>
    /// Cell where onBtnShowList stopped; onBtnShowRepeat resumes from it.
    /// </summary>
    int lastStopIndex = 0;                                                          //最后停止指针
    /// <summary>
    /// Wheel slot that holds the drawn drop after updateTurnItemRewardItem reshuffles;
    /// onBtnShowList slows onto this slot.
    /// </summary>
    int nOnceDrawPosIndex = 0;                                                      //奖励位置
    /// <summary>
    /// These three lists each get three entries in init, from the children numbered 1 to 3.
    /// updateTask and updateTaskDesc write indexes 0 to 2.
    /// </summary>
    List<UILabel> Txt_taskDescArr;                                                  //活动信息
    List<UILabel> Txt_taskArr;
    List<GameObject> Img_hadFinishArr;
    UIButton Btn_exchangeOtherHero1;                                                //其他开启活动英雄入口
    UIButton Btn_exchangeOtherHero2;
    GameObject Txt_infoBg;                                                          //英雄侧板信息
    GameObject Img_skinClip;
    /// <summary>
    /// Number of wheel cells. init looks up turnItem1 to turnItem12, and updateTurnItemRewardItem
    /// reads this many drops, so each tier's drop list must have at least this many entries.
    /// </summary>
    int nDrawCellCnt = 12;                                                          //圆盘奖励数
    DataDynamic hpGrid;
    /// <summary>
    /// World positions of the cells, read once in init. The highlight bgShow is moved onto these
    /// stored positions, not the live ones.
    /// </summary>
    List<Vector2> turnItemPos = new List<Vector2>();                                //图片位置
    List<BaseRewardItem> turnItemRewardItemArr = new List<BaseRewardItem>();        //各奖励控件
    /// <summary>
    /// Flip tweens for each cell: the back side plays first and the front side after it, both
    /// driven by PlayCellOverTurn.
    /// </summary>
    List<TweenRotation> turnItemRewardFrontArr = new List<TweenRotation>();         //正面翻转控件
    List<TweenRotation> turnItemRewardBackArr = new List<TweenRotation>();          //背面翻转控件
    SkillDetailItem _skillDetailItem = null;

    void init()
    {
        // Returning early keeps the listeners and the index-aligned cell lists from being
        // duplicated on a second show.
        if (bInit)
        {
            return;
        }

        bInit = true;

        HornPanel = Utils.FindChild(this.transform, "HornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();

        UIButton button = Utils.FindChildByType<UIButton>(this.transform, "Btn_close");
        UIEventListener.Get(button.gameObject).onClick = handlerHideEvent;

        Txt_remainTime = Utils.FindChildByType<UILabel>(this.transform, "Txt_remainTime");

        UIButton Btn_propility = Utils.FindChildByType<UIButton>(this.transform, "Btn_propility");
        UIEventListener.Get(Btn_propility.gameObject).onClick = handlerProbilityRuleEvent;

        Btn_exchangeOtherHero1 = Utils.FindChildByType<UIButton>(this.transform, "Btn_exchangeOtherHero1");
        Btn_exchangeOtherHero2 = Utils.FindChildByType<UIButton>(this.transform, "Btn_exchangeOtherHero2");
        UIEventListener.Get(Btn_exchangeOtherHero1.gameObject).onClick = handlerExchangeOtherHero;
        UIEventListener.Get(Btn_exchangeOtherHero2.gameObject).onClick = handlerExchangeOtherHero;

        Txt_taskDescArr = new List<UILabel>();
        Txt_taskArr = new List<UILabel>();
        Img_hadFinishArr = new List<GameObject>();
        // Task rows are fixed at three, matching the three consecutive task ids per event used in
        // updateTask and updateTaskDesc.
        for (int i = 0; i < 3; i++)
        {
            Txt_taskDescArr.Add(Utils.FindChildByType<UILabel>(this.transform, "Txt_taskDesc" + (i + 1)));
            Txt_taskArr.Add(Utils.FindChildByType<UILabel>(this.transform, "Txt_task" + (i + 1)));
            Img_hadFinishArr.Add(Utils.FindChild(this.transform, "Img_hadFinish" + (i + 1)).gameObject);
        }

        Btn_draw1 = Utils.FindChildByType<UIButton>(this.transform, "Btn_draw1");
        UIEventListener.Get(Btn_draw1.gameObject).onClick = handlerDrawEvent1;
        Btn_draw2 = Utils.FindChildByType<UIButton>(this.transform, "Btn_draw2");
        UIEventListener.Get(Btn_draw2.gameObject).onClick = handlerDrawEvent2;

        Btn_drawTen1 = Utils.FindChildByType<UIButton>(this.transform, "Btn_drawTen1");
        UIEventListener.Get(Btn_drawTen1.gameObject).onClick = handlerDrawTenEvent1;
        Btn_drawTen2 = Utils.FindChildByType<UIButton>(this.transform, "Btn_drawTen2");
        UIEventListener.Get(Btn_drawTen2.gameObject).onClick = handlerDrawTenEvent2;

        UIButton Btn_addDrawProp1 = Utils.FindChildByType<UIButton>(this.transform, "Btn_addDrawProp1");
        UIButton Btn_addDrawProp2 = Utils.FindChildByType<UIButton>(this.transform, "Btn_addDrawProp2");
        UIEventListener.Get(Btn_addDrawProp1.gameObject).onClick = handlerAddDrawProp1;
        UIEventListener.Get(Btn_addDrawProp2.gameObject).onClick = handlerAddDrawProp2;

        bgShow = Utils.FindChild(this.transform, "bgShow").gameObject;
        // Cell i (0-based) maps to child turnItem(i+1). The four per-cell lists stay
        // index-aligned, so index i means the same cell everywhere.
        for (int i = 0; i < nDrawCellCnt; i++)
        {
            Transform tmpTran = Utils.FindChild(this.transform, "turnItem" + (i + 1));
            BaseRewardItem tmpBaseRewardItem = Utils.FindChild(tmpTran, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();

            // Only x and y are kept. Later moves build Vector3(x, y), so bgShow is always placed
            // at world z 0.
            turnItemPos.Add(new Vector2(tmpTran.position.x, tmpTran.position.y));
            turnItemRewardItemArr.Add(tmpBaseRewardItem);

            TweenRotation tweenRotationFront = Utils.FindChild(tmpTran, "front").gameObject.GetComponent<TweenRotation>();
            TweenRotation tweenRotationBack = Utils.FindChild(tmpTran, "back").gameObject.GetComponent<TweenRotation>();

            // The tweens start disabled with only the front side active, so no flip plays until
            // PlayCellOverTurn resets and plays them.
            tweenRotationFront.enabled = false;
            tweenRotationBack.enabled = false;

            tweenRotationFront.gameObject.SetActive(true);
            tweenRotationBack.gameObject.SetActive(false);

            turnItemRewardFrontArr.Add(tweenRotationFront);
            turnItemRewardBackArr.Add(tweenRotationBack);
        }

        UIButton Btn_changeSkin = Utils.FindChildByType<UIButton>(this.transform, "Btn_changeSkin");
        UIEventListener.Get(Btn_changeSkin.gameObject).onClick = handlerChangeSkin;

        Txt_infoBg = Utils.FindChild(this.transform, "Txt_infoBg").gameObject;
        Img_skinClip = Utils.FindChild(this.transform, "Img_skinClip").gameObject;
        GameObject Btn_exchangeSkin = Utils.FindChild(Img_skinClip.transform, "Btn_exchangeSkin").gameObject;
        UIEventListener.Get(Btn_exchangeSkin).onClick = handlerExchangeSkin;

        hpGrid = Utils.FindChildByType<DataDynamic>(this.transform, "hpGrid");
        // hpGrid builds LookForPersonHpItem rows from the LookForPersonHpItemVo entries that
        // playDrawEffect adds.
        hpGrid.init(typeof(LookForPersonHpItem));

        _skillDetailItem = Utils.FindChildByType<GameObject>(this.transform, "skillDetailItem").AddComponent<SkillDetailItem>();
        // The skill popup stays hidden until a skill icon reports a hover.
        _skillDetailItem.gameObject.SetActive(false);
    }

    public override void show()
    {
        base.show();

        // init must run before updateLeftExchangeTab, which depends on the buttons and lists
        // cached there.
        init();
        updateLeftExchangeTab();
    }

    void OnEnable()
    {
        // Subscribed only while enabled and paired with the removal in OnDisable, so the countdown
        // and expiry checks run on each Timing tick only while the layer is active.
        Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming), 0);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
    }

    /// <summary>
    /// Each timer tick rechecks expiry and rewrites the countdown.
    /// </summary>
    void onTiming(GameEventArgs e)
    {
        updateRemainTime();
    }

    /**
     * 剩余时间
     */
    void updateRemainTime()
    {
        // One timestamp serves both the expiry checks and the countdown, so they agree within a
        // tick.
        long timestamp = Proxy.timeProxy.getTimestampNow();

        // Walks backwards so that RemoveAt cannot shift an unvisited entry into an index already
        // passed. Example: with keys [A, B] and B expired, i=1 removes B, leaving [A]; A becomes
        // current and the tab row is rebuilt.
        for (int i = Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr.Count - 1; i >= 0; i--)     //GameTimerManager回调问题，增加协议验证
        {
            protocol.CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr[i]);

            if (commonFeatureTime.endTime <= timestamp)
            {
                Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr.RemoveAt(i);

                if (Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr.Count == 0)
                {
                    // No open event is left, so the layer closes and the countdown text is
                    // skipped.
                    handlerHideEvent(null);

                    return;
                }
                else
                {
                    // The first remaining event becomes current. updateLeftExchangeTab then
                    // reselects tab 1, which sets the same key and refreshes every section.
                    CurSelctFeatureTimeKey = Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr[0];
                    updateLeftExchangeTab();
                }
            }
        }

        // Read after the loop so the text follows a key that may have changed above. Nothing is
        // written when the lookup gives null.
        protocol.CommonFeatureTime commonFeatureTime2 = Model.featureVo.getCommonFeatureTime(CurSelctFeatureTimeKey);

        if (commonFeatureTime2 != null)
        {
            // The remaining seconds are formatted by the time proxy, and the suffix label is
            // appended.
            Txt_remainTime.text = Proxy.timeProxy.getTimeRemain(commonFeatureTime2.endTime - timestamp) + "后结束";
        }
    }

    /**
     * 更新活动描述
     * */
    void updateTaskDesc()
    {
        // Each event owns three consecutive task ids, and subtracting the first id gives label
        // index 0 to 2. Any other key leaves the labels unchanged.
        switch (CurSelctFeatureTimeKey)
        {
            case protocol.FEATURE_TIME_KEY.SEARCH_NOTICE:   //小婵
                {
                    for (int i = 5001; i <= 5003; i++)
                    {
                        Txt_taskDescArr[i - 5001].text = BaseData.EventTaskBaseMap[i].dsc;
                    }
                    break;
                }
            case protocol.FEATURE_TIME_KEY.SEARCH_NOTICE_v2:    //毁灭之拳
                {
                    for (int i = 36001; i <= 36003; i++)
                    {
                        Txt_taskDescArr[i - 36001].text = BaseData.EventTaskBaseMap[i].dsc;
                    }
                    break;
                }
        }
    }

    /**
     * 更新活动信息
     */
    void updateTask()
    {
        // Finish markers are hidden on every refresh; no code in this class shows them again.
        for (int i = 0; i < Img_hadFinishArr.Count; i++)
        {
            Img_hadFinishArr[i].SetActive(false);
        }

        switch (CurSelctFeatureTimeKey)
        {
            case protocol.FEATURE_TIME_KEY.SEARCH_NOTICE:   //小婵
                {
                    // This case reads the proxy data only when the key is loaded. If it is
                    // missing, the progress labels keep their previous text.
                    if (Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic.ContainsKey(CurSelctFeatureTimeKey))
                    {
                        for (int i = 5001; i <= 5003; i++)
                        {
                            // Progress is the proxy's TaskList conNum divided by the table's
                            // ConNum, then "/" and the table's Limit. Example: conNum 6, ConNum 2
                            // and Limit 5 show "3/5".
                            Txt_taskArr[i - 5001].text = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].TaskList[i].conNum / BaseData.EventTaskBaseMap[i].ConNum + "/" + BaseData.EventTaskBaseMap[i].Limit;
                        }
                    }

                    break;
                }
            case protocol.FEATURE_TIME_KEY.SEARCH_NOTICE_v2:     //毁灭之拳
                {
                    for (int i = 36001; i <= 36003; i++)
                    {
                        // Same layout as the case above, for task ids 36001 to 36003 and tier 0 of
                        // the v2 data, without the key check.
                        Txt_taskArr[i - 36001].text = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].TaskList[i].conNum / BaseData.EventTaskBaseMap[i].ConNum + "/" + BaseData.EventTaskBaseMap[i].Limit;
                    }

                    break;
                }
        }
    }

    /**
     * 展示抽奖结果
     */
    public void playDrawEffect(int addValue, bool isBigCirte)
    {
        // Classifies each increase against baseAddNum to pick a display type for a new hpGrid row:
        // below gives 1, equal gives 2, above gives 3, and a big circle always gives 4. Example
        // with baseAddNum 10: 8 gives 1, 10 gives 2, 12 gives 3.
        if (!isBigCirte)
        {
            if (addValue < Proxy.lookForPersonV2Proxy.baseAddNum)
            {
                hpGrid.addData(new LookForPersonHpItemVo(addValue, 1));
            }
            else if (addValue == Proxy.lookForPersonV2Proxy.baseAddNum)
            {
                hpGrid.addData(new LookForPersonHpItemVo(addValue, 2));
            }
            else if (addValue > Proxy.lookForPersonV2Proxy.baseAddNum)
            {
                hpGrid.addData(new LookForPersonHpItemVo(addValue, 3));
            }
        }
        else
        {
            hpGrid.addData(new LookForPersonHpItemVo(addValue, 4));
        }
    }

    /// <summary>
    /// Single draw on tier 0. If the start label Txt_start1 is active, the button is in state 0
    /// (ready). Otherwise it is in the stop state set after the flip, and this press halts the
    /// endless loop and slows the highlight onto the drawn cell.
    /// </summary>
    void handlerDrawEvent1(GameObject obj)
    {
        _curSelectDrawBtnIndex = 0;

        GameObject Txt_start2 = Utils.FindChild(Btn_draw1.transform, "Txt_start1").gameObject;

        if (Txt_start2.activeInHierarchy)
        {
            // The affordability check runs before anything changes. If it fails, no button changes
            // state and no request is sent.
            protocol.CommonItem cost = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem;

            if (!Proxy.userProxy.costItemEnough(cost.ItemType, cost.ItemId, cost.ItemNum, true))
            {
                return;
            }

            EventTypeBaseVo tmpEventTypeBaseVo = BaseData.EventTypeBaseMap[Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].EventTypeId];

            // All four buttons go to state 1 (disabled) so that no second draw can start while the
            // result is pending. onBtnShowList later returns them to state 0.
            updateDrawBtnStatus(Btn_draw1, 1);
            updateDrawBtnStatus(Btn_draw2, 1);
            updateDrawBtnStatus(Btn_drawTen1, 1);
            updateDrawBtnStatus(Btn_drawTen2, 1);
            // false marks a single draw; the ten-draw handlers pass true. The drop type comes from
            // the table row of the tier's EventTypeId.
            new EventDrawRqst(CurSelctFeatureTimeKey, false, 0, tmpEventTypeBaseVo.DropType).send();
        }
        else
        {
            // Only this button is set to state 1 here. The stop state made it the one enabled draw
            // button, while the other three remain disabled from the request step.
            updateDrawBtnStatus(Btn_draw1, 1);

            // Stops onBtnShowRepeat and any pending delayed call before the stopping run starts,
            // since both move bgShow.
            this.StopAllCoroutines();
            this.StartCoroutine(onBtnShowList(nOnceDrawPosIndex));
        }
    }

    /// <summary>
    /// Mirror of handlerDrawEvent1 for tier 1, using Btn_draw2 and its Txt_start2 label.
    /// </summary>
    void handlerDrawEvent2(GameObject obj)
    {
        _curSelectDrawBtnIndex = 1;

        GameObject Txt_start2 = Utils.FindChild(Btn_draw2.transform, "Txt_start2").gameObject;

        if (Txt_start2.activeInHierarchy)
        {
            protocol.CommonItem cost = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[1].DrawNeedItem;

            if (!Proxy.userProxy.costItemEnough(cost.ItemType, cost.ItemId, cost.ItemNum, true))
            {
                return;
            }

            EventTypeBaseVo tmpEventTypeBaseVo = BaseData.EventTypeBaseMap[Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[1].EventTypeId];

            updateDrawBtnStatus(Btn_draw2, 1);
            updateDrawBtnStatus(Btn_draw1, 1);
            updateDrawBtnStatus(Btn_drawTen1, 1);
            updateDrawBtnStatus(Btn_drawTen2, 1);
            new EventDrawRqst(CurSelctFeatureTimeKey, false, 0, tmpEventTypeBaseVo.DropType).send();
        }
        else
        {
            updateDrawBtnStatus(Btn_draw2, 1);

            this.StopAllCoroutines();
            this.StartCoroutine(onBtnShowList(nOnceDrawPosIndex));
        }
    }

    /// <summary>
    /// Ten draws on tier 0 require ten times the single cost; for example, ItemNum 1 needs 10
    /// owned. Unlike the single draws, this leaves button states, _curSelectDrawBtnIndex and the
    /// wheel as they are.
    /// </summary>
    void handlerDrawTenEvent1(GameObject obj)
    {
        protocol.CommonItem cost = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem;

        if (!Proxy.userProxy.costItemEnough(cost.ItemType, cost.ItemId, cost.ItemNum * 10, true))
        {
            return;
        }

        EventTypeBaseVo tmpEventTypeBaseVo = BaseData.EventTypeBaseMap[Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].EventTypeId];

        new EventDrawRqst(CurSelctFeatureTimeKey, true, 0, tmpEventTypeBaseVo.DropType).send();
    }

    /// <summary>
    /// Same as handlerDrawTenEvent1, using tier 1's cost and event type.
    /// </summary>
    void handlerDrawTenEvent2(GameObject obj)
    {
        protocol.CommonItem cost = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[1].DrawNeedItem;

        if (!Proxy.userProxy.costItemEnough(cost.ItemType, cost.ItemId, cost.ItemNum * 10, true))
        {
            return;
        }

        EventTypeBaseVo tmpEventTypeBaseVo = BaseData.EventTypeBaseMap[Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[1].EventTypeId];

        new EventDrawRqst(CurSelctFeatureTimeKey, true, 0, tmpEventTypeBaseVo.DropType).send();
    }

    /// <summary>
    /// Opens the exchange tip for tier 0's draw item, unless a draw animation is running.
    /// </summary>
    void handlerAddDrawProp1(GameObject obj)
    {
        if (bDrawRunning)
        {
            return;
        }

        protocol.CommonItem cost = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem;
        Proxy.exchangeTipProxy.show(cost.ItemId);
    }

    /// <summary>
    /// Tier 1 counterpart of handlerAddDrawProp1.
    /// </summary>
    void handlerAddDrawProp2(GameObject obj)
    {
        if (bDrawRunning)
        {
            return;
        }

        protocol.CommonItem cost = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[1].DrawNeedItem;
        Proxy.exchangeTipProxy.show(cost.ItemId);
    }

    /// <summary>
    /// Looks up the icons on each call, then shows each tier's draw-item icon and an "owned/cost"
    /// text. For example, owning 3 with a cost of 1 gives "3/1".
    /// </summary>
    public void updateDrawNeedPropNum()
    {
        UISprite Img_drawIcon1 = Utils.FindChildByType<UISprite>(this.transform, "Img_drawIcon1");
        UISprite Img_drawIcon2 = Utils.FindChildByType<UISprite>(this.transform, "Img_drawIcon2");

        UILabel Txt_drawNeedPropNum1 = Utils.FindChildByType<UILabel>(Img_drawIcon1.transform, "Txt_drawNeedPropNum1");
        UILabel Txt_drawNeedPropNum2 = Utils.FindChildByType<UILabel>(Img_drawIcon2.transform, "Txt_drawNeedPropNum2");

        Img_drawIcon1.spriteName = Proxy.userProxy.getItemIcon(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem);
        Img_drawIcon2.spriteName = Proxy.userProxy.getItemIcon(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[1].DrawNeedItem);
        Txt_drawNeedPropNum1.text = Model.userVo.getItemValue(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem) + "/" + Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].DrawNeedItem.ItemNum;
        Txt_drawNeedPropNum2.text = Model.userVo.getItemValue(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[1].DrawNeedItem) + "/" + Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[1].DrawNeedItem.ItemNum;
    }

    /**
         * stopIndex 阵列中需要停止的值，
         * 先匀速旋转两圈，再逐步减速停在 stopIndex
         **/
    public IEnumerator onBtnShowList(int stopIndex)
    {
        // Saved so that onBtnShowRepeat later resumes from this cell.
        lastStopIndex = stopIndex;
        this.bgShow.gameObject.SetActive(true);                                            //背景老虎机效果可见
        float time = 0.05f;

        // Random.Range with ints excludes the maximum, so the last 9, 10 or 11 cells are taken
        // slowly.
        int slowNum = Random.Range(9, 12);                                                 //慢速指针数
        // slowIndex is where the fast part ends, chosen so that exactly slowNum more steps land on
        // stopIndex. Example: stopIndex 3 and slowNum 10 give -7, wrapped to 5; the slow steps
        // then visit 6 to 11 and 0 to 3, ending on 3.
        int slowIndex = stopIndex - slowNum;                                               //慢转停止指针位置
        while (slowIndex < 0)
            slowIndex += nDrawCellCnt;

        // Two fast laps at 0.05 s per cell. The first lap starts after startScrollIndex and the
        // second at 0; because k runs only to nDrawCellCnt - 2, both laps end before the last
        // index.
        for (int j = 0; j < 2; j++)
        {
            int k = 0;
            if (j == 0)
            {
                k = startScrollIndex + 1;
            }

            for (; k < nDrawCellCnt - 1; k++)
            {
                this.bgShow.transform.position = new Vector3(turnItemPos[k].x, turnItemPos[k].y);

                yield return new WaitForSeconds(time);
            }
        }

        // A third fast pass runs from cell 0 to slowIndex inclusive. Afterwards i equals slowIndex
        // + 1, the first slow cell.
        int i = 0;
        for (; i <= slowIndex; i++)
        {
            this.bgShow.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y);

            yield return new WaitForSeconds(time);
        }

        // Delays grow linearly: slow step s (1-based) waits 0.08 + (s+1)*1.12/slowNum seconds.
        // With slowNum 10 the waits are 0.304, 0.416 and so on, up to 1.2 s after step 9.
        time = 0.08f + 1.12f / slowNum;
        int slowStep = 0;
        while (slowStep < slowNum)
        {
            // Wraps once past the last cell. Since i grows by one per step, a single subtraction
            // keeps it in range.
            if (i >= nDrawCellCnt)
            {
                i = i - nDrawCellCnt;
            }
           
            this.bgShow.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y);
            slowStep++;
            i++;
            time += 1.12f / slowNum;
            // No wait follows the final step, only the fixed 0.1 s below.
            if (slowStep != slowNum)
            {
                yield return new WaitForSeconds(time);
            }
        }

        yield return new WaitForSeconds(0.1f);
        // Returns all buttons to ready, refreshes the side panel and shows the reward tip.
        // bDrawRunning is cleared last, so closing and tab switches stay blocked until this point.
        updateDrawBtnStatus(Btn_draw1, 0);
        updateDrawBtnStatus(Btn_draw2, 0);
        updateDrawBtnStatus(Btn_drawTen1, 0);
        updateDrawBtnStatus(Btn_drawTen2, 0);
        updateLeftExchangePanel();
        Proxy.rewardTipProxy.show();
        bDrawRunning = false;
    }

    //翻转阵列，并计算阵列停止后的位置，然后开始循环转动
    public void PlayCellOverTurn(int drawId)
    {
        // Marks the draw as running and stops any highlight coroutine before the flip. The
        // highlight stays hidden until the flip ends.
        bDrawRunning = true;

        this.StopAllCoroutines();
        bgShow.SetActive(false);

        // Every cell switches to its back side and plays the back tween from the beginning.
        for (int i = 0; i < nDrawCellCnt; i++)
        {
            turnItemRewardFrontArr[i].gameObject.SetActive(false);
            turnItemRewardBackArr[i].gameObject.SetActive(true);

            turnItemRewardBackArr[i].ResetToBeginning();
            turnItemRewardBackArr[i].PlayForward();

            // Only cell 0's tween gets the completion callback, which then drives every cell.
            // EventDelegate.Set replaces any earlier callback, so repeated draws do not stack
            // handlers.
            if (i == 0)
            {
                EventDelegate.Set(turnItemRewardBackArr[i].onFinished, delegate ()
                {
                    // Reshuffles the wheel with drawId so that nOnceDrawPosIndex points at the
                    // drawn drop before the fronts reappear.
                    updateTurnItemRewardItem(false, drawId);                                           //结束后，显示其他奖励

                    for (int j = 0; j < nDrawCellCnt; j++)
                    {
                        turnItemRewardFrontArr[j].ResetToBeginning();
                        turnItemRewardFrontArr[j].gameObject.SetActive(true);
                        turnItemRewardFrontArr[j].PlayForward();

                        if (j == 0)
                        {
                            EventDelegate.Set(turnItemRewardFrontArr[j].onFinished, delegate ()
                            {
                                // After one second, the selected single button switches to state 2
                                // (its stop label) and the endless loop starts. Pressing that
                                // button then takes the else branch of its handler.
                                StartCoroutine(Utils.callFuncAfterDelayTime(1f, delegate ()                               //等待1秒，老虎机循环转动
                                {
                                    updateDrawBtnStatus(_curSelectDrawBtnIndex == 0 ? Btn_draw1 : Btn_draw2, 2);
                                    bgShow.SetActive(true);
                                    StartCoroutine(onBtnShowRepeat());
                                }));
                            });
                        }
                    }
                });
            }
        }
    }

    void updateTurnItemRewardItem(bool bFirstEnter = false, int drawId = 0)
    {
        // Takes the drop list of the tier in _curSelectDrawBtnIndex and reorders it with
        // Utils.RandomSortList, so the cell order changes on each call.
        List<DropBaseVo> dropBaseList = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[_curSelectDrawBtnIndex].DropBaseArr;
        dropBaseList = Utils.RandomSortList<DropBaseVo>(dropBaseList);

        if (!bFirstEnter)                                                       //特殊奖励放到被抽中奖励附近(前后2格内随机)
        {
            // The scan records the last special drop's index and the drawn drop's index. If no
            // drop is special, slot 0 is treated as the special slot.
            int specialValuePos = 0;
            for (int i = 0; i < dropBaseList.Count; i++)
            {
                if (dropBaseList[i].IsSpecial == 1)
                {
                    specialValuePos = i;
                }
                if (dropBaseList[i].Id == drawId)
                {
                    nOnceDrawPosIndex = i;
                }
            }

            // Range(0, 11) yields 0 to 10, so 8 of 11 outcomes move the special drop within two
            // slots of the drawn one, clamped to 0 to nDrawCellCnt-1. Example: drawn at 1 with
            // offset -2 gives -1, clamped to 0, and slot 0 swaps with the special slot.
            if (Random.Range(0, 11) < 8)                                        //8/11概率
            {
                int randomPos = nOnceDrawPosIndex + Random.Range(-2, 3);
                randomPos = System.Math.Max(0, System.Math.Min(nDrawCellCnt - 1, randomPos));
                DropBaseVo tmp = dropBaseList[randomPos];
                dropBaseList[randomPos] = dropBaseList[specialValuePos];
                dropBaseList[specialValuePos] = tmp;
            }

            // The swap can move the drawn drop itself when either swapped slot holds it, so its
            // index is searched again. The first match wins.
            for (int i = 0; i < dropBaseList.Count; i++)
            {
                if (dropBaseList[i].Id == drawId)
                {
                    nOnceDrawPosIndex = i;
                    break;
                }
            }
        }

        // Fills exactly nDrawCellCnt cells from the list, each showing the drop's ItemNumMin as
        // its count. Special drops get the alternate background.
        for (int i = 0; i < nDrawCellCnt; i++)
        {
            turnItemRewardFrontArr[i].gameObject.SetActive(true);

            turnItemRewardItemArr[i].updateData(new BaseRewardItemVo((protocol.ITEM_TYPE)dropBaseList[i].ItemType, dropBaseList[i].ItemId, dropBaseList[i].ItemNumMin));
            UISprite background = Utils.FindChildByType<UISprite>(turnItemRewardFrontArr[i].transform, "bg");
            background.spriteName = "Img_cellBgNormal";

            if (dropBaseList[i].IsSpecial == 1)
            {
                background.spriteName = "Img_cellBgNormal2";
            }
        }
    }

    IEnumerator onBtnShowRepeat()
    {
        // Finishes the lap from lastStopIndex, then cycles every cell every 0.05 s with no exit;
        // only StopAllCoroutines or destruction ends it. startScrollIndex tracks the current cell
        // for the next onBtnShowList.
        for (int i = lastStopIndex; i < nDrawCellCnt; i++)
        {
            this.bgShow.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y);
            startScrollIndex = i;

            yield return new WaitForSeconds(0.05f);
        }

        while (true)                                                               //无限循环
        {
            for (int i = 0; i < nDrawCellCnt; i++)
            {
                this.bgShow.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y);
                startScrollIndex = i;

                yield return new WaitForSeconds(0.05f);
            }
        }
    }

    /**
     * 抽奖按键状态更新
     **/
    void updateDrawBtnStatus(UIButton tmpBtnDraw, int status)
    {
        // There are three states: 0 is ready (enabled, start label), 1 is busy (disabled, disabled
        // label), and 2 is stop (enabled, end label). The labels are looked up by name for
        // whichever of the four buttons is passed. The ten-draw buttons have no end label, so
        // state 2 leaves them blank.
        UIButton currentBtnDraw = null;

        GameObject Txt_start = null;
        GameObject Txt_startDisable = null;
        GameObject Txt_end = null;

        if (tmpBtnDraw == Btn_draw1)
        {
            currentBtnDraw = Btn_draw1;

            Txt_start = Utils.FindChild(currentBtnDraw.transform, "Txt_start1").gameObject;
            Txt_startDisable = Utils.FindChild(currentBtnDraw.transform, "Txt_startDisable1").gameObject;
            Txt_end = Utils.FindChild(currentBtnDraw.transform, "Txt_end1").gameObject;
        }
        else if (tmpBtnDraw == Btn_draw2)
        {
            currentBtnDraw = Btn_draw2;

            Txt_start = Utils.FindChild(currentBtnDraw.transform, "Txt_start2").gameObject;
            Txt_startDisable = Utils.FindChild(currentBtnDraw.transform, "Txt_startDisable2").gameObject;
            Txt_end = Utils.FindChild(currentBtnDraw.transform, "Txt_end2").gameObject;
        }
        else if (tmpBtnDraw == Btn_drawTen1)
        {
            currentBtnDraw = Btn_drawTen1;

            Txt_start = Utils.FindChildByType<GameObject>(currentBtnDraw.transform, "Txt_startTen1");
            Txt_startDisable = Utils.FindChildByType<GameObject>(currentBtnDraw.transform, "Txt_startTenDisable1");
        }
        else if (tmpBtnDraw == Btn_drawTen2)
        {
            currentBtnDraw = Btn_drawTen2;

            Txt_start = Utils.FindChildByType<GameObject>(currentBtnDraw.transform, "Txt_startTen2");
            Txt_startDisable = Utils.FindChildByType<GameObject>(currentBtnDraw.transform, "Txt_startTenDisable2");
        }

        // Every label is cleared first, so at most one is active after the branch below. Any
        // status other than 0, 1 or 2 leaves the button enabled with all labels hidden.
        currentBtnDraw.isEnabled = true;

        if (Txt_start)
        {
            Txt_start.SetActive(false);
        }
        if (Txt_startDisable)
        {
            Txt_startDisable.SetActive(false);
        }
        if (Txt_end)
        {
            Txt_end.SetActive(false);
        }

        if (status == 0)
        {
            if (Txt_start)
            {
                Txt_start.SetActive(true);
            }
        }
        else if (status == 1)
        {
            currentBtnDraw.isEnabled = false;

            if (Txt_startDisable)
            {
                Txt_startDisable.SetActive(true);
            }
        }
        else if (status == 2)
        {
            if (Txt_end)
            {
                Txt_end.SetActive(true);
            }
        } 
    }

    /// <summary>
    /// Shows one tab button per open event: index 0 on button 1 and every later index on button 2,
    /// labelled by whether the key is SEARCH_NOTICE. Both buttons are re-enabled first, then tab 1
    /// is selected, which loads content for HadOpenFeatureTimeKeyArr[0].
    /// </summary>
    void updateLeftExchangeTab()                    //英雄面板
    {
        Btn_exchangeOtherHero1.gameObject.SetActive(false);
        Btn_exchangeOtherHero1.isEnabled = true;
        Btn_exchangeOtherHero2.gameObject.SetActive(false);
        Btn_exchangeOtherHero2.isEnabled = true;

        for (int i = 0; i < Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr.Count; i++)
        {
            if (i == 0)
            {
                UILabel Txt_exchangeOtherHero1 = Utils.FindChildByType<UILabel>(Btn_exchangeOtherHero1.transform, "Txt_exchangeOtherHero");
                Txt_exchangeOtherHero1.text = (Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr[i] == protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) ? "小婵" : "毁灭之拳";
                Btn_exchangeOtherHero1.gameObject.SetActive(true);
            }
            else
            {
                UILabel Txt_exchangeOtherHero2 = Utils.FindChildByType<UILabel>(Btn_exchangeOtherHero2.transform, "Txt_exchangeOtherHero");
                Txt_exchangeOtherHero2.text = (Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr[i] == protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) ? "小婵" : "毁灭之拳";
                Btn_exchangeOtherHero2.gameObject.SetActive(true);
            }
        }

        handlerExchangeOtherHero(Btn_exchangeOtherHero1.gameObject);
    }

    /// <summary>
    /// Resets the side panel, then fills it for the current key and LeftExchangePanelStatus. The
    /// child lookups repeat on every call.
    /// </summary>
    public void updateLeftExchangePanel()
    {
        Txt_infoBg.SetActive(false);
        Img_skinClip.SetActive(false);

        UILabel Txt_fillWillGet = Utils.FindChildByType<UILabel>(Txt_infoBg.transform, "Txt_fillWillGet");
        UISprite Img_loadingBar = Utils.FindChildByType<UISprite>(Txt_infoBg.transform, "Img_loadingBar");
        UILabel Txt_hadGetNum = Utils.FindChildByType<UILabel>(Txt_infoBg.transform, "Txt_hadGetNum");

        UIButton Btn_changeSkin = Utils.FindChildByType<UIButton>(this.transform, "Btn_changeSkin");
        Btn_changeSkin.gameObject.SetActive(false);

        UISprite Img_heroIcon = Utils.FindChildByType<UISprite>(this.transform, "Img_heroIcon");
        GameObject heroHadGet = Utils.FindChild(Img_heroIcon.transform, "Img_heroHadGet").gameObject;
        heroHadGet.SetActive(false);

        UILabel Txt_heroName = Utils.FindChildByType<UILabel>(this.transform, "Txt_heroName");

        UISprite Img_skill1 = Utils.FindChildByType<UISprite>(this.transform, "Img_skill1");
        // The skill icon ids are chosen by key: one pair for SEARCH_NOTICE and another otherwise.
        // Hover handlers are assigned with =, so each refresh replaces them instead of adding
        // more.
        Img_skill1.spriteName = Proxy.userProxy.getSkillIcon((CurSelctFeatureTimeKey == protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) ? 105 : 153);
        UIEventListener.Get(Img_skill1.gameObject).onHover = delegate (GameObject go, bool state)
        {
            if (state)
            {
                // Each icon passes its own x offset, while showSkillDetailItem fixes the y
                // position.
                showSkillDetailItem((CurSelctFeatureTimeKey == protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) ? 105 : 153, -82f);
            }
            else
            {
                hideSkillDetailItem();
            }
        };

        UISprite Img_skill2 = Utils.FindChildByType<UISprite>(this.transform, "Img_skill2");
        Img_skill2.spriteName = Proxy.userProxy.getSkillIcon((CurSelctFeatureTimeKey == protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) ? 106 : 154);
        UIEventListener.Get(Img_skill2.gameObject).onHover = delegate (GameObject go, bool state)
        {
            if (state)
            {
                showSkillDetailItem((CurSelctFeatureTimeKey == protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) ? 106 : 154, -13f);
            }
            else
            {
                hideSkillDetailItem();
            }
        };

        UIButton btnDetail = Utils.FindChildByType<UIButton>(this.transform, "Btn_detail");
        // Closes this layer first, then opens hero info for an id chosen by key and, for
        // SEARCH_NOTICE, by LeftExchangePanelStatus.
        UIEventListener.Get(btnDetail.gameObject).onClick = delegate (GameObject go)
        {
            handlerHideEvent(null);
            int heroId = 0;
            if(CurSelctFeatureTimeKey == protocol.FEATURE_TIME_KEY.SEARCH_NOTICE)
            {
                heroId = (LeftExchangePanelStatus == 0) ? 143 : 145;
            }
            else
            {
                heroId = 220; 
            }
            Proxy.heroInfoProxy.show(heroId);
        };

        switch (CurSelctFeatureTimeKey)
        {
            case protocol.FEATURE_TIME_KEY.SEARCH_NOTICE:                                   //小婵面板
                {
                    // Multiplying by 1.0f forces float division; for example, SpecialValue 30 of
                    // TotalValue 120 fills 0.25. When the two values are equal, the count text is
                    // replaced with the full label.
                    Img_loadingBar.fillAmount = (1.0f * Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].SpecialValue) / Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].TotalValue;
                    Txt_hadGetNum.text = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].SpecialValue + "/" + Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].TotalValue;
                    if (Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].SpecialValue == Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].TotalValue)
                    {
                        Txt_hadGetNum.text = "已满";
                    }

                    UILabel Txt_changeSkin = Utils.FindChildByType<UILabel>(Btn_changeSkin.transform, "Txt_changeSkin");

                    // Status 0 shows the info background with the hero. Status 1 shows the skin
                    // and, if it is not yet bought, the item clip with the owned count and the
                    // exchange cost.
                    if (LeftExchangePanelStatus == 0)
                    {
                        Txt_infoBg.SetActive(true);
                        Img_heroIcon.spriteName = Proxy.heroProxy.getSkinShowIcon(143);
                        Txt_heroName.text = Proxy.userProxy.getItemName(protocol.ITEM_TYPE.HERO, 53);

                        if (Model.userVo.isSkinBuy(143))
                        {
                            heroHadGet.SetActive(true);
                        }

                        Txt_fillWillGet.text = "满情报值必得小婵";

                        Txt_changeSkin.text = "兑换皮肤";
                    }
                    else
                    {
                        Img_skinClip.SetActive(false);
                        Img_heroIcon.spriteName = Proxy.heroProxy.getSkinShowIcon(145);
                        Txt_heroName.text = Proxy.userProxy.getItemName(protocol.ITEM_TYPE.SKIN, 145);                                 //婵美

                        if (Model.userVo.isSkinBuy(145))
                        {
                            heroHadGet.SetActive(true);
                        }
                        else
                        {
                            UISprite Btn_exchangeSkinSpr = Utils.FindChildByType<UISprite>(Img_skinClip.transform, "Btn_exchangeSkinSpr");
                            Btn_exchangeSkinSpr.spriteName = Proxy.userProxy.getItemIcon(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].ExchangeNeedItem);

                            Img_skinClip.GetComponent<UISprite>().spriteName = Proxy.userProxy.getItemIcon(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].ExchangeNeedItem);
                            Img_skinClip.SetActive(true);

                            UILabel Txt_skinClipNum = Utils.FindChildByType<UILabel>(Img_skinClip.transform, "Txt_skinClipNum");
                            Txt_skinClipNum.text = Model.userVo.getItemValue(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].ExchangeNeedItem).ToString();

                            UILabel Txt_exchangeSkinNeedNum = Utils.FindChildByType<UILabel>(Img_skinClip.transform, "Txt_exchangeSkinNeedNum");
                            Txt_exchangeSkinNeedNum.text = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].ExchangeNeedItem.ItemNum + "兑换";
                        }

                        Txt_changeSkin.text = "兑换英雄";
                    }

                    // Only the SEARCH_NOTICE case shows the toggle button, so the v2 panel always
                    // stays on status 0.
                    Btn_changeSkin.gameObject.SetActive(true);
                    break;

                }
            case protocol.FEATURE_TIME_KEY.SEARCH_NOTICE_v2:        //毁灭之拳面板
                {

                    // v2 has only a status 0 layout: the skin, plus its exchange clip when not
                    // bought. Txt_infoBg stays hidden.
                    if (LeftExchangePanelStatus == 0)
                    {
                        Img_skinClip.SetActive(false);
                        Img_heroIcon.spriteName = Proxy.heroProxy.getSkinShowIcon(220);
                        Txt_heroName.text = Proxy.userProxy.getItemName(protocol.ITEM_TYPE.SKIN, 220);

                        if (Model.userVo.isSkinBuy(220))
                        {
                            heroHadGet.SetActive(true);
                        }
                        else
                        {
                            UISprite Btn_exchangeSkinSpr = Utils.FindChildByType<UISprite>(Img_skinClip.transform, "Btn_exchangeSkinSpr");
                            Btn_exchangeSkinSpr.spriteName = Proxy.userProxy.getItemIcon(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].ExchangeNeedItem);

                            Img_skinClip.GetComponent<UISprite>().spriteName = Proxy.userProxy.getItemIcon(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].ExchangeNeedItem);
                            Img_skinClip.SetActive(true);

                            UILabel Txt_skinClipNum = Utils.FindChildByType<UILabel>(Img_skinClip.transform, "Txt_skinClipNum");
                            Txt_skinClipNum.text = Model.userVo.getItemValue(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].ExchangeNeedItem).ToString();

                            UILabel Txt_exchangeSkinNeedNum = Utils.FindChildByType<UILabel>(Img_skinClip.transform, "Txt_exchangeSkinNeedNum");
                            Txt_exchangeSkinNeedNum.text = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].ExchangeNeedItem.ItemNum + "兑换";
                        }
                    }

                    break;
                }
        }
    }

    void handlerProbilityRuleEvent(GameObject obj)
    {
        // Builds the popup list one tier at a time, as each tier's draw-item name followed by its
        // ProbabilityArr lines, replacing any previous list.
        Proxy.commonDesTipProxy.TitleStr = "概率公示";
        Proxy.commonDesTipProxy.CommonDesTipArr = new List<string>();

        for (int i = 0; i < Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr.Count; i++)
        {
            Proxy.commonDesTipProxy.CommonDesTipArr.Add(Proxy.userProxy.getItemName(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[i].DrawNeedItem));
            Proxy.commonDesTipProxy.CommonDesTipArr.AddRange(Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[i].ProbabilityArr);
        }
            

        Proxy.commonDesTipProxy.show();
    }

    /// <summary>
    /// Any object other than tab 1 selects the second open key, so HadOpenFeatureTimeKeyArr needs
    /// two entries whenever tab 2 is pressed. The chosen tab is disabled to mark it as selected.
    /// </summary>
    void handlerExchangeOtherHero(GameObject obj)
    {
        if (bDrawRunning)
        {
            return;
        }

        if (obj == Btn_exchangeOtherHero1.gameObject)
        {
            Btn_exchangeOtherHero1.isEnabled = false;
            Btn_exchangeOtherHero2.isEnabled = true;

            CurSelctFeatureTimeKey = Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr[0];
        }
        else
        {
            Btn_exchangeOtherHero2.isEnabled = false;
            Btn_exchangeOtherHero1.isEnabled = true;

            CurSelctFeatureTimeKey = Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr[1];
        }

        // v2 has no status 1 layout, so the toggle state is reset when switching to it.
        if(CurSelctFeatureTimeKey == protocol.FEATURE_TIME_KEY.SEARCH_NOTICE_v2)
        {
            LeftExchangePanelStatus = 0;
        }

        // The broadcast panel switches to the newly selected key.
        HornPanel.show(CurSelctFeatureTimeKey);

        // Refreshes every section for the new key. updateTurnItemRewardItem(true) lays out the
        // wheel without placing a drawn drop, and all four buttons return to ready.
        updateTask();
        updateTaskDesc();
        updateRemainTime();
        updateDrawNeedPropNum();
        updateTurnItemRewardItem(true);
        updateDrawBtnStatus(Btn_draw1, 0);
        updateDrawBtnStatus(Btn_draw2, 0);
        updateDrawBtnStatus(Btn_drawTen1, 0);
        updateDrawBtnStatus(Btn_drawTen2, 0);
        updateLeftExchangePanel();
    }

    void handlerChangeSkin(GameObject obj)
    {
        // Toggles between the hero view (0) and the skin view (1), then redraws the panel.
        LeftExchangePanelStatus = (LeftExchangePanelStatus == 0) ? 1 : 0;
        updateLeftExchangePanel();
    }

    void handlerExchangeSkin(GameObject obj)
    {
        // The exchange always uses tier 0's ExchangeNeedItem. Once the cost check passes, it sends
        // a task-take request with tier 0's ExchangeHeroOrSkinTaskId and changes no local state.
        protocol.CommonItem cost = Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].ExchangeNeedItem;

        if(!Proxy.userProxy.costItemEnough(cost.ItemType, cost.ItemId, cost.ItemNum, true))
            return;
        
        new EventTaskTakeRqst(CurSelctFeatureTimeKey, Proxy.lookForPersonV2Proxy.SeriesLimitActivityBaseDataDic[CurSelctFeatureTimeKey].LimitActivityBaseDataArr[0].ExchangeHeroOrSkinTaskId, 0).send();
    }

    public void showSkillDetailItem(int skillID, float positionX)
    {
        this._skillDetailItem.gameObject.SetActive(true);
        // The popup's y position is fixed at -76; only x varies with the icon.
        this._skillDetailItem.updateData(new SkillDetailItemVo(skillID, new Vector3(positionX, -76f), Vector3.zero));
    }

    public void hideSkillDetailItem()
    {
        this._skillDetailItem.gameObject.SetActive(false);
    }

    void handlerHideEvent(GameObject obj)
    {
        // Refused while a draw animation runs. Otherwise the shared open-key list on the proxy is
        // cleared before hiding, so it must be refilled before the next opening.
        if (bDrawRunning)
        {
            return;
        }

        Proxy.lookForPersonV2Proxy.HadOpenFeatureTimeKeyArr.Clear();
        Proxy.lookForPersonV2Proxy.hide();

        // Destroying the GameObject also ends any coroutines still running on this component.
        Destroy(this.gameObject);
    }
}
