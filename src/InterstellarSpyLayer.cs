/*
 * Runs a fourteen-slot prize wheel view. init runs once and does three things: it wires the
 * buttons, caches each slot's position, reward icon and front/back flip tweens, and sets static
 * texts. show then refreshes dates, task counters, the reset countdown and the exchange buttons
 * each time the view opens. The draw button has two phases. While Txt_start is visible it shuffles
 * the rewards with a flip and starts the idle highlight loop. Otherwise it sends a draw request.
 * onBtnShowList, started with a slot index, spins the highlight onto that slot. startScrollIndex
 * and lastStopIndex pass the highlight position between the idle loop and the spin.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InterstellarSpyLayer : UIBaseView {

	/// <summary>
	/// World-space x/y of turnItem1..turnItem14 in slot order; bgShow, the highlight, is moved onto
	/// these points.
	/// </summary>
	private List<Vector2> turnItemPos = new List<Vector2>();
	private List<BaseRewardItem> turnItemRewardItemArr = new List<BaseRewardItem>();
	private List<TweenRotation> turnItemRewardFrontArr = new List<TweenRotation>();
	private List<TweenRotation> turnItemRewardBackArr = new List<TweenRotation>();
	/// <summary>
	/// Drop ids 109..122, one per slot; updateTurnItemRewardItem swaps in a shuffled copy, so index
	/// i matches the reward shown in slot i.
	/// </summary>
	private List<int> turnItemDropIdArr = new List<int>();
	/// <summary>
	/// Keeps the lookups, AddComponent calls and listener wiring in init from running twice when
	/// show is called again.
	/// </summary>
	private bool isInit = false;
	/// <summary>
	/// Slot the idle loop last highlighted; reset to -1 by show so a spin with no prior idle loop
	/// starts its first pass at slot 0.
	/// </summary>
	private int startScrollIndex = 0;
	/// <summary>
	/// Slot of the last spin result; the idle loop resumes its first lap from here.
	/// </summary>
	private int lastStopIndex = 0;
	private UILabel Txt_scoreNum;
	public GameObject Btn_close;
	public GameObject bgShow;
	public UILabel Txt_time;
	public LimitActivityCommonNoticBarPanel InterstellarSpyHornPanel;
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
    public List<int> TurnItemDropIdArr
    {
        get { return turnItemDropIdArr; }
    }
	private List<UIButton> Btn_exchangeHeroArr = new List<UIButton>();
	private List<UILabel> Txt_hadOwnArr = new List<UILabel>();
	/// <summary>
	/// Seconds until the next task reset, counted down once per Timing event.
	/// </summary>
	private long taskUpdateLastTime;
	private UILabel Txt_taskUpdateTime;
	private void init() {
		if (isInit == true)
        {
            return;
        }
		isInit = true;
		InterstellarSpyHornPanel = Utils.FindChild(transform, "InterstellarSpyHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
		Utils.setUiItemWithSameName(this, new string[]{"Btn_close", "Txt_time",
			"Txt_taskDesc1", "Txt_taskDesc2", "Btn_draw", "bgShow"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]{"Txt_task1"}, "Txt_taskDesc1");
		Utils.setUiItemWithSameName(this, new string[]{"Txt_task2"}, "Txt_taskDesc2");
		Utils.setUiItemWithSameName(this, new string[]{"Txt_task3"}, "Txt_taskDesc3");
		Utils.setUiItemWithSameName(this, new string[]{"Txt_start", "Txt_end", "Txt_drawNum"}, "Btn_draw");
		UIEventListener.Get(Btn_close).onClick = delegate(GameObject go) {
            Proxy.interstellarSpyProxy.hide();
		};
		Txt_scoreNum = Utils.FindChild(transform, "Txt_scoreNum").gameObject.GetComponent<UILabel>();
		UIEventListener.Get(Btn_draw.gameObject).onClick = delegate(GameObject go) {
			// Both phases of the draw button need one of item 85 before anything happens.
			if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 85, 1, true)) {
				return;
			}
			// Visible Txt_start means the wheel is idle, so this click reshuffles instead of
			// drawing.
			if (Txt_start.activeInHierarchy == true) {
				bgShow.SetActive(false);
				Txt_start.SetActive(false);
				Txt_end.SetActive(true);
				Btn_draw.isEnabled = false;
				// Stops the idle highlight loop so it cannot move bgShow during the flip.
				StopAllCoroutines();
				for (int j = 0; j < 14; j ++) {
					turnItemRewardFrontArr[j].gameObject.SetActive(false);
					turnItemRewardBackArr[j].gameObject.SetActive(true);
					turnItemRewardBackArr[j].ResetToBeginning();
					turnItemRewardBackArr[j].PlayForward();
					// Only slot 0's tween gets a finish callback; all 14 start in the same pass,
					// so that one callback starts the next stage for every slot.
					if (j == 0) {
						EventDelegate.Add(turnItemRewardBackArr[j].onFinished, delegate() {
							// The reshuffle happens while the backs are showing, so the new order
							// appears as the fronts flip in.
							updateTurnItemRewardItem();
							for (int i = 0; i < 14; i ++) {
								turnItemRewardFrontArr[i].ResetToBeginning();
								turnItemRewardFrontArr[i].gameObject.SetActive(true);
								turnItemRewardFrontArr[i].PlayForward();
								if (i == 0) {
									EventDelegate.Add(turnItemRewardFrontArr[i].onFinished, delegate() {
										// After a one-second pause the button is re-enabled and
										// the idle loop starts; Txt_start stays hidden, so the
										// next click takes the draw branch.
										StartCoroutine(Utils.callFuncAfterDelayTime(1f, delegate() {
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
			} else {
				// Stays disabled until onBtnShowList finishes a spin and re-enables it.
				Btn_draw.isEnabled = false;
				new EventDrawRqst(protocol.FEATURE_TIME_KEY.ROULETTE, false, 0, 0).send();
			}
		};
		// Slots are found by the names turnItem1..turnItem14; every loop in this class assumes
		// exactly 14 slots.
		for (int i = 0; i < 14; i ++) {
			Transform itemTranNameTran = Utils.FindChild(transform, "turnItem" + (i + 1));
			BaseRewardItem baseRewardItem = Utils.FindChild(itemTranNameTran, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();
			turnItemPos.Add(new Vector2(itemTranNameTran.position.x, itemTranNameTran.position.y));
			turnItemRewardItemArr.Add(baseRewardItem);
			TweenRotation front = Utils.FindChild(itemTranNameTran, "front").gameObject.GetComponent<TweenRotation>();
			TweenRotation back = Utils.FindChild(itemTranNameTran, "back").gameObject.GetComponent<TweenRotation>();
			// Tweens start disabled so the flips only play when the draw click resets and plays
			// them.
			front.enabled = false;
			back.enabled = false;
			turnItemRewardFrontArr.Add(front);
			turnItemRewardBackArr.Add(back);
			turnItemDropIdArr.Add(109 + i);
		}
		updateTurnItemRewardItem();
		GameObject button = Utils.FindChild(transform, "Btn_addDrawNum").gameObject;
		UIEventListener.Get(button).onClick = delegate(GameObject go) {
			Proxy.exchangeTipProxy.show(85);
		};
		Txt_taskDesc1.text = BaseData.EventTaskBaseMap[13001].dsc;
		Txt_taskDesc2.text = BaseData.EventTaskBaseMap[13002].dsc;
		Txt_taskUpdateTime = Utils.FindChild(transform, "Txt_taskUpdateTime").gameObject.GetComponent<UILabel>();
		UILabel Txt_remainTime = Utils.FindChild(transform, "Txt_remainTime").gameObject.GetComponent<UILabel>();
		Txt_remainTime.text = string.Format("任务每{0}小时重置", BaseData.EventTaskBaseMap[13001].ResetParam / 60);
		Btn_getDrawNum = Utils.FindChildByType<UIButton>(transform, "Btn_getDrawNum");
		UIEventListener.Get(Btn_getDrawNum.gameObject).onClick = delegate(GameObject go) {
			// Claims task 13003 only if item 86 covers MonNum; updateTask3 enables this button on
			// the same condition.
			if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 86, BaseData.EventTaskBaseMap[13003].MonNum, true)) {
				return;
			}
			new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.ROULETTE, 13003, 0).send();
		};
		//HeroList
		for (int i = 0; i < 4; i ++) {
			// Copy of i so each click handler captures its own button index.
			int index = i;
			Txt_hadOwnArr.Add(Utils.FindChildByType<UILabel>(transform, "Txt_hadOwn" + (i + 1)));
			UIButton Btn_exchangeHero = Utils.FindChildByType<UIButton>(transform, "Btn_exchangeHero" + (i + 1));
			Btn_exchangeHeroArr.Add(Btn_exchangeHero);
			UILabel Txt_exchangeNeedNum = Utils.FindChildByType<UILabel>(Btn_exchangeHero.transform, "Txt_exchangeNeedNum");
			// i/2 gives 0,0,1,1, so buttons 1–2 use task 13004 and buttons 3–4 use 13005; for
			// example i=3 reads 13005.
			Txt_exchangeNeedNum.text = BaseData.EventTaskBaseMap[13004 + (int)(i / 2)].MonNum + "兑换";
			UIEventListener.Get(Btn_exchangeHero.gameObject).onClick = delegate(GameObject go) {
				if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 84, BaseData.EventTaskBaseMap[13004 + (int)(index / 2)].MonNum, true)) {
					return;
				}
				// GiftId holds a comma-separated pair; index%2 picks the first entry for buttons 1
				// and 3 and the second for buttons 2 and 4.
				new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.ROULETTE, 13004 + (int)(index / 2), int.Parse(BaseData.EventTaskBaseMap[13004 + (int)(index / 2)].GiftId.Split(',')[index % 2])).send();
			};
		}
	}
	public override void show() {
		init();
		base.show();
		protocol.CommonFeatureTime featureTime = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.ROULETTE);
		System.DateTime beginDateTime = Proxy.timeProxy.getDateTime(featureTime.beginTime);
		System.DateTime endDateTime = Proxy.timeProxy.getDateTime(featureTime.endTime);

		Txt_time.text = string.Format("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}",
		                              beginDateTime.Year, beginDateTime.Month, beginDateTime.Day,
		                              endDateTime.Year, endDateTime.Month, endDateTime.Day);
		// Progress is conNum divided by the per-step ConNum in integer division, over Limit; for
		// example conNum 250 with ConNum 100 shows 2.
		Txt_task1.text = Proxy.interstellarSpyProxy.list[13001].conNum / BaseData.EventTaskBaseMap[13001].ConNum + "/" + BaseData.EventTaskBaseMap[13001].Limit;
		Txt_task2.text = Proxy.interstellarSpyProxy.list[13002].conNum / BaseData.EventTaskBaseMap[13002].ConNum + "/" + BaseData.EventTaskBaseMap[13002].Limit;
		updateTask3();
		var now = Proxy.timeProxy.getNowDateTime();
		// Seconds until the next multiple of ResetParam*60 counted from midnight; for example
		// ResetParam 240 gives a 14400 s cycle, and at 05:00:00 (18000 s) the result is 14400 −
		// 3600 = 10800.
		taskUpdateLastTime = BaseData.EventTaskBaseMap[13001].ResetParam * 60 - ((now.Hour * 3600 + now.Minute * 60 + now.Second) % (BaseData.EventTaskBaseMap[13001].ResetParam * 60));
		Txt_taskUpdateTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemain(taskUpdateLastTime));
		startScrollIndex = -1;
		lastStopIndex = 0;
		// Parks the highlight on slot 0 until a loop or spin moves it.
		bgShow.transform.position = new Vector3(turnItemPos[0].x, turnItemPos[0].y);
		updateScoreNum();
		updateDrawNum();
		Txt_end.SetActive(false);
		Txt_start.SetActive(true);
		// Puts every slot front-face up with the back hidden, the state the draw click's flip
		// starts from.
		for (int i = 0; i < 14; i ++) {
			turnItemRewardFrontArr[i].gameObject.SetActive(true);
			turnItemRewardBackArr[i].gameObject.SetActive(false);
		}
		InterstellarSpyHornPanel.show(protocol.FEATURE_TIME_KEY.ROULETTE);
		updateHeroExchangeStatus();
	}
	/// <summary>
	/// Shuffles by inserting each id at a random position in a growing list, which gives a
	/// uniformly random order. Each slot then shows its drop entry's item with ItemNumMin as the
	/// count.
	/// </summary>
	private void updateTurnItemRewardItem() {
		System.Random random = new System.Random();
		List<int> list = new List<int>();
		foreach (var each in turnItemDropIdArr) {
			list.Insert(random.Next(list.Count + 1), each);
		}
		turnItemDropIdArr = list;
		for (int i = 0; i < 14; i ++) {
			turnItemRewardItemArr[i].updateData(new BaseRewardItemVo((protocol.ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType,
				BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId,
				BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));
		}
	}
	public void updateScoreNum() {
		Txt_scoreNum.text = "拥有:" + Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 84);
	}
	/// <summary>
	/// Hides every button and label first, then marks owned skins. Skins 146 and 131 pair with task
	/// 13004, and 148 and 134 pair with 13005.
	/// </summary>
	public void updateHeroExchangeStatus() {
		List<int> skinList = new List<int> () {146, 131, 148, 134};
		for (int i = 0; i < 4; i ++) {
			Btn_exchangeHeroArr[i].gameObject.SetActive(false);
			Txt_hadOwnArr[i].gameObject.SetActive(false);
			if (Model.userVo.isSkinBuy(skinList[i]) == true) {
				Txt_hadOwnArr[i].gameObject.SetActive(true);
				Txt_hadOwnArr[i].text = "已拥有";
			}
		}
		// Once a task's takeNum reaches Limit, unowned skins in its pair get a label and no
		// button; otherwise unowned skins get their button back. Owned skins show only the owned
		// label either way.
		if (Proxy.interstellarSpyProxy.list[13004].takeNum >= BaseData.EventTaskBaseMap[13004].Limit) {
			if (Model.userVo.isSkinBuy(skinList[0]) == false) {
				Txt_hadOwnArr[0].gameObject.SetActive(true);
				Txt_hadOwnArr[0].text = "不可兑换";
			}
			if (Model.userVo.isSkinBuy(skinList[1]) == false) {
				Txt_hadOwnArr[1].gameObject.SetActive(true);
				Txt_hadOwnArr[1].text = "不可兑换";
			}
		} else {
			if (Model.userVo.isSkinBuy(skinList[0]) == false) {
				Btn_exchangeHeroArr[0].gameObject.SetActive(true);
			}
			if (Model.userVo.isSkinBuy(skinList[1]) == false) {
				Btn_exchangeHeroArr[1].gameObject.SetActive(true);
			}
		}
		if (Proxy.interstellarSpyProxy.list[13005].takeNum >= BaseData.EventTaskBaseMap[13005].Limit) {
			if (Model.userVo.isSkinBuy(skinList[2]) == false) {
				Txt_hadOwnArr[2].gameObject.SetActive(true);
				Txt_hadOwnArr[2].text = "不可兑换";
			}
			if (Model.userVo.isSkinBuy(skinList[3]) == false) {
				Txt_hadOwnArr[3].gameObject.SetActive(true);
				Txt_hadOwnArr[3].text = "不可兑换";
			}
		} else {
			if (Model.userVo.isSkinBuy(skinList[2]) == false) {
				Btn_exchangeHeroArr[2].gameObject.SetActive(true);
			}
			if (Model.userVo.isSkinBuy(skinList[3]) == false) {
				Btn_exchangeHeroArr[3].gameObject.SetActive(true);
			}
		}
	}
	public void updateDrawNum() {
		Txt_drawNum.text =  Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 85) + "次";
	}
	public void updateTask3() {
		Txt_task3.text =  Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 86) + "/" + BaseData.EventTaskBaseMap[13003].MonNum;
		// Exactly one of Txt_normal and Txt_disable is shown, matching the button's enabled state.
		GameObject normalTxt = Utils.FindChild(Btn_getDrawNum.transform, "Txt_normal").gameObject;
		GameObject disableTxt = Utils.FindChild(Btn_getDrawNum.transform, "Txt_disable").gameObject;
		normalTxt.SetActive(false);
		disableTxt.SetActive(false);
		// The claim button is enabled only when item 86 covers MonNum, the count the click handler
		// checks.
		if (Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 86) >= BaseData.EventTaskBaseMap[13003].MonNum) {
			Btn_getDrawNum.isEnabled = true;
			normalTxt.SetActive(true);
		} else {
			Btn_getDrawNum.isEnabled = false;
			disableTxt.SetActive(true);
		}
	}

	/// <summary>
	/// Idle highlight: finishes the current lap from lastStopIndex, then cycles all slots at 0.05 s
	/// per step, recording each in startScrollIndex. It ends only when the coroutines are stopped.
	/// </summary>
	private IEnumerator onBtnShowRepeat() {
		int i = lastStopIndex;
		while (i < 14) {
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y);
			startScrollIndex = i;
			yield return new WaitForSeconds(0.05f);
			i ++;
		}
		while (true) {
			for (i = 0; i < 14; i ++) {
				bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y);
				startScrollIndex = i;
				yield return new WaitForSeconds(0.05f);
			}
		}
	}

	/// <summary>
	/// Spins to stopIndex. It finishes the lap from startScrollIndex+1, runs one full lap, steps
	/// from 0 to slowIndex at 0.05 s, then takes slowNum slower steps. For example, stopIndex 3
	/// with slowNum 10 gives slowIndex 7, and the slow steps visit 8..13 then 0..3, landing on 3.
	/// </summary>
	public IEnumerator onBtnShowList(int stopIndex) {
		lastStopIndex = stopIndex;
		bgShow.gameObject.SetActive(true);
		float time = 0.05f;
		// The integer Range excludes its maximum, so there are 9, 10 or 11 slow steps.
		int slowNum = UnityEngine.Random.Range(9, 12);
		int slowIndex = stopIndex - slowNum;
		if (slowIndex < 0) {
			slowIndex += 14;
		}
		for (int j = 0; j < 2; j ++) {
			int i;
			if (j == 0) {
				for (i = startScrollIndex + 1; i < 14; i ++) {
					bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y);
					yield return new WaitForSeconds(time);
				}
			} else {
				for(i = 0; i < 14; i ++) {
					bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y);
					yield return new WaitForSeconds(time);
				}
			}
		}
		int endIndex;
		for (endIndex = 0; endIndex <= slowIndex; endIndex ++) {
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[endIndex].x, turnItemPos[endIndex].y);
			yield return new WaitForSeconds(time);
		}
		// Each slow wait grows by 1.12/slowNum; with slowNum 10 the first wait is 0.08 + 0.112 +
		// 0.112 = 0.304 s, then 0.416 s, and so on.
		time = 0.08f + 1.12f / slowNum;
		int slowStep = 0;
		while (slowStep < slowNum) {
			// Wraps past slot 13 back to slot 0 when slowIndex was shifted by 14.
			if(endIndex >= 14) {
				endIndex -= 14;
			}
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[endIndex].x, turnItemPos[endIndex].y);
			slowStep ++;
			endIndex++;
			time += 1.12f / slowNum;
			// No wait after landing on the final slot, so the UI reset follows at once.
			if(slowStep != slowNum) {
				yield return new WaitForSeconds(time);
			}
		}
		Txt_start.SetActive(true);
		Txt_end.SetActive(false);
		Btn_draw.isEnabled = true;
		updateScoreNum();
		yield return new WaitForSeconds(0.1f);
		Proxy.rewardTipProxy.show();
	}

	public override void hide() {
		// Destroys the view object rather than only deactivating it.
		UnityEngine.Object.Destroy(gameObject);
	}
	void OnEnable() {
		// Subscribes only while enabled, so the reset countdown pauses while the view is inactive.
		Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming), 0);
	}
	void OnDisable() {
		Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
	}
	#region EVENT FUNCTIONS ------------------------------------------
	
	private void onTiming(GameEventArgs e) {
		// At zero the countdown is recomputed for the next cycle and fresh task data is requested
		// for the roulette event.
		if (taskUpdateLastTime <= 0) {
			var now = Proxy.timeProxy.getNowDateTime();
			taskUpdateLastTime = BaseData.EventTaskBaseMap[13001].ResetParam * 60 - ((now.Hour * 3600 + now.Minute * 60 + now.Second) % (BaseData.EventTaskBaseMap[13001].ResetParam * 60));
			new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.ROULETTE).send();
		} else {
			taskUpdateLastTime --;
		}
		Txt_taskUpdateTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemain(taskUpdateLastTime));
	}
	#endregion
}
