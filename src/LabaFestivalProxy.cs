/*
 * Keeps the state of the LA_BA_FESTIVAL activity and updates LabaFestivalLayer from server replies
 * and local events. The constructor registers the handlers and fills exchageNeedNumMap, which maps
 * an item id to an amount, from tasks 17003–17007. Each message handler drops replies whose stored
 * request carries another feature key. onEventDataInfo fills list for tasks 17001–17007 and shows
 * the view, and onEventTaskTake counts the take, applies the rewards and refreshes the exchange
 * texts tied to that task.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class LabaFestivalProxy : UIProxy<LabaFestivalLayer> {
	public List<string> probabilityArr;

	public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();
	public Dictionary<int, int> exchageNeedNumMap = new Dictionary<int, int>();
	public LabaFestivalProxy () {
		init();
		initData();
		MsgManager.Instance.addEventListener(MSG.EventDataInfo, new VelvitroEvent(onEventDataInfo));
		MsgManager.Instance.addEventListener(MSG.EventTaskTake, new VelvitroEvent(onEventTaskTake));
		MsgManager.Instance.addEventListener(MSG.EventNoticeLog, new VelvitroEvent(onEventNoticeLog));
		Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(onFeatureTime));
		Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, new VelvitroEvent(onExchange));
		// The probability lines come from the same five tasks, 17003–17007.
		probabilityArr = Utils.getGiftProbabilityStrArrByEventTaskId(new List<int>{
			17003,
			17004,
			17005,
			17006,
			17007,
		});
	}

	private void initData () {
		// Amounts for items 93–96 come from the gift at task 17003's MonId; other types and ids
		// are skipped, and an item absent from the gift gets no key.
		IList<GiftBaseVo> giftBaseVoList = BaseData.GiftBaseMap[BaseData.EventTaskBaseMap[17003].MonId];
		for (int i = 0; i < giftBaseVoList.Count; i++) {
			if (giftBaseVoList[i].ItemType != (int)ITEM_TYPE.ITEM) {
				continue;
			}
			switch (giftBaseVoList[i].ItemId) {
				case 93:
					exchageNeedNumMap[93] = giftBaseVoList[i].ItemNum;
					break;
				case 94:
					exchageNeedNumMap[94] = giftBaseVoList[i].ItemNum;
					break;
				case 95:
					exchageNeedNumMap[95] = giftBaseVoList[i].ItemNum;
					break;
				case 96:
					exchageNeedNumMap[96] = giftBaseVoList[i].ItemNum;
					break;
			}
		}
		
		// Items 97–100 take the MonNum of tasks 17004–17007, in that order.
		exchageNeedNumMap[97] = BaseData.EventTaskBaseMap[17004].MonNum;
		exchageNeedNumMap[98] = BaseData.EventTaskBaseMap[17005].MonNum;
		exchageNeedNumMap[99] = BaseData.EventTaskBaseMap[17006].MonNum;
		exchageNeedNumMap[100] = BaseData.EventTaskBaseMap[17007].MonNum;
	}
	
	private void onEventDataInfo (GameEventArgs e) {
		EventDataInfoResponse rsp = (e.data as Message).response.eventDataInfoResponse;
		EventDataInfoRequest rqst = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
		if (rqst.featureTimeKey != FEATURE_TIME_KEY.LA_BA_FESTIVAL) {
			return;	
		}
		Model.userVo.updateFinal(rsp.commonItemList);
		for (int i = 17001; i <= 17007; i++) {
			// Tasks the reply leaves out get a zeroed entry, so after this loop list holds all
			// seven ids.
			CommonEventTask cet = rsp.list.Find(a => a.id == i);
			if (cet == null) {
				cet = new CommonEventTask();
				cet.id = i;
				cet.conNum = 0;
				cet.takeNum = 0;
			}
			list[i] = cet;
		}
		show();
	}
	
	private void onEventTaskTake (GameEventArgs e) {
		EventTaskTakeResponse rsp = (e.data as Message).response.EventTaskTakeResponse;
		EventTaskTakeRequest rqst = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
		if (rqst.featureTimeKey != FEATURE_TIME_KEY.LA_BA_FESTIVAL) {
			return;	
		}
		// Needs list to hold taskId, so onEventDataInfo must have run first; a missing key throws
		// KeyNotFoundException.
		list[rqst.taskId].takeNum++;
		Model.userVo.update(rsp.commonUpdate);
		Proxy.rewardTipProxy.updateReward(rsp.commonUpdate);
		Proxy.rewardTipProxy.show();
		if (view != null && view.gameObject.activeInHierarchy) {
			// Tasks 17004–17006 refresh their own item and item 100 as well; 17003 passes 0.
			switch (rqst.taskId) {
				case 17004:
					view.updateExchangeTxt(97);
					view.updateExchangeTxt(100);
					break;
				case 17005:
					view.updateExchangeTxt(98);
					view.updateExchangeTxt(100);
					break;
				case 17006:
					view.updateExchangeTxt(99);
					view.updateExchangeTxt(100);
					break;
				case 17007:
					view.updateExchangeTxt(100);
					break;
				case 17003:
					view.updateExchangeTxt(0);
					break;
			}
		}
	}
	
	private void onFeatureTime (GameEventArgs e) {
		FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
		if (key != FEATURE_TIME_KEY.LA_BA_FESTIVAL) {
			return;	
		}
		// A feature-time change triggers a fresh data request only while the view is visible.
		if (view != null && view.gameObject.activeInHierarchy) {
			new EventDataInfoRqst(FEATURE_TIME_KEY.LA_BA_FESTIVAL).send();
		}
	}

	private void onExchange (GameEventArgs e) {
		if (view != null && view.gameObject.activeInHierarchy) {
			for (int i = 93; i <= 96; i++) {
				view.updateExchangeTxt(i);
			}
		}
	}

	private void onEventNoticeLog (GameEventArgs e) {
		EventNoticeLogResponse rsp = (e.data as Message).response.EventNoticeLogResponse;
		EventNoticeLogRequest rqst = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
		if (rqst.featureTimeKey != FEATURE_TIME_KEY.LA_BA_FESTIVAL) {
			return;	
		}
		// Logs reach the horn panel only while the panel is active.
		if (view != null && view.labaHornPanel.gameObject.activeInHierarchy) {
			view.labaHornPanel.showLogs(rsp.list);
		}
	}
}
