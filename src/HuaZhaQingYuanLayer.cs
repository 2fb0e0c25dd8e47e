/*
 * The turntable panel for the same event, adding a shop button with a red point, a red-packet
 * button, custom cell visuals and its own spin coroutines. `handlerDrawEvent` checks the cost,
 * locks the buttons and sends a single draw. The proxy then passes the result back to this view.
 * `onBtnShowRepeat` loops the highlight idly, and `onBtnShowList` decelerates it onto the drawn
 * cell. At the end it unlocks the buttons, shows the reward tip and clears `bDrawRunning`. The
 * shop red point compares the player's count of item 140 with the cheapest shop exchange task
 * found in `initSelf`.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using protocol;

public class HuaZhaQingYuanLayer : LimitActivityTurnTableLayer {
	private UIButton Btn_shop;
	private UIButton Btn_openRedpack;

	private int _nShopNeedMinPropNum;
	
	public HuaZhaQingYuanLayer() {

	}
	
	public override void show() {
		base.show();
		init(Proxy.huaZhaQingYuanActivityProxy.EventTypeId, 0);
		// The red-packet panel opens automatically only while time remains and claims are left.
		if (Proxy.openRedpackProxy.RedpackCurTimeofDuration > 0 && Proxy.openRedpackProxy.CanGetRedpackMaxTimes - Proxy.openRedpackProxy.GetCurRedpackTimes > 0) {
			Proxy.openRedpackProxy.show();
		}
		updateShopBtnRedPoint();
	}
	
	protected override void initSelf() {
		base.initSelf();
		// Starts high so the scan keeps the minimum cost: tasks costing 300 and 150 give 150. With
		// no show-type-3 tasks the value stays 100000.
		_nShopNeedMinPropNum = 100000;
		Proxy.limitActivityCommonShopPanelProxy.CurActivty = FeatureTimeKey;
		List<int> taskIdArr = new List<int>();
		foreach (KeyValuePair<int, EventTaskBaseVo> kvp in BaseData.EventTaskBaseMap) {
			if (kvp.Value.EventId != Proxy.huaZhaQingYuanActivityProxy.EventTypeId) {
				continue;
			}
			// Show-type-3 tasks of this event are the ones handed to the shared shop panel as its
			// exchange list.
			if (kvp.Value.ShowType != 3) {
				continue;
			}
			taskIdArr.Add(kvp.Value.Id);
			if (kvp.Value.MonNum < _nShopNeedMinPropNum) {
				_nShopNeedMinPropNum = kvp.Value.MonNum;
			}
		}
		Proxy.limitActivityCommonShopPanelProxy.ShopExchangeTaskIdArr = taskIdArr;
		Btn_openRedpack = Utils.FindChildByType<UIButton>(transform, "Btn_openRedpack");
		UIEventListener.Get(Btn_openRedpack.gameObject).onClick = delegate (GameObject go) {
			Proxy.openRedpackProxy.show();
		};
		Btn_openRedpack.gameObject.SetActive(false);
		// The red-packet button is visible only while the hourly activity feature is open.
		if (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.HOURLY_ACTIVITY)) { //在线活动
			Btn_openRedpack.gameObject.SetActive(true);
		}
		Btn_shop = Utils.FindChildByType<UIButton>(transform, "Btn_shop");
		UIEventListener.Get(Btn_shop.gameObject).onClick = delegate (GameObject go) {
			Proxy.limitActivityCommonShopPanelProxy.show();
		};
	}
	
	
	public override void updateDrawNeedPropNum() {
		if (Txt_drawNeedPropNum) {
			Txt_drawNeedPropNum.text = string.Format("{0}/{1}", Model.userVo.getItemValue(DrawNeedItem), DrawNeedItem.ItemNum);
		}
	}
	
	//更新任务
	public override void updateTask() {
		//任务进度
		for (int i = 0; i < 2; i++) {
			Txt_taskArr[i].text = Proxy.huaZhaQingYuanActivityProxy.list[EventTaskFromId + i].conNum / (BaseData.EventTaskBaseMap)[EventTaskFromId + i].ConNum + "/" + (BaseData.EventTaskBaseMap)[EventTaskFromId + i].Limit;
		}
	}
	
	protected override void updateTurnItemRewardItem(bool bFirstEnter = false, int drawId = 0) {
		// The shuffled copy is used only after a draw; on first entry it is discarded and the
		// existing order is kept.
		List<int> arr = Utils.RandomSortList<int>(turnItemDropIdArr);
		if (!bFirstEnter) {
			int pointOutIndex = 0;
			for (int i = 0; i < arr.Count; i++) {
				// Locates the cell holding drop 370, which is the one given the big-award tip
				// below, and the cell holding the drawn drop.
				if (BaseData.DropBaseMap[arr[i]].Id == 370) {
					pointOutIndex = i;
				}
				if (BaseData.DropBaseMap[arr[i]].Id == drawId) {
					nOnceDrawPosIndex = i;
				}
			}
			// `Range(0, 11)` with ints yields 0 to 10, so 8 of 11 calls swap drop 370 to within
			// two cells of the drawn cell. The target is clamped to the grid: a drawn index of 0
			// with an offset of -2 becomes 0.
			if (UnityEngine.Random.Range(0, 11) < 8) {
				int changeIndex = nOnceDrawPosIndex + UnityEngine.Random.Range(-2, 3);
				changeIndex = System.Math.Max(0, System.Math.Min(nDrawCellCnt - 1, changeIndex));
				int tmp = arr[pointOutIndex];
				arr[pointOutIndex] = arr[changeIndex];
				arr[changeIndex] = tmp;
			}
			
			// The swap may have moved the drawn drop, so its index is found again.
			for (int i = 0; i < arr.Count; i++) {
				if (arr[i] == drawId) {
					nOnceDrawPosIndex = i;
					break;
				}
			}
			
			turnItemDropIdArr = arr;
		}
		
		for (int i = 0; i < nDrawCellCnt; i++) {
			UISprite bg = Utils.FindChildByType<UISprite>(turnItemRewardFrontArr[i].transform, "bg");
			GameObject Img_huazhaIcon = Utils.FindChildByType<GameObject>(turnItemRewardFrontArr[i].transform, "Img_huazhaIcon");
			UISprite Img_skinIcon = Utils.FindChildByType<UISprite>(turnItemRewardFrontArr[i].transform, "Img_skinIcon");
			
			// All three visuals are hidden first, then exactly one is enabled for the cell.
			turnItemRewardItemArr[i].gameObject.SetActive(false);
			Img_huazhaIcon.SetActive(false);
			Img_skinIcon.gameObject.SetActive(false);
			UILabel txt = Utils.FindChildByType<UILabel>(turnItemRewardFrontArr[i].transform, "labCount");
			txt.text = "X" + BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin;
			
			// Hero and skin drops show a skin icon on the second background. Item 140 shows the
			// special icon, with the tip only on drop 370. Anything else uses the generic reward
			// item.
			if (BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType == (int)ITEM_TYPE.HERO ||
			    BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType == (int)ITEM_TYPE.SKIN) {
				Img_skinIcon.gameObject.SetActive(true);
				int skinId = BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId;
				if (BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType == (int)ITEM_TYPE.HERO) {
					skinId = Model.userVo.getBaseSkinId(BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId);
				}
				Img_skinIcon.spriteName = Proxy.heroProxy.getSkinShowIcon(skinId);
				bg.spriteName = "Img_cellBgNormal2";
			} else {
				if (BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType == (int)ITEM_TYPE.ITEM &&
				    BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId == 140) {
					Img_huazhaIcon.SetActive(true);
					UISprite Img_bigAwardTip = Utils.FindChildByType<UISprite>(Img_huazhaIcon.transform, "Img_bigAwardTip");
					Img_bigAwardTip.gameObject.SetActive(false);
					if (BaseData.DropBaseMap[turnItemDropIdArr[i]].Id == 370) {
						Img_bigAwardTip.gameObject.SetActive(true);
					}
				} else {
					turnItemRewardItemArr[i].updateData(new BaseRewardItemVo((protocol.ITEM_TYPE)BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemType, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[turnItemDropIdArr[i]].ItemNumMin));
				}
				bg.spriteName = "Img_cellBgNormal";
			}
		}
	}
	
	protected override void updateTime() {
		if (Txt_time) {
			protocol.CommonFeatureTime cft = Model.featureVo.getCommonFeatureTime(FeatureTimeKey);
			System.DateTime begin = Proxy.timeProxy.getDateTime(cft.beginTime);
			System.DateTime end = Proxy.timeProxy.getDateTime(cft.endTime);
			// Days are padded to two digits, giving text such as "3.05-3.12".
			Txt_time.text = string.Format("活动时间：{0}.{1:00}-{2}.{3:00}", begin.Month, begin.Day, end.Month, end.Day);
		}
	}
	
	public override IEnumerator onBtnShowRepeat() {
		// The idle spin starts at cell 7, runs to the end, then loops from 0 forever at 0.09 s per
		// cell. `startScrollIndex` records the current cell so the stopping spin can continue from
		// it.
		lastStopIndex = 7;
		for (int i = lastStopIndex; i < nDrawCellCnt; i++) {
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
			startScrollIndex = i;
			yield return new WaitForSeconds(0.09f);
		}
		
		while(true) {
			for (int i = 0; i < nDrawCellCnt; i++) {
				bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
				startScrollIndex = i;
				yield return new WaitForSeconds(0.09f);
			}
		}
	}

	
	public override IEnumerator onBtnShowList(int stopIndex) {
		bCanCloseWhenDraw = true;
		
		lastStopIndex = stopIndex;
		
		bgShow.gameObject.SetActive(true);
		
		float time = 0.09f;
		// Integer `Range(8, 13)` gives 8 to 12 slow steps, and `slowIndex` is where the slow phase
		// begins, wrapped into the ring. With 14 cells, a stop index of 3 and 10 slow steps, -7
		// becomes 7.
		int slowNum = UnityEngine.Random.Range(8, 13);
		int slowIndex = stopIndex - slowNum;
		while (slowIndex < 0) {
			slowIndex = slowIndex + nDrawCellCnt;
		}
		int i = 0;
		// When `slowIndex` lies behind the current cell, the highlight first runs to the ring's
		// end (bounded by the drop id span) and `i` then restarts from 0.
		if (slowIndex < startScrollIndex) {
			for (int l = 0; l < 1; l++) {
				int j = 0;
				if (l == 0) {
					j = startScrollIndex + 1;
				}
				for (; j < DropToId - DropFromId; j++) {
					bgShow.gameObject.transform.position = new Vector3(turnItemPos[j].x, turnItemPos[j].y, 0);
					yield return new WaitForSeconds(time);
				}
			}
		} else {
			i = startScrollIndex + 1;
		}
		
		for (; i <= slowIndex; i++) {
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
			yield return new WaitForSeconds(time);
		}
		
		// Deceleration: for 8 slow steps the waits grow 0.36, 0.50 … 1.20 s and the last step has
		// no wait. Starting at `slowIndex` + 1, the highlight ends on `stopIndex`.
		time = 0.08f + 1.12f / (float)slowNum;
		
		int slowStep = 0;
		while (slowStep < slowNum) {
			// Wraps the highlight back to the first cell.
			if (i >= nDrawCellCnt) {
				i = i - nDrawCellCnt;
			}
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
			slowStep++;
			i++;
			time = time + 1.12f / (float)slowNum;
			if (slowStep != slowNum) {
				yield return new WaitForSeconds(time);
			}
		}
		
		Txt_start.SetActive(true);
		Txt_end.SetActive(false);
		Btn_draw.isEnabled = true;
		Btn_drawTen.isEnabled = true;
		Btn_shop.isEnabled = true;
		Btn_openRedpack.isEnabled = true;
		Btn_addDrawProp.isEnabled = true;


		yield return new WaitForSeconds(0.1f);

		// This is where a single draw's stored reward is shown.
		Proxy.rewardTipProxy.show();
		updateShopBtnRedPoint();
		bDrawRunning = false;
	}
	
	public void updateShopBtnRedPoint() {
		GameObject Img_shopRedPoint = Utils.FindChildByType<GameObject>(Btn_shop.transform, "Img_shopRedPoint");
		Img_shopRedPoint.SetActive(false);
		if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 140) >= _nShopNeedMinPropNum) {
			Img_shopRedPoint.SetActive(true);
		}
	}
	
	protected override void handlerDrawEvent(GameObject obj) {
		// An active start caption means no spin is running: a press starts a draw. Otherwise the
		// press restarts the stopping coroutine toward `nOnceDrawPosIndex`.
		if (Txt_start.activeInHierarchy) {
			if (!Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, DrawNeedItem.ItemNum, true)) {
				return;
			}
			bgShow.SetActive(false);
			Txt_start.SetActive(false);
			Txt_end.SetActive(true);
			
			Btn_draw.isEnabled = false;
			Btn_drawTen.isEnabled = false;
			Btn_shop.isEnabled = false;
			Btn_addDrawProp.isEnabled = false;
			Btn_openRedpack.isEnabled = false;
			
			//抽奖
			new EventDrawRqst(FeatureTimeKey, false, 0, 0).send();
		} else {
			Btn_draw.isEnabled = false;
			Btn_drawTen.isEnabled = false;
			
			StopAllCoroutines();
			StartCoroutine(onBtnShowList(nOnceDrawPosIndex));
		}
	}
	
	protected override void handlerHideEvent(GameObject obj) {
		// The panel can close only once `bCanCloseWhenDraw` is set, which the stopping spin does
		// when it starts.
		if (bCanCloseWhenDraw) {
			Proxy.huaZhaQingYuanActivityProxy.hide();
			Proxy.rewardTipProxy.hide();
			base.handlerHideEvent(null);
		}
	}
}
