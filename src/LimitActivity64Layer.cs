/*
 * Drives a board-game draw screen: a ring of reward cells built from drop entries of type 42, a
 * piece carrying a hero model, and a six-marker spinner that decides how far the piece travels. A
 * single draw runs in order: the draw button marks the six cells ahead of the piece and sends the
 * request. The proxy then stores the old and new positions and calls PlayCellOverTurn, and the
 * markers cycle until the button is pressed again. onBtnShowList slows the spinner so it stops on
 * the marker for the rolled distance, and tryMoveChess walks the piece one cell per tween until it
 * reaches the target, which restores the buttons. Positions and the roll count live in
 * Proxy.limitActivity64Proxy and are shared with this layer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LimitActivity64Layer : LimitActivityBaseLayer
{
    /// <summary>
    /// Tween on the piece; its onFinished is wired to onChessMoveFinished, so every finished
    /// one-cell move triggers the next one.
    /// </summary>
    private TweenPosition chess;

    private HeroModelItem heroModelItem;
    /// <summary>
    /// Cell index the piece is on during a walk; tryMoveChess advances it with wrap-around modulo
    /// the cell count.
    /// </summary>
    private int currentId;
    /// <summary>
    /// Cell index the walk stops at; onBtnShowList sets it from the proxy's new position.
    /// </summary>
    private int targetId;
    private UIButton Btn_draw, Btn_drawTen, Btn_drawNeedProp, Btn_detail;

    /// <summary>
    /// Board cells: index i is bound to child LimitActivity64Chess(i+1) and to _dropIdArr[i], and
    /// every cell index used here (currentId, SpecalValue) indexes this list.
    /// </summary>
    private List<ChessboardDiceBoardItem> _limitActivity64ChessArr = new List<ChessboardDiceBoardItem>();
    /// <summary>
    /// Ids of type-42 drops in the dictionary's enumeration order; its Count is the board size used
    /// for wrapping.
    /// </summary>
    private List<int> _dropIdArr = new List<int>();
    private UISprite Txt_start, Txt_end;
    /// <summary>
    /// Step marker of every cell, all hidden at start.
    /// </summary>
    private List<GameObject> _allImgStepArr = new List<GameObject>();
    /// <summary>
    /// The six markers in play, chosen by setImgStepArr as the cells after the piece; the spinner
    /// coroutines index it 0..5 and need it filled first.
    /// </summary>
    private List<GameObject> _imgStepArr = new List<GameObject>();
    /// <summary>
    /// Marker index last lit by onBtnShowRepeat; onBtnShowList continues the spin from the next
    /// marker so the stop looks continuous.
    /// </summary>
    private int startScrollIndex;
    private UILabel Txt_drawNeedPropNum;

    private UILabel Txt_exchangeNeedNum;
    private GameObject Img_openExchangeRed;
    private SkillDetailItem _skillDetailItem;
    /// <summary>
    /// Gates handlerHideEvent; it is false from PlayCellOverTurn until the piece lands.
    /// </summary>
    protected bool bCanCloseWhenDraw = true;

    protected override void initSelf()
    {
        // Collects one cell per type-42 drop; the scene must hold a numbered chess child for each
        // one.
        foreach (var item in BaseData.DropBaseMap)
        {
            if (item.Value.Type == 42)
            {
                _dropIdArr.Add(item.Value.Id);
            }
        }

        for (int i = 0; i < _dropIdArr.Count; i++)
        {
            _limitActivity64ChessArr.Add(
                Utils.FindChildByType<GameObject>(transform, "LimitActivity64Chess" + (i + 1)).AddComponent<ChessboardDiceBoardItem>());
            _allImgStepArr.Add(Utils.FindChildByType<GameObject>(_limitActivity64ChessArr[i].transform, "Img_step"));
            _allImgStepArr[i].SetActive(false);
            _limitActivity64ChessArr[i].updateData(new ChessboardDiceBoardItemVo(_dropIdArr[i], true, 0, true));
            UISprite Img_bg = Utils.FindChildByType<UISprite>(_limitActivity64ChessArr[i].transform, "Img_bg");
            // Background choice: the four listed drop ids take Img_cellBg1, otherwise an ItemId of
            // 151 takes Img_cellBg2, and all other cells keep Img_cellBg3.
            string imgBg = "Img_cellBg3";
            if (BaseData.DropBaseMap[_dropIdArr[i]].Id == 430 || BaseData.DropBaseMap[_dropIdArr[i]].Id == 436 || BaseData.DropBaseMap[_dropIdArr[i]].Id == 442 ||
                BaseData.DropBaseMap[_dropIdArr[i]].Id == 448)
            {
                imgBg = "Img_cellBg1";
            }
            else if (BaseData.DropBaseMap[_dropIdArr[i]].ItemId == 151)
            {
                imgBg = "Img_cellBg2";
            }

            Img_bg.spriteName = imgBg;
        }

        chess = Utils.FindChildByType<TweenPosition>(transform, "chess");
        heroModelItem = Utils.FindChild(chess.transform, "heroModelItem").gameObject.AddComponent<HeroModelItem>();
        // Chains moves: each finished tween calls tryMoveChess, which either starts the next step
        // or ends the walk.
        EventDelegate.Add(chess.onFinished, onChessMoveFinished);
        Btn_draw = Utils.FindChildByType<UIButton>(transform, "Btn_draw");
        Txt_start = Utils.FindChildByType<UISprite>(Btn_draw.transform, "Txt_start");
        Txt_start.gameObject.SetActive(true);
        Txt_end = Utils.FindChildByType<UISprite>(Btn_draw.transform, "Txt_end");
        Txt_end.gameObject.SetActive(false);
        // Txt_start visibility holds the button's state: visible means start a draw, hidden means
        // stop the running spinner.
        UIEventListener.Get(Btn_draw.gameObject).onClick = delegate(GameObject go)
        {
            if (Txt_start.gameObject.activeInHierarchy)
            {
                // The cost is checked before any UI change, so a failed check leaves the buttons
                // as they were.
                if (!Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, DrawNeedItem.ItemNum, true))
                {
                    return;
                }
                Txt_start.gameObject.SetActive(false);
                Txt_end.gameObject.SetActive(true);
                Btn_draw.isEnabled = false;
                Btn_drawTen.isEnabled = false;
                Btn_drawNeedProp.isEnabled = false;
                // Markers must be picked before the request, while SpecalValue still holds the
                // pre-draw position.
                setImgStepArr();
                new EventDrawRqst(FeatureTimeKey, false).send();
            }
            else
            {
                // Stop press: kills the repeating spinner and hands over the roll; DiceCount - 1
                // is the marker index because marker 0 is one cell ahead, so a roll of 3 stops on
                // marker 2.
                Btn_draw.isEnabled = false;
                Btn_drawTen.isEnabled = false;
                StopAllCoroutines();
                StartCoroutine(onBtnShowList(Proxy.limitActivity64Proxy.DiceCount - 1, Proxy.limitActivity64Proxy.LastSpecialValue, Proxy.limitActivity64Proxy.SpecalValue));
            }
        };
        Btn_drawTen = Utils.FindChildByType<UIButton>(transform, "Btn_drawTen");
        UIEventListener.Get(Btn_drawTen.gameObject).onClick = delegate(GameObject go)
        {
            // Ten draws cost ten times the single cost; the piece is then snapped by the proxy's
            // response instead of walked.
            if (!Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, 10 * DrawNeedItem.ItemNum, true))
            {
                return;
            }
            // Re-shows the reward icon on the current cell, which the previous landing effect hid.
            showRewardCell(currentId);
            new EventDrawRqst(FeatureTimeKey, true).send();
        };
        Btn_drawNeedProp = Utils.FindChildByType<UIButton>(transform, "Btn_drawNeedProp");
        UIEventListener.Get(Btn_drawNeedProp.gameObject).onClick = delegate(GameObject go)
        {
            Proxy.exchangeTipProxy.show(DrawNeedItem.ItemId);
        };
        Txt_drawNeedPropNum = Utils.FindChildByType<UILabel>(Btn_drawNeedProp.transform, "Txt_drawNeedPropNum");
        _skillDetailItem = Utils.FindChildByType<GameObject>(transform, "skillDetailItem").AddComponent<SkillDetailItem>();
        _skillDetailItem.gameObject.SetActive(false);
        UISprite skill1Sprite = Utils.FindChildByType<UISprite>(transform, "Img_skill1");
        UIEventListener.Get(skill1Sprite.gameObject).onHover = delegate(GameObject go, bool state)
        {
            if (state)
            {
                showSkillDetailItem(163, -38.9f);
            }
            else
            {
                hideSkillDetailItem();
            }
        };
        UISprite skill2Sprite = Utils.FindChildByType<UISprite>(transform, "Img_skill2");
        UIEventListener.Get(skill2Sprite.gameObject).onHover = delegate(GameObject go, bool state)
        {
            if (state)
            {
                showSkillDetailItem(164, 41.6f);
            }
            else
            {
                hideSkillDetailItem();
            }
        };
        Btn_detail = Utils.FindChildByType<UIButton>(transform, "Btn_detail");
        UIEventListener.Get(Btn_detail.gameObject).onClick = delegate(GameObject go)
        {
            // Tries to close first; while a draw is running the close is refused, but the hero
            // info still opens.
            handlerHideEvent(null);
            Proxy.heroInfoProxy.show(236);
        };
        Txt_exchangeNeedNum = Utils.FindChildByType<UILabel>(Btn_openExchangePanel.transform, "Txt_exchangeNeedNum");
        Img_openExchangeRed = Utils.FindChildByType<GameObject>(Btn_openExchangePanel.transform, "Img_openExchangeRed");
    }

    public override void show()
    {
        base.show();
        init(42, 42003);
        updateDrawNeedPropNum();
        updateExchangeNeedNum();
        var heroModelItemVo = new HeroModelItemVo(236, 31);
        // The model loads through a callback, and the piece is placed only after the model is
        // ready, because updateChessPos also sets the model's facing.
        heroModelItem.show(heroModelItemVo, delegate
        {
            heroModelItem.getGeneralidle();
            updateChessPos();
        });
    }

    void onChessMoveFinished()
    {
        tryMoveChess();
    }

    void tryMoveChess()
    {
        // Arrival: re-enables the buttons and closing, plays the reward effect and clears the step
        // markers.
        if (currentId == targetId)
        {
            heroModelItem.getGeneralidle();
            Txt_start.gameObject.SetActive(true);
            Txt_end.gameObject.SetActive(false);
            Btn_draw.isEnabled = true;
            Btn_drawTen.isEnabled = true;
            Btn_drawNeedProp.isEnabled = true;
            bCanCloseWhenDraw = true;
            playRewardCellEffect(currentId);
            for (int i = 0; i < _imgStepArr.Count; i++)
            {
                _imgStepArr[i].SetActive(false);
            }
            updateExchangeNeedNum();
            return;
        }
        // Next cell, wrapping to 0 after the last one.
        currentId = (currentId + 1) % _dropIdArr.Count;
        chess.from = chess.transform.localPosition;
        // Target cell's world position is converted into the piece's parent space so it matches
        // the tween's local-position start value.
        chess.to = chess.transform.parent.InverseTransformPoint(_limitActivity64ChessArr[currentId].transform.position);
        chess.ResetToBeginning();
        chess.PlayForward();
        Vector3 HeroModelScale = heroModelItem.transform.localScale;
        // Facing follows the horizontal direction: moving right keeps a positive x scale and
        // moving left flips it; for purely vertical moves the cell index decides, as in
        // updateChessPos (index 9 or below faces positive).
        if (chess.to.x == chess.from.x)
        {
            if (currentId <= 9)
            {
                HeroModelScale.x = Mathf.Abs(HeroModelScale.x);
            }
            else
            {
                HeroModelScale.x = -Mathf.Abs(HeroModelScale.x);
            }
        }
        else if (chess.to.x > chess.from.x)
        {
            HeroModelScale.x = Mathf.Abs(HeroModelScale.x);
        }
        else
        {
            HeroModelScale.x = -Mathf.Abs(HeroModelScale.x);
        }
        heroModelItem.transform.localScale = HeroModelScale;
    }

    /// <summary>
    /// Landing effect: floats the cell's reward icon 120 units up, and after 0.5 s puts it back,
    /// hides it and opens the reward tip that the proxy filled from the draw response.
    /// </summary>
    void playRewardCellEffect(int id)
    {
        ChessboardDiceBoardItem item = _limitActivity64ChessArr[id];
        if (item && item.rewardItem)
        {
            Vector3 localPos = item.rewardItem.transform.localPosition;
            TweenPosition tweenPos = item.rewardItem.gameObject.GetComponent<TweenPosition>();
            if (tweenPos)
            {
                tweenPos.from = localPos;
                tweenPos.to = new Vector3(localPos.x, localPos.y + 120, localPos.z);
                tweenPos.ResetToBeginning();
                tweenPos.PlayForward();
            }
            StartCoroutine(Utils.callFuncAfterDelayTime(0.5f, () =>
            {
                item.rewardItem.transform.localPosition = localPos;
                item.rewardItem.gameObject.SetActive(false);
                Proxy.rewardTipProxy.show();
            }));
        }
    }

    /// <summary>
    /// Prepares the reward icon for the landing effect: visible, tween stopped and back at its
    /// local origin.
    /// </summary>
    void showRewardCell(int id)
    {
        ChessboardDiceBoardItem item = _limitActivity64ChessArr[id];
        if (item && item.rewardItem)
        {
            item.rewardItem.gameObject.SetActive(true);
            TweenPosition tweenPos = item.rewardItem.gameObject.GetComponent<TweenPosition>();
            tweenPos.enabled = false;
            item.rewardItem.transform.localPosition = Vector3.zero;
        }
    }
    
    /// <summary>
    /// Called by the proxy after a single-draw response; it re-enables only Btn_draw, so that
    /// button acts as the stop button while the markers cycle.
    /// </summary>
    public virtual void PlayCellOverTurn()
    {
        // Closing is blocked until the piece arrives on its cell (tryMoveChess sets the flag back).
        bCanCloseWhenDraw = false;
        Btn_draw.isEnabled = true;
        StartCoroutine(onBtnShowRepeat());
    }

    /// <summary>
    /// Endless spin: lights markers 0..5 one by one every 0.15 s, clears them all when it comes
    /// back to marker 0, and records the lit index in startScrollIndex; it ends only through
    /// StopAllCoroutines.
    /// </summary>
    IEnumerator onBtnShowRepeat()
    {
        while (true)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i == 0)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        _imgStepArr[j].SetActive(false);
                    }
                }
                _imgStepArr[i].SetActive(true);
                startScrollIndex = i;
                yield return new WaitForSeconds(0.15f);
            }
        }
    }

    /// <summary>
    /// Decelerating stop: it finishes the lap from startScrollIndex+1, runs at 0.09 s per marker up
    /// to slowIndex, then takes slowNum slow steps that land exactly on stopIndex. The currentId
    /// and targetId parameters shadow the fields and are copied into them at the end.
    /// </summary>
    public IEnumerator onBtnShowList(int stopIndex, int currentId, int targetId)
    {
        int cellCnt = 6; // 大圈cell数量为6
        float time = 0.09f;
        // Random.Range with ints excludes the upper bound, so slowNum is 4 or 5.
        int slowNum = UnityEngine.Random.Range(cellCnt / 2 + 1, cellCnt);
        // Trace: stopIndex 2 with slowNum 4 gives -2, wrapped to 4; the fast phase ends on marker
        // 4 and the slow steps light 5, 0, 1 and 2.
        int slowIndex = stopIndex - slowNum;
        while (slowIndex < 0)
        {
            slowIndex += cellCnt;
        }
        int i = 0;
        // When the slow start lies behind the current marker, the rest of the lap runs first and
        // the fast loop restarts from 0; otherwise the fast loop continues from the marker after
        // startScrollIndex.
        if (slowIndex < startScrollIndex)
        {
            for (int k = 0; k < 1; k++)
            {
                for (int index = k == 0 ? startScrollIndex + 1 : 0; index < cellCnt; index++)
                {
                    if (index == 0)
                    {
                        for (int j = 0; j < cellCnt; j++)
                        {
                            _imgStepArr[j].SetActive(false);
                        }
                    }
                    _imgStepArr[index].SetActive(true);
                    yield return new WaitForSeconds(time);
                }
            }
        }
        else
        {
            i = startScrollIndex + 1;
        }
        for (; i <= slowIndex; i++)
        {
            if (i == 0)
            {
                for (int j = 0; j < cellCnt; j++)
                {
                    _imgStepArr[j].SetActive(false);
                }
            }
            _imgStepArr[i].SetActive(true);
            yield return new WaitForSeconds(time);
        }
        //最后的减速缓慢步伐转动调节
        time = 0.08f + 1.12f / slowNum;
        for (int slowStep = 0; slowStep < slowNum; slowStep++)
        {
            // Wraps past marker 5 back to 0.
            if (i >= cellCnt)
            {
                i -= cellCnt;
            }
            if (i == 0)
            {
                for (int j = 0; j < 6; j++)
                {
                    _imgStepArr[j].SetActive(false);
                }
            }
            _imgStepArr[i].SetActive(true);
            i++;
            time += 1.12f / slowNum;
            if (slowStep + 1 != slowNum)
            {
                yield return new WaitForSeconds(time);
            }
        }
        yield return new WaitForSeconds(0.1f);
        showRewardCell(currentId);
        this.currentId = currentId;
        this.targetId = targetId;
        // Switches the model to its run animation and starts the walk; tryMoveChess goes straight
        // to the arrival branch if start and target are equal.
        heroModelItem.getRun();
        tryMoveChess();
    }

    /// <summary>
    /// Marker i is the cell i+1 steps after the current position, wrapped by board size; with 24
    /// cells and position 22, the markers are cells 23, 0, 1, 2, 3 and 4.
    /// </summary>
    void setImgStepArr()
    {
        _imgStepArr.Clear();
        for (int i = 0; i < 6; i++)
        {
            int shiningCellLbl = (Proxy.limitActivity64Proxy.SpecalValue + i + 1) % _dropIdArr.Count;
            _imgStepArr.Add(_allImgStepArr[shiningCellLbl]);
        }
    }

    public void updateDrawNeedPropNum()
    {
        if (Txt_drawNeedPropNum)
        {
            // Shows owned versus needed for one draw.
            Txt_drawNeedPropNum.text = string.Format("{0}/{1}", Model.userVo.getItemValue(DrawNeedItem), DrawNeedItem.ItemNum);
        }
    }
    
    public void updateChessPos()
    {
        // Snaps the piece without tweening; used when the view opens and after ten draws.
        chess.transform.position = _limitActivity64ChessArr[Proxy.limitActivity64Proxy.SpecalValue].transform.position;
        Vector3 HeroModelScale = heroModelItem.transform.localScale;
        if (Proxy.limitActivity64Proxy.SpecalValue <= 9)
        {
            HeroModelScale.x = Mathf.Abs(HeroModelScale.x);
        }
        else
        {
            HeroModelScale.x = -Mathf.Abs(HeroModelScale.x);
        }
        heroModelItem.transform.localScale = HeroModelScale;
    }
    
    protected override void handlerHideEvent(GameObject obj)
    {
        // Closing is refused while a draw is running; otherwise the proxy and the reward tip are
        // hidden together with the layer.
        if (bCanCloseWhenDraw)
        {
            Proxy.limitActivity64Proxy.hide();
            Proxy.rewardTipProxy.hide();
            base.handlerHideEvent(null);
        }
    }
    
    protected override void updateTime()
    {
        if (Txt_time)
        {
            var featureTime = Model.featureVo.getCommonFeatureTime(FeatureTimeKey);
            if (featureTime != null)
            {
                var begin = Proxy.timeProxy.getDateTime(featureTime.beginTime);
                var end = Proxy.timeProxy.getDateTime(featureTime.endTime);
                // Shows the feature window as zero-padded month.day~month.day.
                Txt_time.text = $"{begin.Month:00}.{begin.Day:00}~{end.Month:00}.{end.Day:00}";
            }
        }
    }

    public override void updateTask()
    {
        // Only the first two tasks from EventTaskFromId are shown; progress is conNum
        // integer-divided by the task's ConNum (250 with ConNum 100 shows 2) over its Limit, and
        // both ids must be present in the proxy's list.
        for (int i = 0; i < 2; i++)
        {
            Txt_taskArr[i].text = Proxy.limitActivity64Proxy.list[EventTaskFromId + i].conNum / BaseData.EventTaskBaseMap[EventTaskFromId + i].ConNum + "/" + BaseData.EventTaskBaseMap[EventTaskFromId + i].Limit;
        }
    }

    public void updateExchangeNeedNum()
    {
        // The count is split into two colour-tagged parts, owned and needed.
        Txt_exchangeNeedNum.text = string.Format("[EA2626FF]{0}[-][519F17FF]/{1}[-]", Model.userVo.getItemValue(ExchangeNeedItem), ExchangeNeedItem.ItemNum);
        Img_openExchangeRed.SetActive(false);
        UILabel lbl = Utils.FindChildByType<UILabel>(Btn_openExchangePanel.transform, "Label");
        lbl.text = "查看奖励";
        // Once enough is owned, the red dot appears and the label switches from the view text to
        // the exchange text.
        if (Model.userVo.getItemValue(ExchangeNeedItem) >= ExchangeNeedItem.ItemNum)
        {
            Img_openExchangeRed.SetActive(true);
            lbl.text = "兑换奖励";
        }
    }

    /// <summary>
    /// Called from the skill sprites' hover handlers; posX places the panel beside the hovered
    /// icon, at a fixed y of -79.
    /// </summary>
    public void showSkillDetailItem(int skillID, float posX)
    {
        _skillDetailItem.gameObject.SetActive(true);
        _skillDetailItem.updateData(new SkillDetailItemVo(skillID, new Vector3(posX, -79, 0), Vector3.zero));
    }

    public void hideSkillDetailItem()
    {
        _skillDetailItem.gameObject.SetActive(false);
    }
}
