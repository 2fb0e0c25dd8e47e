/*
 * Drives a prize-wheel activity panel with fourteen reward cells, a highlight that runs around
 * them, two progress tasks, a task that turns item 112 into draws and four exchange slots paid in
 * item 113. init builds everything once, and show refreshes the labels and resets the wheel each
 * time the panel opens. The draw button toggles between two states: from the start state it flips
 * and reshuffles the cells and starts an endless highlight loop, and from the end state it sends
 * the draw request. onBtnShowList then slows the highlight onto the given cell and restores the
 * start state. startScrollIndex and lastStopIndex carry the highlight position between the two
 * coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class LanternFestivalLayer : UIBaseView {
    /// <summary>
    /// Guards init so that components are added and click handlers are bound only on the first
    /// show.
    /// </summary>
    private bool isInit;
    /// <summary>
    /// Last cell the looping highlight reached; onBtnShowList continues from the cell after it.
    /// show sets it to -1 so that a first lap starts from cell 0.
    /// </summary>
    private int startScrollIndex;
    /// <summary>
    /// Cell the previous draw stopped on; onBtnShowRepeat starts its sweep here so that the
    /// highlight does not jump.
    /// </summary>
    private int lastStopIndex;

    private UILabel Txt_scoreNum;
    public GameObject Btn_close;
    public GameObject bgShow;
    public UILabel Txt_time;
    public LimitActivityCommonNoticBarPanel LanternFestivalHornPanel;
    public UILabel Txt_taskDesc1;
    public UILabel Txt_taskDesc2;

    public UILabel Txt_task1;
    public UILabel Txt_task2;
    public UILabel Txt_task3;

    public UIButton Btn_draw;
    public UIButton Btn_getDrawNum;
    public GameObject Txt_start;
    public GameObject Txt_end;

    public UILabel Txt_drawNum;

    private long taskUpdateLastTime;

    /// <summary>
    /// Screen positions of the 14 cells, captured once in init; the highlight bgShow is moved onto
    /// these.
    /// </summary>
    List<Vector2> turnItemPos = new List<Vector2>();
    public List<int> TurnItemDropIdArr {
        get { return turnItemDropIdArr; }
    }
    List<BaseRewardItem> turnItemRewardItemArr = new List<BaseRewardItem>();
    List<TweenRotation> turnItemRewardFrontArr = new List<TweenRotation>();
    List<TweenRotation> turnItemRewardBackArr = new List<TweenRotation>();
    /// <summary>
    /// Drop ids for the 14 cells in the order currently shown. updateTurnItemRewardItem replaces
    /// the list with a shuffled copy, so the public getter returns the current layout.
    /// </summary>
    List<int> turnItemDropIdArr = new List<int>();
    private List<UIButton> Btn_exchangeHeroArr = new List<UIButton>();
    private List<UILabel> Txt_hadOwnArr = new List<UILabel>();
    /// <summary>
    /// Reward items of the gifts of tasks 25004 to 25007, flattened in task order; slot i of the
    /// exchange section reads entry i.
    /// </summary>
    private List<protocol.CommonItem> exchangeItemArr = new List<protocol.CommonItem>();

    void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        // Adds the notice bar component at runtime; show later calls its show with the activity
        // key.
        LanternFestivalHornPanel = Utils.FindChild(transform, "LanternFestivalHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
        // Binds the listed children to the same-named fields; the later calls pass a different
        // second argument for children nested under another node.
        Utils.setUiItemWithSameName(this, new string[] { "Btn_close", "Txt_time","Txt_taskDesc1","Txt_taskDesc2","Btn_draw","bgShow"},
            string.Empty);

        Utils.setUiItemWithSameName(this, new string[]{ "Txt_task1" },
            "Txt_taskDesc1");
        Utils.setUiItemWithSameName(this, new string[]{ "Txt_task2" },
            "Txt_taskDesc2");
        Utils.setUiItemWithSameName(this, new string[]{ "Txt_task3" },
            "Txt_taskDesc3");

        Utils.setUiItemWithSameName(this, new string[] { "Txt_start","Txt_end","Txt_drawNum" },
            "Btn_draw");

        UIEventListener.Get(Btn_close).onClick = go => {
            Proxy.lanternFestivalProxy.hide();
            Destroy(gameObject);
        };
        var Btn_porbi = Utils.FindChildByType<UIButton>(transform, "Btn_probility");
        UIEventListener.Get(Btn_porbi.gameObject).onClick = go => {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.lanternFestivalProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };
        Txt_scoreNum = Utils.FindChild(transform, "Txt_scoreNum").gameObject.GetComponent<UILabel>();
        // Both states cost one item 111. costItemEnough returning false ends the click with
        // nothing else done.
        UIEventListener.Get(Btn_draw.gameObject).onClick = go => {
            if (Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 111, 1, true) == false) {
                return;
            }
            // Start state: flip every cell to its back, reshuffle while hidden, flip back to the
            // front, then after one more second re-enable the button and start the looping
            // highlight. The end of cell 0's tween is the signal for all 14 cells, so the tweens
            // are expected to share a duration.
            if (Txt_start.activeInHierarchy) {
                bgShow.SetActive(false);
                Txt_start.SetActive(false);
                Txt_end.SetActive(true);
                Btn_draw.isEnabled = false;
                // Stops any earlier highlight loop or delayed callback before the new flip
                // sequence starts.
                StopAllCoroutines();
                for (var i = 0; i < 14; i++) {
                    turnItemRewardFrontArr[i].gameObject.SetActive(false);
                    turnItemRewardBackArr[i].gameObject.SetActive(true);
                    turnItemRewardBackArr[i].ResetToBeginning();
                    turnItemRewardBackArr[i].PlayForward();
                    if (i == 0) {
                        EventDelegate.Add(turnItemRewardBackArr[i].onFinished, () => {
                            updateTurnItemRewardItem();
                            for (var i2 = 0; i2 < 14; i2++) {
                                turnItemRewardFrontArr[i2].ResetToBeginning();
                                turnItemRewardFrontArr[i2].gameObject.SetActive(true);
                                turnItemRewardFrontArr[i2].PlayForward();
                                if (i2 == 0) {
                                    EventDelegate.Add(turnItemRewardFrontArr[i2].onFinished, () => {
                                        StartCoroutine(Utils.callFuncAfterDelayTime(1.0f, () => {
                                            Btn_draw.isEnabled = true;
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
            else {
                // End state: the button stays disabled until onBtnShowList finishes and reinstates
                // the start state.
                Btn_draw.isEnabled = false;
                new EventDrawRqst(FEATURE_TIME_KEY.LANTERN_FESTIVAL, false, 0, 0).send();
            }
        };
        //转盘里的物品进行初始化
        for (int i = 0; i < 14; i++) {
            // Cells are looked up as turnItem1 to turnItem14, and each needs a baseRewardItem, a
            // front and a back child.
            var tmpTran = Utils.FindChild(transform, "turnItem" + (i + 1));
            var tmpRewardItem = Utils.FindChild(tmpTran, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();
            turnItemPos.Add(new Vector2(tmpTran.position.x, tmpTran.position.y));
            turnItemRewardItemArr.Add(tmpRewardItem);
            var tmpFront = Utils.FindChild(tmpTran, "front").gameObject.GetComponent<TweenRotation>();
            var tmpBack = Utils.FindChild(tmpTran, "back").gameObject.GetComponent<TweenRotation>();
            // Tweens are disabled so that they stay still until the draw button's ResetToBeginning
            // and PlayForward start them.
            tmpFront.enabled = false;
            tmpBack.enabled = false;
            turnItemRewardFrontArr.Add(tmpFront);
            turnItemRewardBackArr.Add(tmpBack);

            // Cell i starts with drop id 193 + i, so the wheel covers ids 193 to 206 before the
            // first shuffle.
            turnItemDropIdArr.Add(193 + i);
        }
        updateTurnItemRewardItem();
        var Btn_addDrawNum = Utils.FindChild(transform, "Btn_addDrawNum").gameObject;
        UIEventListener.Get(Btn_addDrawNum).onClick = go => {
            Proxy.exchangeTipProxy.show(111);
        };
        // Descriptions come from event task base data; the same task ids 25001 and 25002 drive the
        // progress text in show.
        Txt_taskDesc1.text = BaseData.EventTaskBaseMap[25001].dsc;
        Txt_taskDesc2.text = BaseData.EventTaskBaseMap[25002].dsc;
        Btn_getDrawNum = Utils.FindChildByType<UIButton>(transform, "Btn_getDrawNum");
        UIEventListener.Get(Btn_getDrawNum.gameObject).onClick = go => {
            // Claiming task 25003 needs MonNum of item 112; updateTask3 keeps the button state in
            // line with the same comparison.
            if (Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 112, BaseData.EventTaskBaseMap[25003].MonNum, true) == false) {
                return;
            }
            new EventTaskTakeRqst(FEATURE_TIME_KEY.LANTERN_FESTIVAL, 25003, 0).send();
        };
        for (int i = 25004; i <= 25007; i++) {
            // Looks up each task's GiftId, stored as a string, in GiftBaseMap; a null gift adds
            // nothing, which shifts later entries forward.
            var tmpGiftBaseVoArr = BaseData.GiftBaseMap[int.Parse(BaseData.EventTaskBaseMap[i].GiftId)];
            if (null != tmpGiftBaseVoArr) {
                for (int i2 = 0; i2 < tmpGiftBaseVoArr.Count; i2++) {
                    protocol.CommonItem tmpCommonItem = new protocol.CommonItem();
                    tmpCommonItem.ItemType = (protocol.ITEM_TYPE) tmpGiftBaseVoArr[i2].ItemType;
                    tmpCommonItem.ItemId = tmpGiftBaseVoArr[i2].ItemId;
                    tmpCommonItem.ItemNum = tmpGiftBaseVoArr[i2].ItemNum;
                    exchangeItemArr.Add(tmpCommonItem);
                }
            }
        }
        // Slot i shows exchangeItemArr[i] and pays for task 25004 + i, so the two only match when
        // each gift yields exactly one item.
        for (int i = 0; i < 4; i++) {
            // Copies the loop counter so that each click handler captures its own slot index.
            int tmpIndex = i;
            var tmpSprite = Utils.FindChildByType<UISprite>(transform, "Img_hero" + (i + 1));
            int tmpBaseSkinId = exchangeItemArr[i].ItemId;
            // Hero rewards are converted to their base skin id so that the icon, the name and the
            // owned check all work on skins.
            if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO) {
                tmpBaseSkinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
            }
            tmpSprite.spriteName = Proxy.heroProxy.getSkinShowIcon(tmpBaseSkinId);
            var tmpTxt_hadOwn = Utils.FindChildByType<UILabel>(transform, "Txt_hadOwn" + (i + 1));
            Txt_hadOwnArr.Add(tmpTxt_hadOwn);
            var tmpBtn = Utils.FindChildByType<UIButton>(transform, "Btn_exchangeHero" + (i + 1));
            Btn_exchangeHeroArr.Add(tmpBtn);
            var tmpTxt = Utils.FindChildByType<UILabel>(tmpBtn.transform, "Txt_exchangeNeedNum");
            tmpTxt.text = BaseData.EventTaskBaseMap[25004 + i].MonNum + "兑换";
            // A skin id missing from SkinIdBaseMap leaves the name empty instead of throwing.
            var tmpSkinInfoBaseVo = BaseData.SkinIdBaseMap.ContainsKey(tmpBaseSkinId) ? BaseData.SkinIdBaseMap[tmpBaseSkinId] : null;
            Utils.FindChildByType<UILabel>(tmpSprite.transform, "Txt_heroName").text = null == tmpSkinInfoBaseVo ? string.Empty : tmpSkinInfoBaseVo.Name;
            UIEventListener.Get(tmpBtn.gameObject).onClick = go => {
                if (Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 113, BaseData.EventTaskBaseMap[25004 + tmpIndex].MonNum, true) == false) {
                    return;
                }
                new EventTaskTakeRqst(FEATURE_TIME_KEY.LANTERN_FESTIVAL, 25004 + tmpIndex, 0).send();
            };
        }
    }

    /// <summary>
    /// Refreshes every label each time the panel opens and returns the wheel to its start state,
    /// with all fronts showing and the highlight on cell 0.
    /// </summary>
    public override void show() {
        init();
        base.show();

        var tmpFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.LANTERN_FESTIVAL);
        var tmpDatetimeBegin = Proxy.timeProxy.getDateTime(tmpFeatureTime.beginTime);
        var tmpDatetimeEnd = Proxy.timeProxy.getDateTime(tmpFeatureTime.endTime);
        // Month and day are padded to two digits, so 2 and 5 become 02 and 05.
        Txt_time.text = string.Format("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}",
            tmpDatetimeBegin.Year, tmpDatetimeBegin.Month, tmpDatetimeBegin.Day,
            tmpDatetimeEnd.Year, tmpDatetimeEnd.Month, tmpDatetimeEnd.Day);

        // Progress is the server count divided by the per-step amount from base data, shown
        // against the limit; conNum 300 with ConNum 100 and Limit 5 gives 3/5.
        Txt_task1.text = (Proxy.lanternFestivalProxy.list[25001].conNum / BaseData.EventTaskBaseMap[25001].ConNum) + "/" + BaseData.EventTaskBaseMap[25001].Limit;
        Txt_task2.text = (Proxy.lanternFestivalProxy.list[25002].conNum / BaseData.EventTaskBaseMap[25002].ConNum) + "/" + BaseData.EventTaskBaseMap[25002].Limit;
        updateTask3();

        // With -1 here, onBtnShowList's first lap starts at cell 0 if no loop has run.
        startScrollIndex = -1;
        lastStopIndex = 0;
        bgShow.transform.position = new Vector3(turnItemPos[0].x, turnItemPos[0].y, 0);

        updateScoreNum();
        updateDrawNum();

        Txt_end.SetActive(false);
        Txt_start.SetActive(true);

        for (var i = 0; i < 14; i++) {
            turnItemRewardFrontArr[i].gameObject.SetActive(true);
            turnItemRewardBackArr[i].gameObject.SetActive(false);
        }
        LanternFestivalHornPanel.show(FEATURE_TIME_KEY.LANTERN_FESTIVAL);
        updateHeroExchangeStatus();
    }

    /// <summary>
    /// Shuffles the drop ids and rebinds each cell's reward item, showing ItemNumMin as the amount.
    /// Each id is inserted at a random index below the current count (Next(0) gives 0 for the
    /// first), so an id is never appended after the existing ones.
    /// </summary>
    void updateTurnItemRewardItem() {
        var tmpRandom = new System.Random();
        var tmpList = new List<int>();
        foreach (var i in turnItemDropIdArr) {
            tmpList.Insert(tmpRandom.Next(tmpList.Count), i);
        }
        turnItemDropIdArr = tmpList;

        for (var i = 0; i < 14; i++) {
            turnItemRewardItemArr[i].updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType,
                BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));
        }
    }
    /// <summary>
    /// Shows the held amount of item 113, the item the exchange buttons check and spend.
    /// </summary>
    public void updateScoreNum() {
        Txt_scoreNum.text = "拥有:" + Model.userVo.getItemValue(ITEM_TYPE.ITEM, 113);
    }
    /// <summary>
    /// Maps the exchange items to base skin ids again, then for each of the four slots shows either
    /// the owned label or the exchange button, never both.
    /// </summary>
    public void updateHeroExchangeStatus() {
        List<int> tmpBaseSkinIdArr = new List<int>();
        for (int i = 0; i < exchangeItemArr.Count; i++) {
            int tmpBaseSkinId = exchangeItemArr[i].ItemId;
            if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO) {
                tmpBaseSkinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
            }
            tmpBaseSkinIdArr.Add(tmpBaseSkinId);
        }
        for (int i = 0; i < 4; i++) {
            Btn_exchangeHeroArr[i].gameObject.SetActive(false);
            Txt_hadOwnArr[i].gameObject.SetActive(false);
            if (Model.userVo.isSkinBuy(tmpBaseSkinIdArr[i])) {
                Txt_hadOwnArr[i].gameObject.SetActive(true);
                Txt_hadOwnArr[i].text = "已拥有";
            }
            else {
                Btn_exchangeHeroArr[i].gameObject.SetActive(true);
            }
        }
    }
    public void updateDrawNum() {
        Txt_drawNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 111) + "次";
    }
    /// <summary>
    /// Shows held item 112 against the amount task 25003 needs, and enables the claim button only
    /// when the held amount is at least that much, swapping its normal and disabled captions to
    /// match.
    /// </summary>
    public void updateTask3() {
        Txt_task3.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 112) + "/" + BaseData.EventTaskBaseMap[25003].MonNum;
        var tmpTxt_normal = Utils.FindChild(Btn_getDrawNum.transform, "Txt_normal").gameObject;
        var tmpTxt_disable = Utils.FindChild(Btn_getDrawNum.transform, "Txt_disable").gameObject;
        tmpTxt_normal.SetActive(false);
        tmpTxt_disable.SetActive(false);
        if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 112) >= BaseData.EventTaskBaseMap[25003].MonNum) {
            Btn_getDrawNum.isEnabled = true;
            tmpTxt_normal.SetActive(true);
        }
        else {
            Btn_getDrawNum.isEnabled = false;
            tmpTxt_disable.SetActive(true);
        }
    }
    /// <summary>
    /// Endless highlight loop at one cell every 0.05 s. It first finishes the lap from
    /// lastStopIndex, then cycles 0 to 13 until stopped, recording each cell reached in
    /// startScrollIndex.
    /// </summary>
    IEnumerator onBtnShowRepeat() {
        var tmpStartIndex = lastStopIndex;
        for (var i = tmpStartIndex; i < 14; i++) {
            bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0f);
            startScrollIndex = i;
            yield return new WaitForSeconds(0.05f);
        }
        while (true) {
            for (var i = 0; i < 14; i++) {
                bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0f);
                startScrollIndex = i;
                yield return new WaitForSeconds(0.05f);
            }
        }
    }
    /// <summary>
    /// Lands the highlight on stopIndex (0 to 13). It finishes the current lap from
    /// startScrollIndex + 1, runs one full lap, runs 0 to tmpSlowIndex at 0.05 s, then takes
    /// tmpSlowNum slowing steps. With stopIndex 3 and tmpSlowNum 10, tmpSlowIndex is 3 - 10 + 14 =
    /// 7, so the slow steps visit 8 to 13 and 0 to 3 and stop on 3.
    /// </summary>
    public IEnumerator onBtnShowList(int stopIndex) {
        lastStopIndex = stopIndex;
        bgShow.SetActive(true);
        var tmpTime = 0.05f;
        // Random.Range with ints excludes the upper bound, giving 9, 10 or 11 slowing steps.
        var tmpSlowNum = Random.Range(9, 12);
        var tmpSlowIndex = stopIndex - tmpSlowNum;
        if (tmpSlowIndex < 0) {
            tmpSlowIndex += 14;
        }
        for (int i = 0; i < 2; i++) {
            var j = 0;
            if (i == 0) {
                j = startScrollIndex + 1;
            }
            for (; j < 14; j++) {
                bgShow.gameObject.transform.position = new Vector3(turnItemPos[j].x, turnItemPos[j].y, 0f);
                yield return new WaitForSeconds(tmpTime);
            }
        }
        int indexNum = 0;
        for (indexNum = 0; indexNum <= tmpSlowIndex; indexNum++) {
            bgShow.gameObject.transform.position = new Vector3(turnItemPos[indexNum].x, turnItemPos[indexNum].y, 0f);
            yield return new WaitForSeconds(tmpTime);
        }
        // Each slow step waits longer. With 10 steps the base is 0.08 + 0.112 = 0.192, the first
        // wait is 0.304 and each wait adds 0.112 up to 1.2 s; the final step has no wait.
        tmpTime = 0.08f + 1.12f / tmpSlowNum;
        for (int j = 0; j < tmpSlowNum; j++) {
            if (indexNum >= 14) {
                indexNum = indexNum - 14;
            }
            bgShow.gameObject.transform.position = new Vector3(turnItemPos[indexNum].x, turnItemPos[indexNum].y, 0f);
            indexNum++;
            tmpTime = tmpTime + 1.12f / tmpSlowNum;
            if (j != tmpSlowNum - 1) {
                yield return new WaitForSeconds(tmpTime);
            }
        }
        // Back to the start state, so the next click flips and reshuffles the wheel.
        Txt_start.SetActive(true);
        Txt_end.SetActive(false);
        Btn_draw.isEnabled = true;
        updateScoreNum();

        // Short pause on the stopped cell before the reward tip opens.
        yield return new WaitForSeconds(0.1f);
        Proxy.rewardTipProxy.show();
    }
}
