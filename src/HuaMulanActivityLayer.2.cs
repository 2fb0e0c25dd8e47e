/*
 * A limited-time turntable event panel that adds hero exchanges and one special task on top of the
 * shared turntable layer. `show` calls `init` with the event type before the base `show`.
 * `initSelf` finds the widgets and builds `exchangeItemArr` from the gift contents of four
 * consecutive exchange tasks starting at `ExchangeTaskFromId`. It then wires buttons that check
 * the item cost and send an `EventTaskTakeRqst`, and fills the labels once through the three
 * public update methods. Every click handler and the close handler do nothing while `bDrawRunning`
 * is set.
 */
using UnityEngine;
using System.Collections.Generic;

using protocol;

public class HuaMulanActivityLayer : LimitActivityTurnTableLayer {
	
	private UILabel Txt_scoreNum;
	private UILabel Txt_specialTask;
	private UIButton Btn_getDrawNum;
	
	private List<UIButton> Btn_exchangeHeroArr = new List<UIButton>();
	private List<UILabel> Txt_hadOwnArr = new List<UILabel>();
	
	private List<CommonItem> exchangeItemArr = new List<CommonItem>();

	public HuaMulanActivityLayer() {
	}
	
	public override void show() {
		init(Proxy.huaMulanActivityProxy.EventTypeId, 0);
		base.show();
	}
	
	protected override void initSelf() {
		base.initSelf();
		
		Txt_scoreNum = Utils.FindChildByType<UILabel>(transform, "Txt_scoreNum");
		Txt_specialTask = Utils.FindChildByType<UILabel>(transform, "Txt_specialTask");
		Btn_getDrawNum = Utils.FindChildByType<UIButton>(transform, "Btn_getDrawNum");
		UIEventListener.Get(Btn_getDrawNum.gameObject).onClick = delegate (GameObject go) {
			if (bDrawRunning) {
				return;
			}
			// The check uses the task's MonNum as the cost, as updateTask3 does when it enables the
			// button.
			if (!Proxy.userProxy.costItemEnough(Proxy.huaMulanActivityProxy.SpecialEventTaskExchangeNeedItem.ItemType, Proxy.huaMulanActivityProxy.SpecialEventTaskExchangeNeedItem.ItemId, BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.SpecialEventTaskId].MonNum, true)) {
				return;
			}
			new EventTaskTakeRqst(FeatureTimeKey, Proxy.huaMulanActivityProxy.SpecialEventTaskId, 0).send();
		};

		// Items are appended in task order and, within a task, in gift order; the display loop
		// below pairs entry i of `exchangeItemArr` with task `ExchangeTaskFromId` + i.
		for (int i = Proxy.huaMulanActivityProxy.ExchangeTaskFromId; i < Proxy.huaMulanActivityProxy.ExchangeTaskFromId + 4; i++) {
			// `GiftId` is stored as text, so `int.Parse` throws on a value that is not a whole
			// number.
			List<CommonItem> giftItemArr = LimitActivityUtils.getGiftItemByGiftId(int.Parse(BaseData.EventTaskBaseMap[i].GiftId));
			for (int j = 0; j < giftItemArr.Count; j++) {
				CommonItem item = new CommonItem();
				item.ItemType = giftItemArr[j].ItemType;
				item.ItemId = giftItemArr[j].ItemId;
				item.ItemNum = giftItemArr[j].ItemNum;
				
				exchangeItemArr.Add(item);
			}
		}
		
