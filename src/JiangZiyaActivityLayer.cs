/*
 * Runs an event panel built around fourteen reward cards and a highlight frame, bgShow, that
 * circles them. init wires the buttons once, reads the card transforms and tasks 30001–30007 from
 * BaseData, and show refreshes the counters and resets the cards on each opening. The first draw
 * click flips every card, reorders the drop ids and starts onBtnShowRepeat, which loops the frame;
 * the next click sends a single-draw request. onBtnShowList takes a stop index and brings the
 * frame to rest on that card before showing the reward. While it runs, bRuningDraw blocks closing
 * and the task and exchange clicks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class JiangZiyaActivityLayer : UIBaseView {
	/// <summary>
	/// Item ids spent by a draw (one, or ten for the ten-draw), by the task-3 claim and by the hero
	/// exchanges; updateDrawNum, updateTask3 and updateScoreNum read the same ids.
	/// </summary>
	private const int drawNeedItemId = 122;
	private const int task3NeedItemId = 123;
	private const int exchangeNeedItemId = 124;

	/// <summary>
	/// Set on the first init so that show can call init on every opening without adding components
	/// or listeners twice.
	/// </summary>
	private bool isInit = false;

	/// <summary>
	/// Last card the looping frame reached; onBtnShowList continues from the card after it, and
	/// show sets it to -1 so that pass starts at card 0.
	/// </summary>
	private int startScrollIndex = 0;
	/// <summary>
	/// Card the last draw stopped on; onBtnShowRepeat resumes its loop from here.
	/// </summary>
	private int lastStopIndex = 0;

	private UILabel Txt_scoreNum;
	public GameObject Btn_close;
	public GameObject bgShow;
	public UILabel Txt_time;
	public LimitActivityCommonNoticBarPanel JiangZiyaHornPanel;
	public UILabel Txt_taskDesc1;
	public UILabel Txt_taskDesc2;
	public UILabel Txt_task1;
	public UILabel Txt_task2;
	public UILabel Txt_task3;
	public UILabel Txt_task3_2;
	public UIButton Btn_draw;
	public UIButton Btn_getDrawNum;
	public UIButton Btn_drawTen;
	public UIButton Btn_probility;
	public GameObject Txt_start;
	public GameObject Txt_end;
	public UILabel Txt_drawNum;

	/// <summary>
	/// World x/y of each turnItem in card order; the frame is placed at these points with z 0.
	/// </summary>
	private List<UnityEngine.Vector2> turnItemPos = new List<UnityEngine.Vector2>();
	private List<BaseRewardItem> turnItemRewardItemArr = new List<BaseRewardItem>();
	private List<TweenRotation> turnItemRewardFrontArr = new List<TweenRotation>();
	private List<TweenRotation> turnItemRewardBackArr = new List<TweenRotation>();
	/// <summary>
	/// Drop ids shown on the cards, index-aligned with the other card lists; starts as 234..247 and
	/// is replaced by a reordered list on each flip.
	/// </summary>
	private List<int> turnItemDropIdArr = new List<int>();

	private List<UIButton> Btn_exchangeHeroArr = new List<UIButton>();
	private List<UILabel> Txt_hadOwnArr = new List<UILabel>();
	/// <summary>
	/// Rewards of exchange tasks 30004–30007, flattened in task order; hero slot i reads entry i.
	/// </summary>
	private List<protocol.CommonItem> exchangeItemArr = new List<protocol.CommonItem>();

	/// <summary>
	/// True from the start of onBtnShowList until the reward tip has been shown.
	/// </summary>
	private bool bRuningDraw = false;

	/// <summary>
	/// Returns the current list object; each reorder assigns a new list, so a reference taken
	/// earlier keeps the old order.
	/// </summary>
	public List<int> TurnItemDropIdArr {
		get {
			return turnItemDropIdArr;
		}
	}

	private void init() {
		if (isInit) {
			return;
		}
		isInit = true;

		JiangZiyaHornPanel = Utils.FindChild(transform, "JiangZiyaHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();

		Utils.setUiItemWithSameName(this, new string[]{
			"Btn_close",
			"Txt_time",
			"Txt_taskDesc1",
			"Txt_taskDesc2",
			"Btn_draw",
			"Btn_drawTen",
			"Btn_probility",
			"bgShow"
		}, string.Empty);

		Utils.setUiItemWithSameName(this, new string[]{
			"Txt_task1",
		}, "Txt_taskDesc1");

		Utils.setUiItemWithSameName(this, new string[]{
			"Txt_task2",
		}, "Txt_taskDesc2");

		Utils.setUiItemWithSameName(this, new string[]{
			"Txt_task3",
			"Txt_task3_2",
		}, "Txt_taskDesc3");

		Utils.setUiItemWithSameName(this, new string[]{
			"Txt_start",
			"Txt_end",
			"Txt_drawNum",
		}, "Btn_draw");

		// Ignored mid-spin; otherwise hides through the proxy and destroys this panel's object.
		UIEventListener.Get(Btn_close).onClick = delegate(GameObject go) {
			if (bRuningDraw) {
				return;
			}
			Proxy.jiangZiyaActivityProxy.hide();
			Destroy(gameObject);
		};

		Txt_scoreNum = Utils.FindChild(transform, "Txt_scoreNum").gameObject.GetComponent<UILabel>();

		UIEventListener.Get (Btn_draw.gameObject).onClick = delegate(GameObject go) {
			if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, drawNeedItemId, 1, true)) {
				return;
			}
			// Txt_start showing means the cards are idle, so this click flips them and starts the
			// loop without sending a request; otherwise the loop is running and the click asks for
			// one draw.
			if (Txt_start.activeInHierarchy) {
				bgShow.SetActive(false);
				Txt_start.SetActive(false);
				Txt_end.SetActive(true);
				Btn_draw.isEnabled = false;
				Btn_drawTen.isEnabled = false;

				// Stops any earlier loop so that only the loop started after the flip moves the
				// frame.
				StopAllCoroutines();
				for (int i = 0; i < 14; i++) {
					turnItemRewardFrontArr[i].gameObject.SetActive(false);
					turnItemRewardBackArr[i].gameObject.SetActive(true);
					turnItemRewardBackArr[i].ResetToBeginning();
					turnItemRewardBackArr[i].PlayForward();

					// The finish callback hangs on card 0 alone, so the next step follows card 0's
					// tween.
					if (i == 0) {
						// EventDelegate.Set replaces earlier delegates, so each flip leaves one
						// callback on these tweens.
						EventDelegate.Set(turnItemRewardBackArr[i].onFinished, delegate() {
							// Reorders the drops while the backs are showing, so the new order
							// appears only as the fronts turn back.
							updateTurnItemRewardItem();
							for (int j = 0; j < 14; j++) {
								turnItemRewardFrontArr[j].ResetToBeginning();
								turnItemRewardFrontArr[j].gameObject.SetActive(true);
								turnItemRewardFrontArr[j].PlayForward();
								if (j == 0) {
									EventDelegate.Set(turnItemRewardFrontArr[j].onFinished, delegate() {
										// After a one-second pause only Btn_draw is re-enabled;
										// Btn_drawTen stays off until onBtnShowList ends.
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
			}
			else {
				// Both buttons stay disabled here; onBtnShowList is where they are turned back on.
				Btn_draw.isEnabled = false;
				Btn_drawTen.isEnabled = false;
				new EventDrawRqst(FEATURE_TIME_KEY.FENGSHEN, false, 0, 0).send();
			}
		};

		// Needs ten items and sends the request with the second argument true, against false for
		// one draw; the card state is not touched.
		UIEventListener.Get (Btn_drawTen.gameObject).onClick = delegate(GameObject go) {
			if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, drawNeedItemId, 10, true)) {
				return;
			}
			new EventDrawRqst(FEATURE_TIME_KEY.FENGSHEN, true, 0, 0).send();
		};

		// Reads turnItem1..turnItem14; every card list here depends on this fixed count of 14.
		for (int i = 0; i < 14; i++) {
			Transform tmpTsf = Utils.FindChild(transform, "turnItem" + (i + 1));
			BaseRewardItem tmpItem = Utils.FindChild(tmpTsf, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();
			turnItemPos.Add(new UnityEngine.Vector2(tmpTsf.position.x, tmpTsf.position.y));
			turnItemRewardItemArr.Add(tmpItem);

			TweenRotation tmpFrontTr = Utils.FindChild(tmpTsf, "front").gameObject.GetComponent<TweenRotation>();
			TweenRotation tmpBackTr = Utils.FindChild(tmpTsf, "back").gameObject.GetComponent<TweenRotation>();
			// Tweens start disabled so nothing rotates until the draw click resets and plays them.
			tmpFrontTr.enabled = false;
			tmpBackTr.enabled = false;
			turnItemRewardFrontArr.Add(tmpFrontTr);
			turnItemRewardBackArr.Add(tmpBackTr);

			// Card i starts with drop id 234+i.
			turnItemDropIdArr.Add(234 + i);
		}

		// true skips the reorder, so the first view shows the ids in their starting order.
		updateTurnItemRewardItem(true);

		GameObject tmpBtn_addDrawNum = Utils.FindChild(transform, "Btn_addDrawNum").gameObject;
		UIEventListener.Get(tmpBtn_addDrawNum).onClick = delegate(GameObject go) {
			if (bRuningDraw) {
				return;
			}
			Proxy.exchangeTipProxy.show(drawNeedItemId);
		};

		Txt_taskDesc1.text = BaseData.EventTaskBaseMap[30001].dsc;
		Txt_taskDesc2.text = BaseData.EventTaskBaseMap[30002].dsc;

		Btn_getDrawNum = Utils.FindChildByType<UIButton>(transform, "Btn_getDrawNum");
		UIEventListener.Get(Btn_getDrawNum.gameObject).onClick = delegate(GameObject go) {
			if (bRuningDraw) {
				return;
			}
			// Requires MonNum of task 30003 in item 123, the same threshold updateTask3 uses to
			// enable this button.
			if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, task3NeedItemId, BaseData.EventTaskBaseMap[30003].MonNum, true)) {
				return;
			}
			new EventTaskTakeRqst(FEATURE_TIME_KEY.FENGSHEN, 30003, 0).send();
		};

		for (int i = 30004; i <= 30007; i++) {
			// GiftId is a string parsed to key GiftBaseMap; a null list adds nothing for that
			// task.
			IList<GiftBaseVo> list = BaseData.GiftBaseMap[int.Parse(BaseData.EventTaskBaseMap[i].GiftId)];
			if (list == null) {
				continue;
			}
			for (int j = 0; j < list.Count; j++) {
				protocol.CommonItem item = new protocol.CommonItem();
				item.ItemType = (ITEM_TYPE)list[j].ItemType;
				item.ItemId = list[j].ItemId;
				item.ItemNum = list[j].ItemNum;
				exchangeItemArr.Add(item);
			}
		}

		// Fills the four hero slots: slot i uses exchangeItemArr[i] and task 30004+i, so the list
		// needs at least four entries.
		for (int i = 0; i < 4; i++) {
			// Copy of i for the click closure; the closure would otherwise capture the shared loop
			// variable and see 4 on every button.
			int index = i;
			UISprite tmpHero = Utils.FindChildByType<UISprite>(transform, "Img_exchangeHero" + (i + 1));
			int skinId = exchangeItemArr[i].ItemId;
			// Hero rewards map to their base skin id; other types use ItemId directly as the skin
			// id.
			if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO) {
				skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
			}
			tmpHero.spriteName = Proxy.heroProxy.getSkinShowIcon(skinId);

			Txt_hadOwnArr.Add(Utils.FindChildByType<UILabel>(transform, "Txt_hadOwn" + (i+1)));
			UIButton tmpbutton = Utils.FindChildByType<UIButton>(transform, "Btn_exchangeHero" + (i+1));
			Btn_exchangeHeroArr.Add(tmpbutton);
			UILabel Txt_exchangeNeedNum = Utils.FindChildByType<UILabel>(tmpbutton.transform, "Txt_exchangeNeedNum");
			Txt_exchangeNeedNum.text = BaseData.EventTaskBaseMap[30004 + i].MonNum + "兑换";
			// A skin missing from SkinIdBaseMap leaves the name blank.
			SkinIdBaseVo vo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
			Utils.FindChildByType<UILabel>(tmpHero.transform, "Txt_heroName").text = vo != null ? vo.Name : string.Empty;

			UIEventListener.Get(tmpbutton.gameObject).onClick = delegate(GameObject go) {
				if (bRuningDraw) {
					return;
				}
				if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, exchangeNeedItemId, BaseData.EventTaskBaseMap[30004 + index].MonNum, true)) {
					return;
				}
				new EventTaskTakeRqst(FEATURE_TIME_KEY.FENGSHEN, 30004 + index, 0).send();
			};
		}

		UIEventListener.Get(Btn_probility.gameObject).onClick = delegate(GameObject go) {
			Proxy.commonDesTipProxy.TitleStr = "概率公示";
			Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.jiangZiyaActivityProxy.probabilityArr;
			Proxy.commonDesTipProxy.show();
		};
	}

	public override void show() {
		init();
		base.show();
		CommonFeatureTime cft = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.FENGSHEN);
		System.DateTime startDateTime = Proxy.timeProxy.getDateTime(cft.beginTime);
		System.DateTime endDateTime = Proxy.timeProxy.getDateTime(cft.endTime);
		// {1:00} pads the month and day to two digits, so month 3 prints as 03.
		Txt_time.text = string.Format("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", startDateTime.Year, startDateTime.Month, startDateTime.Day, endDateTime.Year, endDateTime.Month, endDateTime.Day);
		// conNum is divided by the task's ConNum with integer division: conNum 250 with ConNum 100
		// shows 2, followed by /Limit.
		Txt_task1.text = (Proxy.jiangZiyaActivityProxy.list[30001].conNum / BaseData.EventTaskBaseMap[30001].ConNum) + "/" + BaseData.EventTaskBaseMap[30001].Limit;
		Txt_task2.text = (Proxy.jiangZiyaActivityProxy.list[30002].conNum / BaseData.EventTaskBaseMap[30002].ConNum) + "/" + BaseData.EventTaskBaseMap[30002].Limit;
		updateTask3();

		// With -1, onBtnShowList's first pass begins at card 0; the frame is parked on card 0.
		startScrollIndex = -1;
		lastStopIndex = 0;
		bgShow.transform.position = new UnityEngine.Vector3(turnItemPos[0].x, turnItemPos[0].y, 0f);

		updateScoreNum();
		updateDrawNum();

		Txt_end.SetActive(false);
		Txt_start.SetActive(true);
		// Puts every card back on its front face.
		for (int i = 0; i < 14; i++) {
			turnItemRewardFrontArr[i].gameObject.SetActive(true);
			turnItemRewardBackArr[i].gameObject.SetActive(false);
		}

		JiangZiyaHornPanel.show(FEATURE_TIME_KEY.FENGSHEN);
		updateHeroExchangeStatus();
	}

	/// <summary>
	/// Without bFirstEnter the ids are reordered first; each card then shows the drop's type, id
	/// and ItemNumMin as its count.
	/// </summary>
	private void updateTurnItemRewardItem(bool bFirstEnter = false) {
		if (!bFirstEnter) {
			System.Random rd = new System.Random();
			List<int> tmpList = new List<int>();
			foreach (int i in turnItemDropIdArr) {
				// Each id is inserted at a random index below the current count, building a new
				// list that replaces the field.
				tmpList.Insert(rd.Next(tmpList.Count), i);
			}
			turnItemDropIdArr = tmpList;
		}

		for (int i = 0; i < 14; i++) {
			turnItemRewardItemArr[i].updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));
		}
	}

	public void updateScoreNum() {
		Txt_scoreNum.text = "已拥有:" + Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, exchangeNeedItemId);
	}

	public void updateHeroExchangeStatus () {
		List<int> skinIdList = new List<int>();
		for (int i = 0; i < exchangeItemArr.Count; i++) {
			int skinId = exchangeItemArr[i].ItemId;
			if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO) {
				skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
			}
			skinIdList.Add(skinId);
		}

		// Both controls are hidden first, then one is shown: the owned label if the skin is
		// bought, otherwise the exchange button.
		for (int i = 0; i < 4; i++) {
			Btn_exchangeHeroArr[i].gameObject.SetActive(false);
			Txt_hadOwnArr[i].gameObject.SetActive(false);
			if (Model.userVo.isSkinBuy(skinIdList[i])) {
				Txt_hadOwnArr[i].gameObject.SetActive(true);
				Txt_hadOwnArr[i].text = "已拥有";
			}
			else {
				Btn_exchangeHeroArr[i].gameObject.SetActive(true);
			}
		}
	}

	public void updateDrawNum() {
		Txt_drawNum.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, drawNeedItemId) + "次";
	}

	public void updateTask3 () {
		Txt_task3.text = BaseData.EventTaskBaseMap[30003].MonNum + "次";
		Txt_task3_2.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, task3NeedItemId) + "/" + BaseData.EventTaskBaseMap[30003].MonNum;
		GameObject Txt_normal = Utils.FindChild(Btn_getDrawNum.transform, "Txt_normal").gameObject;
		GameObject Txt_disable = Utils.FindChild(Btn_getDrawNum.transform, "Txt_disable").gameObject;
		Txt_normal.SetActive(false);
		Txt_disable.SetActive(false);
		// Button is enabled only when the held count reaches MonNum, the same count the click
		// checks.
		if (Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, task3NeedItemId) >= BaseData.EventTaskBaseMap[30003].MonNum) {
			Btn_getDrawNum.isEnabled = true;
			Txt_normal.SetActive(true);
		}
		else {
			Btn_getDrawNum.isEnabled = false;
			Txt_disable.SetActive(true);
		}
	}

	/// <summary>
	/// Finishes the lap from lastStopIndex to card 13, then circles 0..13 at 0.05 s a step; it
	/// never ends by itself and stops only through StopAllCoroutines or the object's destruction.
	/// </summary>
	private IEnumerator onBtnShowRepeat() {
		for (int i = lastStopIndex; i < 14; i++) {
			bgShow.gameObject.transform.position = new UnityEngine.Vector3(turnItemPos[i].x, turnItemPos[i].y, 0f);
			startScrollIndex = i;
			yield return new WaitForSeconds(0.05f);
		}
			
		while (true) {
			for (int i = 0; i < 14; i++) {
				bgShow.gameObject.transform.position = new UnityEngine.Vector3(turnItemPos[i].x, turnItemPos[i].y, 0f);
				startScrollIndex = i;
				yield return new WaitForSeconds(0.05f);
			}
		}
	}
		
	public IEnumerator onBtnShowList(int stopIndex) {
		bRuningDraw = true;
		// Saved so the next onBtnShowRepeat loop starts from the card where this spin stopped.
		lastStopIndex = stopIndex;
		bgShow.gameObject.SetActive(true);
		float time = 0.05f;
		// Unity's int Range excludes the maximum, giving 9 to 11 slow steps.
		int slowNum = UnityEngine.Random.Range(9, 12);
		// The slow phase begins slowNum cards before the stop, wrapped into 0..13: stopIndex 3
		// with slowNum 10 gives -7, then 7.
		int slowIndex = stopIndex - slowNum;
		if (slowIndex < 0) {
			slowIndex += 14;
		}
		// Two fast laps: the first from the card after startScrollIndex to 13, the second a full
		// 0..13.
		for (int j = 0; j < 2; j++) {
			for (int i = j == 0 ? startScrollIndex + 1 : 0; i < 14; i++) {
				bgShow.gameObject.transform.position = new UnityEngine.Vector3(turnItemPos[i].x, turnItemPos[i].y, 0f);
				yield return new WaitForSeconds(time);
			}
		}
		int index = 0;
		// Fast run up to slowIndex; index ends one past it.
		for (int i = 0; i <= slowIndex; i++) {
			bgShow.gameObject.transform.position = new UnityEngine.Vector3(turnItemPos[i].x, turnItemPos[i].y, 0f);
			index = i + 1;
			yield return new WaitForSeconds(time);
		}

		// Each slow step adds 1.12/slowNum before waiting, so with slowNum 10 the waits grow from
		// 0.304 s to 1.2 s; the last wait is 1.2 s for any slowNum.
		time = 0.08f + 1.12f / (float)slowNum;
		int slowStep = 0;
		while (slowStep < slowNum) {
			// With slowIndex 7 and slowNum 10, the steps visit 8..13 and then 0..3, ending on
			// stopIndex 3.
			if (index >= 14) {
				index -= 14;
			}
			bgShow.gameObject.transform.position = new UnityEngine.Vector3(turnItemPos[index].x, turnItemPos[index].y, 0f);
			slowStep++;
			index++;
			time += 1.12f / (float)slowNum;
			// There is no wait after the final step, so the reset below follows the landing at
			// once.
			if (slowStep != slowNum) {
				yield return new WaitForSeconds(time);
			}
		}
			
		Txt_start.SetActive(true);
		Txt_end.SetActive(false);
		Btn_draw.isEnabled = true;
		Btn_drawTen.isEnabled = true;
		updateScoreNum();
		// Short pause before the reward tip; bRuningDraw clears only after the tip is shown.
		yield return new WaitForSeconds(0.1f);
		Proxy.rewardTipProxy.show();
		bRuningDraw = false;
	}
}
