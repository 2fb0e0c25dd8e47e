/*
 * Runs a turntable draw activity and a three-slot exchange for heroes or skins. show collects the
 * daily tasks (ShowType 1) from the proxy's task range, initialises the turntable and snaps a ship
 * marker to a spot along a track that matches how much exchange currency the user holds. initSelf
 * builds the exchange slots from the gift items of three consecutive exchange tasks, wires their
 * buttons to send take requests, and records each turntable cell's resting position in
 * turnItemPos. A draw runs as two coroutines: PlayCellOverTurn starts an endless highlight loop,
 * and onBtnShowList later slows the highlight to the stop index, then re-enables the buttons and
 * clears bDrawRunning. playItemAct raises or lowers one cell and swaps its background.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class LimitActivity65Layer : LimitActivityTurnTableLayer {

    private UILabel Txt_scoreNum;
    private TweenPosition Img_ship;
    /// <summary>
    /// Ship x captured in initSelf; UpdateShipPos treats it as the zero-progress position.
    /// </summary>
    private float _nShipPosX;
    /// <summary>
    /// Distance the ship moves between zero and full progress; set to 840 in initSelf.
    /// </summary>
    private float _nShipRunLen;

    private List<UIButton> Btn_exchangeHeroArr = new List<UIButton>();
    private List<UILabel> Txt_hadOwnArr = new List<UILabel>();
    /// <summary>
    /// Flat copy of every gift item of the three exchange tasks, in task order; exchange slot i
    /// reads entry i.
    /// </summary>
    private List<CommonItem> exchangeItemArr = new List<CommonItem>();
    /// <summary>
    /// Task ids whose ShowType is 1; entry i feeds Txt_taskArr[i] and Txt_taskDescArr[i].
    /// </summary>
    private List<int> _everydayTaskIdArr = new List<int>();
    /// <summary>
    /// One tween and one background per turntable cell, indexed like turnItemPos and
    /// turnItemDropIdArr.
    /// </summary>
    private List<TweenPosition> _turnItemTweenPosArr = new List<TweenPosition>();
    private List<UISprite> _turnItemBgArr = new List<UISprite>();

    public override void show()
    {
        // The range is inclusive at both ends, and every id in it must be a key of
        // EventTaskBaseMap.
        for (int i = Proxy.limitActivity65Proxy.EventTaskFromId; i <= Proxy.limitActivity65Proxy.EventTaskToId; i++)
        {
            if (BaseData.EventTaskBaseMap[i].ShowType == 1)
            {
                _everydayTaskIdArr.Add(BaseData.EventTaskBaseMap[i].Id);
            }
        }
        init(Proxy.limitActivity65Proxy.EventTypeId);

        base.show();
        // bFirst true places the ship at once without tweening.
        UpdateShipPos(true, false);
    }

    protected override void initSelf() {
        base.initSelf();
        Txt_scoreNum = Utils.FindChildByType<UILabel>(this.transform, "Txt_scoreNum");

        // Reads the three tasks ExchangeTaskFromId to ExchangeTaskFromId+2; int.Parse throws if a
        // GiftId is not an integer string.
        for (int i = Proxy.limitActivity65Proxy.ExchangeTaskFromId; i < Proxy.limitActivity65Proxy.ExchangeTaskFromId + 3; i++)
        {
            List<CommonItem> items = LimitActivityUtils.getGiftItemByGiftId(int.Parse(BaseData.EventTaskBaseMap[i].GiftId));
            for(int j = 0; j < items.Count; j++)
            {
                CommonItem temp = new CommonItem();
                temp.ItemType = items[j].ItemType;
                temp.ItemId = items[j].ItemId;
                temp.ItemNum = items[j].ItemNum;
                exchangeItemArr.Add(temp);
            }
        }

        for (int i = 0; i < 3 ; i++)
        {
            // A for-loop variable is shared by all iterations, so the click closure needs this
            // per-iteration copy; capturing i would give 3 in every handler.
            int fi = i;
            UISprite Img_exchangeHero = Utils.FindChildByType<UISprite>(this.transform, "Img_exchangeHero" + (i + 1));
            UISprite markImg = Utils.FindChildByType<UISprite>(Img_exchangeHero.transform, "Img_exchangeTip");
            // Non-hero items are used directly as skin ids; hero items are mapped to their base
            // skin first.
            int skinId = exchangeItemArr[i].ItemId;
            if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
                markImg.spriteName = "hero";
            }
            else
            {
                SkinIdBaseVo skinBase = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
                // A skin of Type 8 gets the limited-skin mark; a missing entry or any other type
                // gets the plain skin mark.
                if (skinBase != null && skinBase.Type == 8)
                {
                    markImg.spriteName = "Img_limitSkin";
                }
                else
                {
                    markImg.spriteName = "skin";
                }
            }
            Img_exchangeHero.spriteName = Proxy.heroProxy.getSkinShowIcon(skinId);
            SkinIdBaseVo skinVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
            UISprite quality = Utils.FindChildByType<UISprite>(Img_exchangeHero.transform, "quality");
            // The quality sprite is heroQuality_N: N is 10 for skin 141, the skin's Quality when
            // it is in the table (Quality 5 gives heroQuality_5), and 0 when it is not.
            quality.spriteName = string.Format("heroQuality_{0}", skinVo != null ? (skinId == 141 ? 10 : skinVo.Quality) : 0);

            Txt_hadOwnArr.Add(Utils.FindChildByType<UILabel>(Img_exchangeHero.transform, "Txt_hadOwn"));

            UIButton Btn_exchangeHero = Utils.FindChildByType<UIButton>(Img_exchangeHero.transform, "Btn_exchangeHero");
            Btn_exchangeHeroArr.Add(Btn_exchangeHero);
            UILabel Txt_exchangeNeedNum = Utils.FindChildByType<UILabel>(Btn_exchangeHero.transform, "Txt_exchangeNeedNum");
            Txt_exchangeNeedNum.text = BaseData.EventTaskBaseMap[Proxy.limitActivity65Proxy.ExchangeTaskFromId + i].MonNum + "兑换";
            // A click is ignored while a draw animation runs or when the user cannot pay MonNum of
            // the task's MonType/MonId; otherwise it requests task ExchangeTaskFromId+fi under
            // FeatureTimeKey.
            UIEventListener.Get(Btn_exchangeHero.gameObject).onClick = delegate (GameObject go)
            {
                if (bDrawRunning)
                {
                    return;
                }
                if (!Proxy.userProxy.costItemEnough(BaseData.EventTaskBaseMap[Proxy.limitActivity65Proxy.ExchangeTaskFromId + fi].MonType, BaseData.EventTaskBaseMap[Proxy.limitActivity65Proxy.ExchangeTaskFromId + fi].MonId, BaseData.EventTaskBaseMap[Proxy.limitActivity65Proxy.ExchangeTaskFromId + fi].MonNum))
                {
                    return;
                }
                new EventTaskTakeRqst(FeatureTimeKey, Proxy.limitActivity65Proxy.ExchangeTaskFromId + fi).send();
            };
        }
        updateHeroExchangeStatus();
        updateScoreNum();

        // turnItemPos is rebuilt from each cell's current local position, so it holds the resting
        // spots that playItemAct and onBtnShowRepeat return cells to.
        turnItemPos.Clear();
        for (int i = 0; i < nDrawCellCnt; i++)
        {
            _turnItemTweenPosArr.Add(Utils.FindChildByType<TweenPosition>(this.transform, "turnItem" + (i + 1)));
            // Tweens start disabled so no cell moves until playItemAct enables it.
            _turnItemTweenPosArr[i].enabled = false;
            turnItemPos.Add(_turnItemTweenPosArr[i].transform.localPosition);
            _turnItemBgArr.Add(Utils.FindChildByType<UISprite>(_turnItemTweenPosArr[i].transform, "bg"));
        }
        Img_ship = Utils.FindChildByType<TweenPosition>(this.transform, "Img_ship");
        Img_ship.enabled = false;
        _nShipPosX = this.Img_ship.transform.localPosition.x;
        _nShipRunLen = 840;
    }

    public void updateScoreNum() {
        // Shows the user's current count of ExchangeNeedItem, the same count that drives the ship.
        Txt_scoreNum.text = string.Format("已拥有:{0}", Model.userVo.getItemValue(Proxy.limitActivity65Proxy.ExchangeNeedItem));
    }

    /// <summary>
    /// Resolves skin ids the same way initSelf does, so both methods agree on which skin a slot
    /// stands for.
    /// </summary>
    public void updateHeroExchangeStatus() {
        List<int> fakeSkins = new List<int>();
        for (int i = 0; i < exchangeItemArr.Count; i++)
        {
            int skinId = exchangeItemArr[i].ItemId;
            if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
            }
            fakeSkins.Add(skinId);
        }
        for (int i = 0; i < 3; i++)
        {
            // Both widgets are hidden first, so each slot ends with exactly one visible: the owned
            // label or the exchange button.
            Btn_exchangeHeroArr[i].gameObject.SetActive(false);
            Txt_hadOwnArr[i].gameObject.SetActive(false);
            if (Model.userVo.isSkinBuy(fakeSkins[i]))
            {
                Txt_hadOwnArr[i].gameObject.SetActive(true);
                Txt_hadOwnArr[i].text = "已拥有";
            }
            else
            {
                Btn_exchangeHeroArr[i].gameObject.SetActive(true);
            }
        }
    }

    protected override void updateTaskDesc() {
        for (int i = 0; i < _everydayTaskIdArr.Count; i++)
        {
            // Requires Txt_taskDescArr to hold at least as many labels as there are daily tasks.
            Txt_taskDescArr[i].text = BaseData.EventTaskBaseMap[_everydayTaskIdArr[i]].dsc;
        }
    }

    public override void updateTask() {
        for (int i = 0; i < _everydayTaskIdArr.Count; i++)
        {
            // Shows conNum divided by the task's ConNum over Limit; conNum 6 with ConNum 3 and
            // Limit 5 shows "2/5".
            Txt_taskArr[i].text = (Proxy.limitActivity65Proxy.list[_everydayTaskIdArr[i]].conNum / BaseData.EventTaskBaseMap[_everydayTaskIdArr[i]].ConNum) + "/" + BaseData.EventTaskBaseMap[_everydayTaskIdArr[i]].Limit;
        }
    }

    public override void updateDrawNeedPropNum() {
        // The Unity object bool check skips the update when the label is absent or destroyed.
        if (Txt_drawNeedPropNum)
        {
            Txt_drawNeedPropNum.text = string.Format("{0}/{1}", Model.userVo.getItemValue(DrawNeedItem), DrawNeedItem.ItemNum);
        }
    }

    /// <summary>
    /// Locks the exchange buttons for the whole draw; callAfterDraw unlocks them at the end of
    /// onBtnShowList.
    /// </summary>
    protected override void callBeforeDraw() {
        for (int i = 0; i < Btn_exchangeHeroArr.Count; i++)
        {
            Btn_exchangeHeroArr[i].isEnabled = false;
        }
    }

    protected override void callAfterDraw() {
        for (int i = 0; i < Btn_exchangeHeroArr.Count; i++)
        {
            Btn_exchangeHeroArr[i].isEnabled = true;
        }
    }

    protected override void updateTurnItemRewardItem(bool bFirstEnter = false, int drawId = 0)
    {
        // The base refresh runs first, then each cell's background follows its drop's IsSpecial
        // flag, the same rule playItemAct uses when lowering a cell.
        base.updateTurnItemRewardItem(bFirstEnter, drawId);
        for (int i = 0; i < nDrawCellCnt; i++)
        {
            _turnItemBgArr[i].spriteName = BaseData.DropBaseMap[turnItemDropIdArr[i]].IsSpecial == 1 ? "Img_cellBgBigAward" : "Img_cellBgNormal";
        }
    }

    protected override void handlerHideEvent(GameObject obj) {
        // Closing is refused from PlayCellOverTurn until onBtnShowList begins, because those two
        // set and restore this flag.
        if (bCanCloseWhenDraw)
        {
            Proxy.limitActivity65Proxy.hide();
            Proxy.rewardTipProxy.hide();
            base.handlerHideEvent(null);
        }
    }

    /// <summary>
    /// Snaps every cell back to rest, then loops with no exit, raising each cell for 0.23 s in turn
    /// until the coroutine is stopped.
    /// </summary>
    public override IEnumerator onBtnShowRepeat() {
        float time = 0.23f;
        for (int i = 0; i < nDrawCellCnt; i++)
        {
            _turnItemTweenPosArr[i].transform.localPosition = turnItemPos[i];
        }
        while (true)
        {
            for (int i = 0; i < nDrawCellCnt; i++)
            {
                playItemAct(i, time, true);
                // Records the raised cell so onBtnShowList can continue the sweep from it.
                startScrollIndex = i;
                yield return new WaitForSeconds(time);
                playItemAct(i, time, false);
            }
        }
    }

    public override IEnumerator onBtnShowList(int stopIndex) {
        bCanCloseWhenDraw = true;
        lastStopIndex = stopIndex;
        float time = 0.23f;
        // Random.Range with ints excludes the maximum, so slowNum is between half the cell count
        // and one less than the count; with 8 cells it is 4 to 7.
        int slowNum = Random.Range(nDrawCellCnt / 2, nDrawCellCnt);
        int slowIndex = stopIndex - slowNum;
        // Wraps slowIndex into the cell range: with 8 cells, stopIndex 2 and slowNum 5, -3 becomes
        // 5.
        while(slowIndex < 0)
        {
            slowIndex += nDrawCellCnt;
        }
        // 首先，肯定是跑到slow的位置上
        playItemAct(startScrollIndex, time, false);
        int i = 0;
        if (slowIndex < startScrollIndex)
        {
            // 如果slow位置，小于当前正在执行的位置，表示slow的位置，经过了一圈多
            for (int j = 0; j < 1; j++)
            {
                // Finishes the current lap from the cell after startScrollIndex up to index
                // DropToId - DropFromId - 1; i stays 0 so the next loop starts a new lap.
                for (int g = j == 0 ? (startScrollIndex + 1) : 0; g < DropToId - DropFromId; g++)
                {
                    int pos = g;
                    playItemAct(pos, time, true);
                    yield return new WaitForSeconds(time);
                    playItemAct(pos, time, false);
                }
            }
        }
        else
        {
            i = startScrollIndex + 1;
        }
        // Full-speed steps up to and including slowIndex, leaving i at slowIndex + 1.
        while (i <= slowIndex)
        {
            int pos = i;
            playItemAct(pos, time, true);
            i++;
            yield return new WaitForSeconds(time);
            playItemAct(pos, time, false);
        }
        // Each of the slowNum slow steps adds 1.12/slowNum seconds. Example with 8 cells,
        // stopIndex 2, slowNum 5, startScrollIndex 3: fast cells 4 and 5, then slow cells 6, 7, 0,
        // 1, 2 with durations 0.454, 0.678 up to 1.126 s.
        float detalTime = 1.12f / slowNum;
        time += detalTime;
        for (int j = 0; j < slowNum; j++)
        {
            if (i >= nDrawCellCnt)
            {
                i -= nDrawCellCnt;
            }
            int pos = i;
            playItemAct(pos, time, true);
            i++;
            time += detalTime;
            // The last slow step is never lowered, so the cell at stopIndex stays raised as the
            // result.
            if (j != slowNum - 1)
            {
                yield return new WaitForSeconds(time);
                playItemAct(pos, time, false);
            }
        }
        // Waits for the last tween plus 0.1 s before unlocking the UI.
        yield return new WaitForSeconds(time + 0.1f);

        Txt_start.SetActive(true);
        Txt_end.SetActive(false);
        Btn_draw.isEnabled = true;
        Btn_drawTen.isEnabled = true;
        Btn_addDrawProp.isEnabled = true;
        callAfterDraw();

        Proxy.rewardTipProxy.show();
        // Cleared last, so exchange clicks stay ignored until the reward tip has been shown.
        bDrawRunning = false;
    }

    public override void PlayCellOverTurn(int drawId)
    {
        bDrawRunning = true;
        bCanCloseWhenDraw = false;
        // Stops any earlier loop or stop sequence before starting a new one, so two coroutines
        // never drive the same cells.
        StopAllCoroutines();
        Btn_draw.isEnabled = true;
        updateTurnItemRewardItem(false, drawId);
        StartCoroutine(onBtnShowRepeat());
    }

    protected override void updateTime() {
        if (Txt_time)
        {
            CommonFeatureTime cf = Model.featureVo.getCommonFeatureTime(FeatureTimeKey);
            if (cf != null)
            {
                System.DateTime beginTime = Proxy.timeProxy.getDateTime(cf.beginTime);
                System.DateTime endTime = Proxy.timeProxy.getDateTime(cf.endTime);
                // Shows only month and day of the begin and end times, with no year.
                Txt_time.text = string.Format("{0}/{1}~{2}/{3}", beginTime.Month, beginTime.Day, endTime.Month, endTime.Day);
            }
        }
    }

    /// <summary>
    /// The raise moves a cell from rest to 30 units up and marks it selected; the lower moves it
    /// back and restores the normal or big-award background. Both use absolute positions from
    /// turnItemPos, so a cell never drifts, but a raise always starts from rest.
    /// </summary>
    private void playItemAct(int pos, float time, bool toUp)
    {
        if (toUp)
        {
            _turnItemTweenPosArr[pos].enabled = true;
            _turnItemTweenPosArr[pos].from = turnItemPos[pos];
            _turnItemTweenPosArr[pos].to = new Vector2(turnItemPos[pos].x, turnItemPos[pos].y + 30);
            // ResetToBeginning before PlayForward restarts the tween even if it is already running
            // or has finished.
            _turnItemTweenPosArr[pos].ResetToBeginning();
            _turnItemTweenPosArr[pos].duration = time;
            _turnItemTweenPosArr[pos].PlayForward();
            _turnItemBgArr[pos].spriteName = "Img_cellBgSelect";
        }
        else
        {
            _turnItemTweenPosArr[pos].enabled = true;
            _turnItemTweenPosArr[pos].from = new Vector2(turnItemPos[pos].x, turnItemPos[pos].y + 30);
            _turnItemTweenPosArr[pos].to = turnItemPos[pos];
            _turnItemTweenPosArr[pos].ResetToBeginning();
            _turnItemTweenPosArr[pos].duration = time;
            _turnItemTweenPosArr[pos].PlayForward();
            if (BaseData.DropBaseMap[turnItemDropIdArr[pos]].IsSpecial == 1)
            {
                _turnItemBgArr[pos].spriteName = "Img_cellBgBigAward";
            }
            else
            {
                _turnItemBgArr[pos].spriteName = "Img_cellBgNormal";
            }
        }
    }

    public void UpdateShipPos(bool bFirst, bool bReset)
    {
        // Progress is owned/needed, capped at 1, times the run length; owning 30 of 60 puts the
        // ship 420 units right of the start. The float cast avoids integer division.
        float desPosX = _nShipPosX + Mathf.Min(1, (float)Model.userVo.getItemValue(Proxy.limitActivity65Proxy.ExchangeNeedItem) / Proxy.limitActivity65Proxy.ExchangeNeedItem.ItemNum) * _nShipRunLen;
        if (bFirst)
        {
            Img_ship.transform.localPosition = new Vector3(desPosX, Img_ship.transform.localPosition.y, Img_ship.transform.localPosition.z);
        }
        else
        {
            Img_ship.enabled = true;
            // bReset starts the tween from the zero-progress x; otherwise it starts from wherever
            // the ship is now, and it always runs for 0.5 s.
            Img_ship.from = bReset ? new Vector3(_nShipPosX, Img_ship.transform.localPosition.y, Img_ship.transform.localPosition.z) : Img_ship.transform.localPosition;
            Img_ship.to = new Vector3(desPosX, Img_ship.transform.localPosition.y, Img_ship.transform.localPosition.z);
            Img_ship.ResetToBeginning();
            Img_ship.duration = 0.5f;
            Img_ship.PlayForward();
        }
    }
}