		for (int i = 0; i < 4; i++) {
			// Each handler captures its own copy of the index; capturing `i` directly would make
			// every button see the loop's final value, 4.
			int index = i;
			UISprite Img_exchangeHero = Utils.FindChildByType<UISprite>(transform, "Img_exchangeHero" + (i + 1));
			int skinId = exchangeItemArr[i].ItemId;
			if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO) {
				// A hero reward is shown and checked for ownership through its base skin id.
				skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
			}
			Img_exchangeHero.spriteName = Proxy.heroProxy.getSkinShowIcon(skinId);
			Txt_hadOwnArr.Add(Utils.FindChildByType<UILabel>(Img_exchangeHero.transform, "Txt_hadOwn"));
			UIButton Btn_exchangeHero = Utils.FindChildByType<UIButton>(Img_exchangeHero.transform, "Btn_exchangeHero");
			Btn_exchangeHeroArr.Add(Btn_exchangeHero);
			UILabel Txt_exchangeNeedNum = Utils.FindChildByType<UILabel>(Btn_exchangeHero.transform, "Txt_exchangeNeedNum");
			Txt_exchangeNeedNum.text = BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.ExchangeTaskFromId + i].MonNum + "兑换";
			// A skin missing from `SkinIdBaseMap` leaves the name label empty instead of throwing.
			SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
			Utils.FindChildByType<UILabel>(Img_exchangeHero.transform, "Txt_heroName").text = skinIdBaseVo != null ? skinIdBaseVo.Name : string.Empty;
			UIEventListener.Get(Btn_exchangeHero.gameObject).onClick = delegate (GameObject go) {
				if (bDrawRunning) {
					return;
				}
				if (!Proxy.userProxy.costItemEnough(BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.ExchangeTaskFromId + index].MonType,
				                                    BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.ExchangeTaskFromId + index].MonId,
				                                    BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.ExchangeTaskFromId + index].MonNum,
				                                    true)) {
					return;
				}
				new EventTaskTakeRqst(FeatureTimeKey, Proxy.huaMulanActivityProxy.ExchangeTaskFromId + index, 0).send();
			};
		}

		updateHeroExchangeStatus();
		updateScoreNum();
		updateTask3();
	}
	
	public void updateScoreNum() {
		// NGUI colour markup: each `[RRGGBBAA]` tag is closed by `[-]`, so the caption and the
		// owned count get separate colours.
		Txt_scoreNum.text = string.Format("[FFC718FF]已拥有:[00FF00FF]{0}[-][-]", Model.userVo.getItemValue(Proxy.huaMulanActivityProxy.ExchangeNeedItem));
	}
	
	public void updateHeroExchangeStatus() {
		List<int> skinIdArr = new List<int>();
		// Skin ids are rebuilt on every call because `getBaseSkinId` is read from the current user
		// data.
		for (int i = 0; i < exchangeItemArr.Count; i++) {
			int skinId = exchangeItemArr[i].ItemId;
			if (exchangeItemArr[i].ItemType == ITEM_TYPE.HERO) {
				skinId = Model.userVo.getBaseSkinId(exchangeItemArr[i].ItemId);
			}
			skinIdArr.Add(skinId);
		}
		// Both widgets are hidden first, then exactly one is shown: the owned label if the skin is
		// bought, otherwise the exchange button.
		for (int i = 0; i < 4; i++) {
			Btn_exchangeHeroArr[i].gameObject.SetActive(false);
			Txt_hadOwnArr[i].gameObject.SetActive(false);
			if (Model.userVo.isSkinBuy(skinIdArr[i])) {
				Txt_hadOwnArr[i].gameObject.SetActive(true);
				Txt_hadOwnArr[i].text = "已拥有";
			} else {
				Btn_exchangeHeroArr[i].gameObject.SetActive(true);
			}
		}
	}
	
	public void updateTask3() {
		// Shows "owned/needed", for example "3/5" while the task's `MonNum` is 5.
		Txt_specialTask.text = Model.userVo.getItemValue(Proxy.huaMulanActivityProxy.SpecialEventTaskExchangeNeedItem.ItemType, Proxy.huaMulanActivityProxy.SpecialEventTaskExchangeNeedItem.ItemId) + "/" + BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.SpecialEventTaskId].MonNum;
		
		GameObject Txt_normal = Utils.FindChild(Btn_getDrawNum.transform, "Txt_normal").gameObject;
		GameObject Txt_disable = Utils.FindChild(Btn_getDrawNum.transform, "Txt_disable").gameObject;
		
		Txt_normal.SetActive(false);
		Txt_disable.SetActive(false);
		// The button enables once the count reaches `MonNum`: owning 5 with a cost of 5 enables
		// it, owning 4 disables it and shows the disabled caption.
		if (Model.userVo.getItemValue(Proxy.huaMulanActivityProxy.SpecialEventTaskExchangeNeedItem.ItemType, Proxy.huaMulanActivityProxy.SpecialEventTaskExchangeNeedItem.ItemId) >= BaseData.EventTaskBaseMap[Proxy.huaMulanActivityProxy.SpecialEventTaskId].MonNum) {
			Btn_getDrawNum.isEnabled = true;
			Txt_normal.SetActive(true);
		} else {
			Btn_getDrawNum.isEnabled = false;
			Txt_disable.SetActive(true);
		}
	}
	
	//更新任务
	public override void updateTask() {
		//任务进度
		for (int i = 0; i < 2; i++) {
			// Integer division turns raw progress into completed rounds: `conNum` 7 with `ConNum`
			// 3 shows "2/" followed by the task's `Limit`.
			Txt_taskArr[i].text = Proxy.huaMulanActivityProxy.list[EventTaskFromId + i].conNum / (BaseData.EventTaskBaseMap)[EventTaskFromId + i].ConNum + "/" + (BaseData.EventTaskBaseMap)[EventTaskFromId + i].Limit;
		}
	}
	
	public override void updateDrawNeedPropNum() {
		// A Unity object tests false when it is null or destroyed, so the label is only written
		// when it exists.
		if (Txt_drawNeedPropNum) {
			Txt_drawNeedPropNum.text = string.Format("{0}/{1}", Model.userVo.getItemValue(DrawNeedItem), DrawNeedItem.ItemNum);
		}
	}
	
	protected override void handlerHideEvent(GameObject obj) {
		// Closing is refused while a draw animation runs; otherwise the proxy is hidden before the
		// base close runs.
		if (bDrawRunning) {
			return;
		}
		Proxy.huaMulanActivityProxy.hide();
		
		base.handlerHideEvent(obj);
	}
}
