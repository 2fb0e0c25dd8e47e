/*
 * Drives a timed-event panel with a 14-slot reward wheel, three task rows and four skin-exchange
 * buttons. `init` runs once to wire children, click handlers and the per-slot lists, and `show`
 * refreshes every label from the proxies and configuration each time the panel opens. Clicking the
 * draw button while `Txt_start` is showing flips all cards, reshuffles the rewards and starts the
 * endless `onBtnShowRepeat` highlight loop. A second click disables the button and sends
 * `EventDrawRqst`. `onBtnShowList`, given the winning slot, then slows the highlight to a stop and
 * restores the idle state. `Timing` events count down to the task reset and request fresh event
 * data when it is reached.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RevelEncoreLayer : UIBaseView
{
    /// <summary>
    /// Guards `init` so children are looked up and handlers attached only once, even though `show`
    /// calls it on every open.
    /// </summary>
    private bool isInit = false;

    /// <summary>
    /// Slot the repeating highlight last reached; `onBtnShowList` begins its lead-in at the slot
    /// after it, and `show` sets it to -1 so that lead-in starts at slot 0.
    /// </summary>
    private int startScrollIndex = 0;
    /// <summary>
    /// Slot where the previous draw stopped; `onBtnShowRepeat` resumes from here so the highlight
    /// does not jump back to slot 0.
    /// </summary>
    private int lastStopIndex = 0;

    private UILabel Txt_scoreNum;
    public GameObject Btn_close;
    public GameObject bgShow;
    public UILabel Txt_time;
    public RevelEncoreHornPanel revelEncoreHornPanel;

    /// <summary>
    /// These five lists are parallel: index i refers to child "turnItem(i+1)", filled in that order
    /// by `init`.
    /// </summary>
    private List<Vector2> turnItemPos = new List<Vector2>();
    private List<BaseRewardItem> turnItemRewardItemArr = new List<BaseRewardItem>();
    private List<TweenRotation> turnItemRewardFrontArr = new List<TweenRotation>();
    private List<TweenRotation> turnItemRewardBackArr = new List<TweenRotation>();
    private List<int> turnItemDropIdArr = new List<int>();

	/********新增任务系统********/
	public UILabel Txt_taskDesc1;
	public UILabel Txt_taskDesc2;
	public UILabel Txt_taskDesc3;
	public UILabel Txt_task1;
	public UILabel Txt_task2;
	public UILabel Txt_task3;
	/// <summary>
	/// Seconds left until the task reset, decremented on each `Timing` event and recomputed when it
	/// reaches zero.
	/// </summary>
	private long taskUpdateLastTime = 0;
	private UILabel Txt_taskUpdateTime;
	public UIButton Btn_draw;
	public UIButton Btn_getDrawNum;
	public GameObject Txt_start;
	public GameObject Txt_end;
	public UILabel Txt_drawNum;
	private List<UIButton> Btn_exchangeHeroArr = new List<UIButton>();
	private List<UILabel> Txt_hadOwnArr = new List<UILabel>();

    /// <summary>
    /// Returns the current list object; `updateTurnItemRewardItem` replaces the list rather than
    /// editing it, so a reference taken before a reshuffle keeps the old order.
    /// </summary>
    public List<int> TurnItemDropIdArr
    {
        get { return turnItemDropIdArr; }
    }

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;

        this.revelEncoreHornPanel = Utils.FindChild(this.transform, "RevelEncoreHornPanel").gameObject.AddComponent<RevelEncoreHornPanel>();

		Utils.setUiItemWithSameName(this, new string[]{"Btn_close", "Txt_time", "Txt_taskDesc1", "Txt_taskDesc2", "Txt_taskDesc3", "Btn_draw", "bgShow"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]{"Txt_task1"}, "Txt_taskDesc1");
		Utils.setUiItemWithSameName(this, new string[]{"Txt_task2"}, "Txt_taskDesc2");
		Utils.setUiItemWithSameName(this, new string[]{"Txt_task3"}, "Txt_taskDesc3");
		Utils.setUiItemWithSameName(this, new string[]{"Txt_start", "Txt_end", "Txt_drawNum"}, "Btn_draw");

        UIEventListener.Get(this.Btn_close).onClick = delegate(GameObject go)
        {
            Proxy.revelEncoreProxy.hide();
        };

        this.Txt_scoreNum = Utils.FindChild(this.transform, "Txt_scoreNum").gameObject.GetComponent<UILabel>();
        UIEventListener.Get(Btn_draw.gameObject).onClick = delegate(GameObject go)
        {
            // Item 72 must cover one use in both phases of the click, so neither the flip
            // animation nor the request starts without it.
            if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 72, 1, true))
                return;
            // `Txt_start` visible means the wheel is idle, so this click only flips and reshuffles
            // the cards; the next click, with `Txt_end` showing, sends the draw request.
            if (Txt_start.activeInHierarchy)
            {
                bgShow.SetActive(false);
                Txt_start.SetActive(false);
                Txt_end.SetActive(true);
                // Stops the running highlight loop so it cannot move `bgShow` while the cards
                // flip.
                StopAllCoroutines();
                for (int j = 0; j < 14; j++)
                {
                    this.turnItemRewardFrontArr[j].gameObject.SetActive(false);
                    this.turnItemRewardBackArr[j].gameObject.SetActive(true);
                    this.turnItemRewardBackArr[j].ResetToBeginning();
                    this.turnItemRewardBackArr[j].PlayForward();
                    // Only slot 0's tween gets a finish callback, so the reshuffle and the front
                    // flip run once per click rather than once per slot.
                    if (j == 0)
                    {
                        EventDelegate.Add(this.turnItemRewardBackArr[j].onFinished, delegate()
                        {
                            this.updateTurnItemRewardItem();
                            for (int i = 0; i < 14; i++)
                            {
                                this.turnItemRewardFrontArr[i].ResetToBeginning();
                                this.turnItemRewardFrontArr[i].gameObject.SetActive(true);
                                this.turnItemRewardFrontArr[i].PlayForward();
                                if (i == 0)
                                {
                                    EventDelegate.Add(this.turnItemRewardFrontArr[i].onFinished, delegate()
                                    {
                                        // One second after the front faces finish turning, the
                                        // highlight reappears and starts cycling.
                                        StartCoroutine(Utils.callFuncAfterDelayTime(1, delegate()
                                        {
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
            else
            {
				// Stays disabled until `onBtnShowList` finishes, so only one draw request is
				// outstanding at a time.
				Btn_draw.isEnabled = false;
                new EventDrawRqst(protocol.FEATURE_TIME_KEY.REVEL_ENCORE, false).send();
            }
        };

        for (int i = 0; i < 14; i++)
        {
            Transform itemTransform = Utils.FindChild(this.transform, "turnItem" + (i + 1));

            BaseRewardItem baseRewardItem = Utils.FindChild(itemTransform, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();
            // Snapshots world x/y of each slot; every later highlight move places `bgShow` at
            // these stored points.
            this.turnItemPos.Add(new Vector2(itemTransform.position.x, itemTransform.position.y));
            this.turnItemRewardItemArr.Add(baseRewardItem);

            TweenRotation turnItemRewardFront = Utils.FindChild(itemTransform, "front").gameObject.GetComponent<TweenRotation>();
            TweenRotation turnItemRewardBack = Utils.FindChild(itemTransform, "back").gameObject.GetComponent<TweenRotation>();
            // Tweens are disabled so they do not play on load; the draw handler resets and plays
            // them explicitly.
            turnItemRewardFront.enabled = false;
            turnItemRewardBack.enabled = false;
            this.turnItemRewardFrontArr.Add(turnItemRewardFront);
            this.turnItemRewardBackArr.Add(turnItemRewardBack);

            // Initial drop ids 95 to 108 in slot order, before the shuffle just below.
            this.turnItemDropIdArr.Add(95 + i);
        }
        updateTurnItemRewardItem();

        GameObject Btn_addDrawNum = Utils.FindChild(this.transform, "Btn_addDrawNum").gameObject;
        UIEventListener.Get(Btn_addDrawNum).onClick = delegate(GameObject go)
        {
            Proxy.exchangeTipProxy.show(72);
        };

		/**********************************新增的任务系统**********************************/
		Txt_taskDesc1.text = BaseData.EventTaskBaseMap[11001].dsc;
		Txt_taskDesc2.text = BaseData.EventTaskBaseMap[11002].dsc;
		Txt_taskUpdateTime = Utils.FindChild(this.transform, "Txt_taskUpdateTime").gameObject.GetComponent<UILabel>();
		UILabel Txt_remainTime = Utils.FindChild(this.transform, "Txt_remainTime").gameObject.GetComponent<UILabel>();
		// `ResetParam` is shown divided by 60 as hours, matching its use as minutes times 60 in
		// `show`; integer division means 360 displays as 6.
		Txt_remainTime.text = string.Format("任务每{0}小时重置", BaseData.EventTaskBaseMap[11001].ResetParam / 60);

		/********兑换奖励获取********/
		Btn_getDrawNum = Utils.FindChildByType<UIButton>(this.transform, "Btn_getDrawNum");
		UIEventListener.Get(Btn_getDrawNum.gameObject).onClick = delegate (GameObject go) {
			if (Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 73, BaseData.EventTaskBaseMap[11003].MonNum, true) == false) {
				return;
			}
			new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.REVEL_ENCORE, 11003, 0).send();
		};

		/********兑换皮肤********/
		for (int i = 0; i < 4; i++) {
			// Copy of the loop variable for the closure below, so each button keeps its own index
			// instead of sharing the final one.
			int index = i;
			/********已拥有皮肤文本********/
			Txt_hadOwnArr.Add(Utils.FindChildByType<UILabel>(this.transform, "Txt_hadOwn" + (i + 1)));
			UIButton Btn_exchangeHero = Utils.FindChildByType<UIButton>(this.transform, "Btn_exchangeHero" + (i + 1));
			Btn_exchangeHeroArr.Add(Btn_exchangeHero);
			UILabel Txt_exchangeNeedNum = Utils.FindChildByType<UILabel>(Btn_exchangeHero.transform, "Txt_exchangeNeedNum");
			// Buttons 1 and 2 map to task 11004 and buttons 3 and 4 to task 11005 through i / 2.
			Txt_exchangeNeedNum.text = BaseData.EventTaskBaseMap[11004 + (i / 2)].MonNum + "兑换";
			UIEventListener.Get(Btn_exchangeHero.gameObject).onClick = delegate (GameObject go) {
				if (Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 71, BaseData.EventTaskBaseMap[11004 + (index / 2)].MonNum, true) == false) {
					return;
				}
				// `GiftId` is a comma-separated list and `index % 2` picks its first or second
				// entry. For example, button 2 (`index` 1) sends task 11004 with the second id.
				new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.REVEL_ENCORE, 11004 + (index / 2), int.Parse(BaseData.EventTaskBaseMap[11004 + (index / 2)].GiftId.Split(',')[index % 2])).send();
			};
		}
    }

    public override void show()
    {
        init();
        base.show();

        protocol.CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.REVEL_ENCORE);
        System.DateTime startTime = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
        System.DateTime endTime = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
        this.Txt_time.text = string.Format("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", startTime.Year, startTime.Month, startTime.Day, endTime.Year, endTime.Month, endTime.Day);


		/**********************************新增的任务系统**********************************/
		Txt_task1.text = Proxy.revelEncoreProxy.list[11001].conNum / BaseData.EventTaskBaseMap[11001].ConNum + "/" + BaseData.EventTaskBaseMap[11001].Limit;
		Txt_task2.text = Proxy.revelEncoreProxy.list[11002].conNum / BaseData.EventTaskBaseMap[11002].ConNum + "/" + BaseData.EventTaskBaseMap[11002].Limit;
		updateTask3();

		System.DateTime now = Proxy.timeProxy.getNowDateTime();
		// Seconds until the next multiple of the reset period counted from midnight. With
		// `ResetParam` 360 the period is 21600 s; at 07:00:00 (25200 s), 25200 % 21600 = 3600,
		// leaving 18000 s.
		taskUpdateLastTime = BaseData.EventTaskBaseMap[11001].ResetParam * 60 - ((now.Hour * 3600 + now.Minute * 60 + now.Second) % (BaseData.EventTaskBaseMap[11001].ResetParam * 60));
		Txt_taskUpdateTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemain(taskUpdateLastTime));

        // -1 makes the first lead-in pass of `onBtnShowList` start at slot 0.
        startScrollIndex = -1;
        lastStopIndex = 0;
        this.bgShow.transform.position = new Vector3(turnItemPos[0].x, turnItemPos[0].y, 0);
        updateScoreNum();
        updateDrawNum();
        this.Txt_end.SetActive(false);
        this.Txt_start.SetActive(true);
        // Puts every card face up with the back hidden, undoing any flip left from an earlier
        // draw.
        for (int j = 0; j < 14; j++)
        {
            this.turnItemRewardFrontArr[j].gameObject.SetActive(true);
            this.turnItemRewardBackArr[j].gameObject.SetActive(false);
        }

        this.revelEncoreHornPanel.show();
        updateHeroExchangeStatus();
    }

    private void updateTurnItemRewardItem()
    {
        System.Random rd = new System.Random();
        List<int> newTurnItemDropIdArr = new List<int>();
        foreach (int dropId in turnItemDropIdArr)
        {
            // Builds a new order by inserting each id at a random index below the current count;
            // `Next(0)` returns 0, so the first insert goes into the empty list.
            newTurnItemDropIdArr.Insert(rd.Next(newTurnItemDropIdArr.Count), dropId);
        }
        this.turnItemDropIdArr = newTurnItemDropIdArr;

        for (int i = 0; i < 14; i++)
        {
            // Each slot displays the item type, item id and `ItemNumMin` of the drop entry now
            // assigned to it.
            this.turnItemRewardItemArr[i].updateData(
                (new BaseRewardItemVo((protocol.ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType,
                    BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin)));
        }
    }

    public void updateScoreNum()
    {
        Txt_scoreNum.text = "拥有:" + Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 71).ToString();
    }

	/********更新兑换英雄按钮********/
	public void updateHeroExchangeStatus() {
		// Everything is hidden first, so each call shows exactly the state computed below.
		for (int i = 0; i < 4; i++) {
			Btn_exchangeHeroArr[i].gameObject.SetActive(false);
			Txt_hadOwnArr[i].gameObject.SetActive(false);
		}
		// Skins 141 and 117 belong to buttons 1 and 2 and task 11004; skins 142 and 119 belong to
		// buttons 3 and 4 and task 11005.
		if (Model.userVo.isSkinBuy(141)) {
			Txt_hadOwnArr[0].gameObject.SetActive(true);
			Txt_hadOwnArr[0].text = "已拥有";
		}
		if (Model.userVo.isSkinBuy(117)) {
			Txt_hadOwnArr[1].gameObject.SetActive(true);
			Txt_hadOwnArr[1].text = "已拥有";
		}
		if (Model.userVo.isSkinBuy(142)) {
			Txt_hadOwnArr[2].gameObject.SetActive(true);
			Txt_hadOwnArr[2].text = "已拥有";
		}
		if (Model.userVo.isSkinBuy(119)) {
			Txt_hadOwnArr[3].gameObject.SetActive(true);
			Txt_hadOwnArr[3].text = "已拥有";
		}
		// Once task 11004 has been taken `Limit` times, unowned skins in that pair show "不可兑换"
		// instead of an exchange button; owned skins keep "已拥有".
		if (Proxy.revelEncoreProxy.list[11004].takeNum >= BaseData.EventTaskBaseMap[11004].Limit) {
			if (Model.userVo.isSkinBuy(141) == false) {
				Txt_hadOwnArr[0].gameObject.SetActive(true);
				Txt_hadOwnArr[0].text = "不可兑换";
			}
			if (Model.userVo.isSkinBuy(117) == false) {
				Txt_hadOwnArr[1].gameObject.SetActive(true);
				Txt_hadOwnArr[1].text = "不可兑换";
			}
		}else {
			if (Model.userVo.isSkinBuy(141) == false) {
				Btn_exchangeHeroArr[0].gameObject.SetActive(true);
			}
			if (Model.userVo.isSkinBuy(117) == false) {
				Btn_exchangeHeroArr[1].gameObject.SetActive(true);
			}
		}

		if (Proxy.revelEncoreProxy.list[11005].takeNum >= BaseData.EventTaskBaseMap[11005].Limit) {
			if (Model.userVo.isSkinBuy(142) == false) {
				Txt_hadOwnArr[2].gameObject.SetActive(true);
				Txt_hadOwnArr[2].text = "不可兑换";
			}
			if (Model.userVo.isSkinBuy(119) == false) {
				Txt_hadOwnArr[3].gameObject.SetActive(true);
				Txt_hadOwnArr[3].text = "不可兑换";
			}
		}else {
			if (Model.userVo.isSkinBuy(142) == false) {
				Btn_exchangeHeroArr[2].gameObject.SetActive(true);
			}
			if (Model.userVo.isSkinBuy(119) == false) {
				Btn_exchangeHeroArr[3].gameObject.SetActive(true);
			}
		}
	}

    public void updateDrawNum()
    {
        this.Txt_drawNum.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 72) + "次";
    }

	public void updateTask3() {
		// The label compares the player's item 73 count with the amount task 11003 requires.
		Txt_task3.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 73) + "/" + BaseData.EventTaskBaseMap[11003].MonNum;
		// Looks up the two state labels under the button on every call.
		GameObject Txt_normal = Utils.FindChild(Btn_getDrawNum.transform, "Txt_normal").gameObject;
		GameObject Txt_disable = Utils.FindChild(Btn_getDrawNum.transform, "Txt_disable").gameObject;
		Txt_normal.SetActive(false);
		Txt_disable.SetActive(false);
		// The button is enabled only when item 73 covers the full `MonNum`, matching the cost
		// check in its click handler.
		if (Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 73) >= BaseData.EventTaskBaseMap[11003].MonNum) {
			Btn_getDrawNum.isEnabled = true;
			Txt_normal.SetActive(true);
		} else {
			Btn_getDrawNum.isEnabled = false;
			Txt_disable.SetActive(true);
		}
	}

    /// <summary>
    /// Moves the highlight one slot every 0.05 s forever, first from `lastStopIndex` to the end and
    /// then in full laps. It records each slot in `startScrollIndex` and ends only when its
    /// coroutine is stopped.
    /// </summary>
    private IEnumerator onBtnShowRepeat()
    {
        for (int i = this.lastStopIndex; i < 14; i++)
        {
            this.bgShow.gameObject.transform.position = new Vector3(this.turnItemPos[i].x, this.turnItemPos[i].y, 0);
            this.startScrollIndex = i;
            yield return new WaitForSeconds(0.05f);
        }
        while (true)
        {
            for (int i = 0; i < 14; i++)
            {
                this.bgShow.gameObject.transform.position = new Vector3(this.turnItemPos[i].x, this.turnItemPos[i].y, 0);
                this.startScrollIndex = i;
                yield return new WaitForSeconds(0.05f);
            }
        }
    }

    public IEnumerator onBtnShowList(int stopIndex)
    {
        this.lastStopIndex = stopIndex;
        this.bgShow.gameObject.SetActive(true);
        float time = 0.05f;
        // The integer overload excludes the maximum, so 9, 10 or 11 slow steps.
        int slowNum = UnityEngine.Random.Range(9, 12);
        // Slot where the slowing begins, wrapped into 0..13. For example, stopIndex 3 with 10 slow
        // steps gives -7 + 14 = 7; the slow steps then cover 8 to 13 and 0 to 3, ending on 3.
        int slowIndex = stopIndex - slowNum;
        if (slowIndex < 0)
        {
            slowIndex += 14;
        }

		/********启动时动画********/
        for (int i = 0; i < 2; i++)
        {
			int j = 0;
			if (i == 0) {
				j = startScrollIndex + 1;
			}
            for (; j < 14; j++)
            {
                this.bgShow.gameObject.transform.position = new Vector3(this.turnItemPos[j].x, this.turnItemPos[j].y, 0);
                yield return new WaitForSeconds(time);
            }
        }

		/********匀速滚动到第一个减速的地方********/
        int k = 0;
        // After this loop `k` is `slowIndex + 1`, the first slot of the slow phase.
        for (k = 0; k <= slowIndex; k++)
        {
            this.bgShow.gameObject.transform.position = new Vector3(this.turnItemPos[k].x, this.turnItemPos[k].y, 0);
            yield return new WaitForSeconds(time);
        }

        // Each step adds 1.12 / `slowNum`, so the waits grow from 0.08 + 2 × 1.12 / n up to
        // exactly 1.2 s before the final slot. With n = 10 that is 0.304 s rising to 1.2 s.
        time = (0.08f + 1.12f / (float)slowNum);
        int slowStep = 0;
        while (slowStep < slowNum)
        {
            // Wraps past slot 13 back to 0.
            if (k >= 14) k -= 14;
            this.bgShow.gameObject.transform.position = new Vector3(this.turnItemPos[k].x, this.turnItemPos[k].y, 0);
            ++slowStep;
            ++k;
            time += (1.12f / (float)slowNum);
            // No wait after the last step, so the idle state is restored as soon as the highlight
            // lands.
            if (slowStep != slowNum)
            {
                yield return new WaitForSeconds(time);
            }
        }

        this.Txt_start.SetActive(true);
        this.Txt_end.SetActive(false);
		Btn_draw.isEnabled = true;

		updateScoreNum();

        // Brief pause after stopping before the reward tip opens.
        yield return new WaitForSeconds(0.1f);
        Proxy.rewardTipProxy.show();
    }

    public override void hide()
    {
        // Destroying the object also disables it, which triggers `OnDisable` and removes the
        // `Timing` listener.
        GameObject.Destroy(this.gameObject);
    }

    void OnEnable()
    {
        // Listens only while enabled, so the countdown runs only while the panel is active.
        Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
    }
    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
    }

    void onTiming(GameEventArgs e)
    {
        // At zero the period is recomputed as in `show`, and `EventDataInfoRqst` asks for
        // refreshed task data.
        if (taskUpdateLastTime <= 0) {
			var now = Proxy.timeProxy.getNowDateTime();
			taskUpdateLastTime = BaseData.EventTaskBaseMap[11001].ResetParam * 60 - ((now.Hour * 3600 + now.Minute * 60 + now.Second) % (BaseData.EventTaskBaseMap[11001].ResetParam * 60));
			new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.REVEL_ENCORE).send();
        } else {
            taskUpdateLastTime--;
        }
        
        Txt_taskUpdateTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemain(taskUpdateLastTime));
    }
}
