/*
 * Drives the wheel screen for the event whose data the proxy holds. initSelf caches the widgets of
 * each cell and builds three exchange slots from the three tasks starting at ExchangeTaskFromId. A
 * draw runs as follows: the first click on the draw button sends a draw request, and the proxy's
 * reply calls PlayCellOverTurn. That method reshuffles the cells, records the winning cell in
 * nOnceDrawPosIndex and starts onBtnShowRepeat spinning without end. The second click replaces it
 * with onBtnShowList, which slows onto that cell, re-enables the buttons and shows the reward
 * popup. bDrawRunning and bCanCloseWhenDraw block exchanges and closing during this sequence.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class LuckWheelV2View : LimitActivityTurnTableLayer
{							   
	protected TweenRotation bgShowTweenRotation;

    /// <summary>
    /// One rotation in degrees per cell, stepping by -30 and wrapping at 180; cells are indexed up
    /// to nDrawCellCnt - 1, so nDrawCellCnt must not exceed 12.
    /// </summary>
    protected List<float> rotateArr = new List<float>{0, -30, -60, -90, -120, -150, 180, 150, 120, 90, 60, 30};
    /// <summary>
    /// Filled in cell order by initSelf; a cell without the tween adds nothing here, so indices
    /// line up with the other lists only when every cell has one.
    /// </summary>
    protected List<TweenPosition> rewardItemTweenPosArr = new List<TweenPosition>();

    protected List<UILabel> rewardItemCntTxtArr = new List<UILabel>();
    protected List<UISprite> rewardItemSpecialImgArr = new List<UISprite>();
    protected List<UISprite> rewardItemBigAwardImgArr = new List<UISprite>();
    protected List<UILabel> rewardItemSpecialTxtArr = new List<UILabel>();

    private UILabel Txt_scoreNum;
    private List<UIButton> Btn_exchangeHeroArr = new List<UIButton>();
    private List<UILabel> Txt_hadOwnArr = new List<UILabel>();
    /// <summary>
    /// Gift items of the three exchange tasks, flattened; slot i reads item i, which matches task
    /// ExchangeTaskFromId + i only when each gift holds a single item.
    /// </summary>
    private List<CommonItem> exchangeItemArr = new List<CommonItem>();


    public LuckWheelV2View() : base() {}

	public override void show()
	{
		// Re-initialises the base layer for this event type on every show, before the base show
		// and the label refreshes.
		init (Proxy.luckWheelV2Proxy.EventTypeId, 0);

		base.show ();
        updateScoreNum();
        updateHeroExchangeStatus();
	}

    // 只调用一次的初始化
    protected override void initSelf()
    {
        // 初始化圆盘
        base.initSelf();

        bgShowTweenRotation = Utils.FindChildByType<TweenRotation>(transform, "bgShow");

        // Cells are looked up by the names turnItem1 to turnItemN; a missing cell is skipped,
        // leaving the per-cell lists shorter.
        for (int i = 0; i < nDrawCellCnt; ++i)
        {
            GameObject item = Utils.FindChildByType<GameObject>(transform, "turnItem" + (i+1));

            if (item == null) { continue; }

            TweenPosition pos1 = Utils.FindChildByType<TweenPosition>(item.transform, "baseRewardItem");
            if (pos1 != null) { pos1.enabled = false; rewardItemTweenPosArr.Add(pos1); }

            rewardItemCntTxtArr.Add(Utils.FindChildByType<UILabel>(item.transform, "labCount"));
            rewardItemSpecialImgArr.Add(Utils.FindChildByType<UISprite>(item.transform, "Img_SpecialAward"));
            rewardItemBigAwardImgArr.Add(Utils.FindChildByType<UISprite>(item.transform, "Img_bigAward"));
            rewardItemSpecialTxtArr.Add(Utils.FindChildByType<UILabel>(item.transform, "Txt_specialAward"));
        }

        Txt_scoreNum = Utils.FindChildByType<UILabel>(transform, "Txt_scoreNum");

        // The special task's ConNum3 is a comma-separated list of hero ids, each shown on a
        // 1-based Txt_task3FightWith sprite; ids without a sprite are skipped.
        string[] drows3heroList = BaseData.EventTaskBaseMap[Proxy.luckWheelV2Proxy.SpecialEventTaskId].ConNum3.Split(',');
        for (int i = 0; i < drows3heroList.Length; i++)
        {
            UISprite sprite = Utils.FindChildByType<UISprite>(transform, string.Format("Txt_task3FightWith{0}", i + 1));
            if (sprite)
            {
                sprite.spriteName = "hero_" + Model.userVo.getBaseSkinId(Utils.ConvertStrToInt(drows3heroList[i]));
            }
        }

        // 兑换皮肤
        for (int i = Proxy.luckWheelV2Proxy.ExchangeTaskFromId; i < Proxy.luckWheelV2Proxy.ExchangeTaskFromId + 3; i++)
        {
            List<CommonItem> itemList = LimitActivityUtils.getGiftItemByGiftId(int.Parse(BaseData.EventTaskBaseMap[i].GiftId));
            for (int j = 0; j < itemList.Count; j++)
            {
                CommonItem c = new CommonItem();
                c.ItemType = itemList[j].ItemType;
                c.ItemId = itemList[j].ItemId;
                c.ItemNum = itemList[j].ItemNum;
                exchangeItemArr.Add(c);
            }
        }

        // 兑换英雄
        for (int i = 0; i < 3; i++)
        {
            // Per-iteration copy so each button's click handler uses its own task offset rather
            // than the loop's final value of 3.
            int index = i;

            UISprite Img_exchange = Utils.FindChildByType<UISprite>(transform, "Img_exchange" + (i + 1));
            // Hero rewards are mapped to their base skin id so that the "hero_" sprite name works
            // for both heroes and skins.
            int skinId = exchangeItemArr[i].ItemId;

            UISprite Img_signSprite = Utils.FindChildByType<UISprite>(Img_exchange.transform, "Img_sign");
            if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
                Img_signSprite.spriteName = "hero";
            }
            else
            {
                Img_signSprite.spriteName = "skin";
            }
            Img_exchange.spriteName = "hero_" + skinId;

            Txt_hadOwnArr.Add(Utils.FindChildByType<UILabel>(Img_exchange.transform, "Txt_hadOwn"));

            UIButton Btn_exchangeHero = Utils.FindChildByType<UIButton>(Img_exchange.transform, "Btn_exchange");
            Btn_exchangeHeroArr.Add(Btn_exchangeHero);

            UILabel Txt_exchangeNeed = Utils.FindChildByType<UILabel>(Btn_exchangeHero.transform, "Txt_exchangeNeed");
            Txt_exchangeNeed.text = BaseData.EventTaskBaseMap[Proxy.luckWheelV2Proxy.ExchangeTaskFromId + i].MonNum.ToString();

            // 兑换按钮回调
            UIEventListener.Get(Btn_exchangeHero.gameObject).onClick = delegate(GameObject go)
            {
                // Clicks are ignored while the wheel spins, or when the task's cost (MonType,
                // MonId, MonNum) cannot be paid; the take reply is handled by the proxy's
                // onEventTaskTake.
                if (bDrawRunning) { return; }
                if (!Proxy.userProxy.costItemEnough(BaseData.EventTaskBaseMap[Proxy.luckWheelV2Proxy.ExchangeTaskFromId + index].MonType
                        , BaseData.EventTaskBaseMap[Proxy.luckWheelV2Proxy.ExchangeTaskFromId + index].MonId
                        , BaseData.EventTaskBaseMap[Proxy.luckWheelV2Proxy.ExchangeTaskFromId + index].MonNum, true
                )) { return; }
                new EventTaskTakeRqst(FeatureTimeKey, Proxy.luckWheelV2Proxy.ExchangeTaskFromId + index, 0).send();
            };
        }
    }

    // 放转出结果的那个格位
    public override void PlayCellOverTurn(int drawId)
    {
        // Both flags are set before the reshuffle, so closing and exchanging stay blocked for the
        // whole spin.
        bDrawRunning = true;
        bCanCloseWhenDraw = false;

        // Cancels delayed callbacks and spins left from earlier draws before new ones are
        // scheduled.
        StopAllCoroutines();
        updateTurnItemRewardItem(false, drawId);
        // 格子动画0.4秒后结束，之后再开始转动
        StartCoroutine(Utils.callFuncAfterDelayTime(0.4f, delegate()
            {
                // The 0.4 s matches the 0.2 s fly-in plus 0.2 s fly-out of the cells; Btn_draw is
                // re-enabled so the player can press stop.
                Btn_draw.isEnabled = true;
                StartCoroutine(onBtnShowRepeat());
            }
        ));
    }

    protected override void updateTurnItemRewardItem(bool bFirstEnter = false, int drawId = 0)
    {
        // newList is a random ordering of the current drop ids, becoming the new cell layout.
        List<int> newList = Utils.RandomSortList<int>(turnItemDropIdArr);

        // 如果是重新抽奖或者奖励没变，重排格子Id列表
        if (!bFirstEnter)
        {
            // Left at 0 when no drop is special, so the swap then moves whatever sits in cell 0;
            // with several special drops the last one wins.
            int specialIndex = 0;
            for (int i = 0; i < newList.Count; i++)
            {
                if (BaseData.DropBaseMap[newList[i]].IsSpecial == 1)
                {
                    specialIndex = i;
                }
                if (BaseData.DropBaseMap[newList[i]].Id == drawId)
                {
                    nOnceDrawPosIndex = i;
                }
            }

            // 特殊奖品有较大概率移到抽中位置附近
            if (UnityEngine.Random.Range(0, 11) < 8)
            {
                int newIndex = nOnceDrawPosIndex + UnityEngine.Random.Range(-2, 3);
                newIndex = Math.Max(0, Math.Min(nDrawCellCnt - 1, newIndex));

                int tempId = newList[specialIndex];
                newList[specialIndex] = newList[newIndex];
                newList[newIndex] = tempId;
            }


            // 刷新最终位置
            for (int i = 0; i < newList.Count; i++)
            {
                // The swap may have moved the drawn drop, so its final index is searched again.
                if (newList[i] == drawId)
                {
                    nOnceDrawPosIndex = i; break;
                }
            }

            // Each cell flies to the centre in 0.2 s, swaps its content at the midpoint, then
            // flies back; cellPos is captured per iteration so each cell returns to its own place.
            for (int i = 0; i < nDrawCellCnt; i++)
            {
                if (i < turnItemRewardItemArr.Count)
                {
                    Vector3 cellPos = rewardItemTweenPosArr[i].transform.localPosition;
                    rewardItemCntTxtArr[i].gameObject.SetActive(false);
                    rewardItemSpecialImgArr[i].gameObject.SetActive(false);
                    rewardItemBigAwardImgArr[i].gameObject.SetActive(false);
                    rewardItemSpecialTxtArr[i].gameObject.SetActive(false);

                    rewardItemTweenPosArr[i].ResetToBeginning();
                    rewardItemTweenPosArr[i].from = cellPos;
                    rewardItemTweenPosArr[i].to = new Vector3(0, 0, 0);
                    rewardItemTweenPosArr[i].enabled = true;
                    rewardItemTweenPosArr[i].duration = 0.2f;
                    rewardItemTweenPosArr[i].PlayForward();

                    // Per-iteration copy so each delayed callback updates its own cell.
                    int tmpIndex = i;
                    StartCoroutine(Utils.callFuncAfterDelayTime(0.2f, delegate
                        {
                            turnItemRewardItemArr[tmpIndex].updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[newList[tmpIndex]].ItemType, BaseData.DropBaseMap[newList[tmpIndex]].ItemId, BaseData.DropBaseMap[newList[tmpIndex]].ItemNumMin));
                            
                            rewardItemTweenPosArr[tmpIndex].ResetToBeginning();
                            rewardItemTweenPosArr[tmpIndex].to = cellPos;
                            rewardItemTweenPosArr[tmpIndex].from = new Vector3(0, 0, 0);
                            rewardItemTweenPosArr[tmpIndex].enabled = true;
                            rewardItemTweenPosArr[tmpIndex].duration = 0.2f;
                            rewardItemTweenPosArr[tmpIndex].PlayForward();
                        }
                    ));
                }
            }
        }

        turnItemDropIdArr = newList;
        // On first entry the labels are filled at once; after a draw they wait 0.4 s for the
        // fly-in and fly-out to finish.
        float waitTime = bFirstEnter ? 0f : 0.4f;
        StartCoroutine(Utils.callFuncAfterDelayTime(waitTime, delegate()
            {
                for (int i = 0; i < nDrawCellCnt; i++)
                {
                    if (i < turnItemRewardItemArr.Count)
                    {
                        rewardItemSpecialImgArr[i].gameObject.SetActive(false);
                        rewardItemBigAwardImgArr[i].gameObject.SetActive(false);
                        rewardItemSpecialTxtArr[i].gameObject.SetActive(false);

                        turnItemRewardItemArr[i].updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));

                        rewardItemCntTxtArr[i].gameObject.SetActive(true);
                        rewardItemCntTxtArr[i].text = BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin.ToString();

                        // A Name of "0.0" means no badge; special drops get the big-award image,
                        // other named drops the special image, and both show the name text.
                        if (BaseData.DropBaseMap[turnItemDropIdArr[i]].Name != "0.0")
                        {
                            if (BaseData.DropBaseMap[turnItemDropIdArr[i]].IsSpecial == 1)
                            {
                                rewardItemBigAwardImgArr[i].gameObject.SetActive(true);
                            }
                            else
                            {
                                rewardItemSpecialImgArr[i].gameObject.SetActive(true);
                            }

                            rewardItemSpecialTxtArr[i].gameObject.SetActive(true);

                            rewardItemSpecialTxtArr[i].text = BaseData.DropBaseMap[turnItemDropIdArr[i]].Name;
                        }
                    }
                }
            }
        ));
    }

    // 等待抽奖结果
    // 第一个周期从上次停止的位置开始
    public override IEnumerator onBtnShowRepeat()
    {
        // Each step takes 0.045 s; the first pass starts at lastStopIndex so the wheel continues
        // from where the last draw stopped, and the loop below only ends when the coroutine is
        // stopped.
        float time = 0.045f;
        for (int i = lastStopIndex; i < nDrawCellCnt; ++i)
        {
            bgShowTweenRotation.ResetToBeginning();
            bgShowTweenRotation.from = new Vector3(0, 0, rotateArr[i]);
            // The last cell rotates back to cell 0.
            bgShowTweenRotation.to = (i + 1 >= nDrawCellCnt) ? (new Vector3(0, 0, rotateArr[0])) : (new Vector3(0, 0, rotateArr[i + 1]));
            bgShowTweenRotation.duration = time;
            bgShowTweenRotation.PlayForward();
            // Records the current cell so that onBtnShowList can continue from the next one.
            startScrollIndex = i;

            yield return new WaitForSeconds(time);
        }

        while (true)
        {
            for (int i = 0; i < nDrawCellCnt; ++i)
            {
                bgShowTweenRotation.ResetToBeginning();
                bgShowTweenRotation.from = new Vector3(0, 0, rotateArr[i]);
                bgShowTweenRotation.to = (i + 1 >= nDrawCellCnt) ? (new Vector3(0, 0, rotateArr[0])) : (new Vector3(0, 0, rotateArr[i + 1]));
                bgShowTweenRotation.duration = time;
                bgShowTweenRotation.PlayForward();
                startScrollIndex = i;

                yield return new WaitForSeconds(time);
            }
        }
    }

    // 转盘播放最终结果循环
    public override IEnumerator onBtnShowList(int stopIndex)
    {
        // Closing is allowed again from here, and this stop index becomes the start point of the
        // next spin.
        bCanCloseWhenDraw = true;
        lastStopIndex = stopIndex;
        float time = 0.045f;
        // Integer Range excludes the maximum, so 12 cells give 7 to 11 slow steps; with stopIndex
        // 3 and slowNum 8, slowIndex is -5, wrapped to 7.
        int slowNum = UnityEngine.Random.Range(nDrawCellCnt / 2 + 1, nDrawCellCnt);
        int slowIndex = stopIndex - slowNum;
        while (slowIndex < 0)
        {
            slowIndex += nDrawCellCnt;
        }

        int i = 0;
        // Two fast laps: the first runs from the cell after startScrollIndex, the second is a full
        // lap.
        for (int cnt = 0; cnt < 2; ++cnt)
        {
            int first_i = 0;
            if (cnt == 0)
            {
                first_i = startScrollIndex + 1;
            }

            for (int j = first_i; j < nDrawCellCnt; ++j)
            {
                bgShowTweenRotation.ResetToBeginning();
                bgShowTweenRotation.from = (j - 1 >= 0) ? (new Vector3(0, 0, rotateArr[j - 1])) : (new Vector3(0, 0, rotateArr[nDrawCellCnt - 1]));
                bgShowTweenRotation.to = new Vector3(0, 0, rotateArr[j]);
                bgShowTweenRotation.duration = time;
                bgShowTweenRotation.PlayForward();

                yield return new WaitForSeconds(time);
            }
        }

        // Fast steps from cell 0 up to slowIndex; afterwards i is slowIndex + 1.
        while (i <= slowIndex)
        {
            bgShowTweenRotation.ResetToBeginning();
            bgShowTweenRotation.from = (i - 1 >= 0) ? (new Vector3(0, 0, rotateArr[i - 1])) : (new Vector3(0, 0, rotateArr[nDrawCellCnt - 1]));
            bgShowTweenRotation.to = new Vector3(0, 0, rotateArr[i]);
            bgShowTweenRotation.duration = time;
            bgShowTweenRotation.PlayForward();
            i++;

            yield return new WaitForSeconds(time);
        }

        // Each slow step lasts detal longer than the one before and the last lands on stopIndex;
        // with slowNum 8, detal is 0.0625, steps go through cells 8, 9, 10, 11, 0, 1, 2, 3, and
        // durations rise from 0.17 s to about 0.61 s.
        float detal = 0.5f / slowNum;
        time += detal;

        int slowStep = 0;
        while (slowStep < slowNum)
        {
            if (i >= nDrawCellCnt) { i -= nDrawCellCnt; }
            bgShowTweenRotation.ResetToBeginning();
            bgShowTweenRotation.from = (i - 1 >= 0) ? (new Vector3(0, 0, rotateArr[i - 1])) : (new Vector3(0, 0, rotateArr[nDrawCellCnt - 1]));
            bgShowTweenRotation.to = new Vector3(0, 0, rotateArr[i]);
            ++slowStep;
            ++i;
            time += detal;

            bgShowTweenRotation.duration = time;
            bgShowTweenRotation.PlayForward();

            // The final step is not waited on here; the wait after the loop covers it.
            if (slowStep != slowNum)
            {
                yield return new WaitForSeconds(time);
            }
        }

        // 最后再等待一次
        yield return new WaitForSeconds(time);

        // Restores the idle state; the popup shows the reward that the proxy loaded for a single
        // draw.
        Txt_start.SetActive(true);
        Txt_end.SetActive(false);

        Btn_draw.isEnabled = true;
        Btn_drawTen.isEnabled = true;
        Btn_addDrawProp.isEnabled = true;
        callAfterDraw();
        Proxy.rewardTipProxy.show();
        bDrawRunning = false;
    }

    public void updateScoreNum()
    {
        // Shows the user's count of the exchange currency.
        Txt_scoreNum.text = Model.userVo.getItemValue(Proxy.luckWheelV2Proxy.ExchangeNeedItem).ToString();
    }

    public void updateHeroExchangeStatus()
    {
        // Skin ids are built for every gift item, but only the first three are read below.
        List<int> skinIdList = new List<int>();
        for (int i = 0; i < exchangeItemArr.Count; i++)
        {
            int skinId = exchangeItemArr[i].ItemId;
            if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO)
            {
                skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
            }
            skinIdList.Add(skinId);
        }
        for (int i = 0; i < 3; i++)
        {
            // Both widgets are hidden first, then exactly one is shown: the owned label if the
            // skin is bought, otherwise the exchange button.
            Btn_exchangeHeroArr[i].gameObject.SetActive(false);
            Txt_hadOwnArr[i].gameObject.SetActive(false);
            if (Model.userVo.isSkinBuy(skinIdList[i]))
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

	public override void updateTask()
	{
		for (int i = 0; i < Txt_taskArr.Count; i++) {
			// Integer division gives completed rounds; a conNum of 7 with ConNum 3 shows
			// "2/Limit", and every EventTaskFromId + i must exist in the proxy's list.
			Txt_taskArr [i].text = Proxy.luckWheelV2Proxy.list [EventTaskFromId + i].conNum / BaseData.EventTaskBaseMap [EventTaskFromId + i].ConNum + "/" + BaseData.EventTaskBaseMap [EventTaskFromId + i].Limit;
		}
	}

    public override void updateDrawNeedPropNum()
    {
        if (Txt_drawNeedPropNum)
        {
            // Shows owned and required amounts of the draw item, such as "3/1".
            Txt_drawNeedPropNum.text = string.Format("{0}/{1}", Model.userVo.getItemValue(DrawNeedItem), DrawNeedItem.ItemNum);
        }
    }

    // 关闭界面
    protected override void handlerHideEvent(GameObject obj)
    {
        // Closing is ignored from PlayCellOverTurn until onBtnShowList begins.
        if (bCanCloseWhenDraw)
        {
            Proxy.luckWheelV2Proxy.hide();
            Proxy.rewardTipProxy.hide();
            base.handlerHideEvent(null);
        }
    }

    protected override void callBeforeDraw()
    {
        // Exchange buttons are disabled for the whole draw and re-enabled by callAfterDraw when
        // the wheel stops.
        for (int i = 0; i < Btn_exchangeHeroArr.Count; i++) { Btn_exchangeHeroArr[i].isEnabled = false; }
    }

    protected override void callAfterDraw()
    {
        for (int i = 0; i < Btn_exchangeHeroArr.Count; i++) { Btn_exchangeHeroArr[i].isEnabled = true; }
    }

	/// <summary>
	/// The same button starts and stops the wheel, depending on whether the start label is showing.
	/// </summary>
	protected override void handlerDrawEvent(GameObject obj)
	{
        // 点击开始
		if (Txt_start.activeInHierarchy) {
            // On start, cost is checked before any state changes; spinning only begins when the
            // draw reply reaches PlayCellOverTurn, which re-enables Btn_draw for the stop click.
            if (!Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, DrawNeedItem.ItemNum, true)) { return; }

			Txt_start.SetActive(false);
			Txt_end.SetActive(true);

			Btn_draw.isEnabled = false;
			Btn_drawTen.isEnabled = false;
			Btn_addDrawProp.isEnabled = false;
            callBeforeDraw();
            new EventDrawRqst(FeatureTimeKey, false, 0, 0).send();
		}
        // 点击结束
        else
        {
			// On stop, the endless spin is replaced by the slowing run onto the drawn cell.
			Btn_draw.isEnabled = false;
			Btn_drawTen.isEnabled = false;
            StopAllCoroutines();
            StartCoroutine(onBtnShowList(nOnceDrawPosIndex));
        }
	}
}
