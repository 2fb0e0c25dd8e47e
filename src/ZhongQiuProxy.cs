/*
 * Keeps mid-autumn event state and reacts to server messages and game events for it. On
 * construction it loads required item amounts from config. EventDataInfo replies fill list and
 * then show the view, and EventTaskTake replies bump takeNum and refresh the affected counters.
 * EventNoticeLog lists are forwarded to the view's notice panel. Replies for other feature keys
 * are ignored by checking the stored request that produced them.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZhongQiuProxy : UIProxy<ZhongQiuLayer>
{
	/// <summary>
	/// Task state keyed by task id; after an EventDataInfo reply it holds every id 6001–6007.
	/// </summary>
	public Dictionary<int,protocol.CommonEventTask> list = new Dictionary<int,  protocol.CommonEventTask>();
	/// <summary>
	/// Required item amounts keyed by item id 53–60.
	/// </summary>
	public Dictionary<int,int> exchageNeedNumMap = new Dictionary<int, int> ();

	public ZhongQiuProxy ():base()
	{
		init ();
		this.initData ();
		MsgManager.Instance.addEventListener (protocol.MSG.EventDataInfo, onEventDataInfo);
		MsgManager.Instance.addEventListener (protocol.MSG.EventTaskTake, onEventTaskTake);
		MsgManager.Instance.addEventListener (protocol.MSG.EventNoticeLog, onEventNoticeLog);
		Model.eventManager.addEventListener (BaseEvent.FeatureTime, onFeatureTime);
		Model.eventManager.addEventListener (BaseEvent.ExchangeFinish, onExchange);

	}

	void initData() {
		// 53–56 come from the gift entries behind task 6003's MonId whose ItemType is 13; 57–60
		// are the MonNum of tasks 6004–6007. Config must be loaded before this proxy is built.
		IList<GiftBaseVo> giftList = BaseData.GiftBaseMap [BaseData.EventTaskBaseMap[6003].MonId];
		for (int i = 0; i<giftList.Count; i++) {
			if (giftList [i].ItemType == 13) {
				switch (giftList [i].ItemId) {
				case 53:
					exchageNeedNumMap [53] = giftList [i].ItemNum;
					break;
				case 54:
					exchageNeedNumMap [54] = giftList [i].ItemNum;
					break;
				case 55:
					exchageNeedNumMap [55] = giftList [i].ItemNum;
					break;
				case 56:
					exchageNeedNumMap [56] = giftList [i].ItemNum;
					break;
				}
			}
		}
		exchageNeedNumMap [57] = BaseData.EventTaskBaseMap [6004].MonNum;
		exchageNeedNumMap [58] = BaseData.EventTaskBaseMap [6005].MonNum;
		exchageNeedNumMap [59] = BaseData.EventTaskBaseMap [6006].MonNum;
		exchageNeedNumMap [60] = BaseData.EventTaskBaseMap [6007].MonNum;
	}

	private void onEventDataInfo(GameEventArgs e) {
		protocol.EventDataInfoResponse response = (e.data as protocol.Message).response.eventDataInfoResponse;
		protocol.EventDataInfoRequest request = NetManager.Instance.getRqstMessage (protocol.MSG.EventDataInfo).request
			.eventDataInfoRequest as protocol.EventDataInfoRequest;
		// Which event a reply belongs to is taken from the last request sent for this message.
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.MID_AUTUMN) {
			return;
		}
		Model.userVo.updateFinal(response.commonItemList);

		for (int i = 6001; i <= 6007; i++) {
			protocol.CommonEventTask task = response.list.Find (delegate (protocol.CommonEventTask obj) {
				return obj.id == i;
			});
			// Tasks absent from the reply become zeroed entries, so view lookups such as
			// list[6001] do not miss.
			if (task == null) {
				task = new protocol.CommonEventTask ();
				task.id = i;
				task.conNum = 0;
				task.takeNum = 0;
			}
			this.list [i] = task;
		}


		this.show ();
	}

	private void onEventTaskTake(GameEventArgs e) {
		protocol.EventTaskTakeResponse response = (e.data as protocol.Message).response.EventTaskTakeResponse;
		protocol.EventTaskTakeRequest request = NetManager.Instance.getRqstMessage (protocol.MSG.EventTaskTake).request
			.eventTaskTakeRequest as protocol.EventTaskTakeRequest;
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.MID_AUTUMN) {
			return;
		}
		// The task must already be in list, so a take reply needs an earlier EventDataInfo reply.
		list[request.taskId].takeNum ++;
		Model.userVo.update(response.commonUpdate);
		Proxy.rewardTipProxy.updateReward(response.commonUpdate);
		Proxy.rewardTipProxy.show ();
		if (view != null && view.gameObject.activeInHierarchy) {
			// Tasks 6004–6006 refresh their own item plus item 60; 6007 refreshes only 60, and
			// 6003 refreshes all eight.
			switch (request.taskId) {
			case 6004:
				view.updateExchangeTxt (57);
				view.updateExchangeTxt (60);
				break;
			case 6005:
				view.updateExchangeTxt (58);
				view.updateExchangeTxt (60);
				break;
			case 6006:
				view.updateExchangeTxt (59);
				view.updateExchangeTxt (60);
				break;
			case 6007:
				view.updateExchangeTxt (60);
				break;
			case 6003:
				view.updateExchangeTxt (0);
				break;
			}
		}
	}

	private void onFeatureTime(GameEventArgs e) {
		protocol.FEATURE_TIME_KEY featureTimeKey = (protocol.FEATURE_TIME_KEY)e.data;
		if (featureTimeKey != protocol.FEATURE_TIME_KEY.MID_AUTUMN) {
			return;
		}
		if (view != null && view.gameObject.activeInHierarchy) {
			// Data is re-requested only while the view is open; its reply then calls show again.
			new EventDataInfoRqst (protocol.FEATURE_TIME_KEY.MID_AUTUMN).send ();
		}
	}

	private void onExchange(GameEventArgs e) {
		if (view != null && view.gameObject.activeInHierarchy) {
			// Only items 53–56 are refreshed after an exchange, which also recomputes the
			// make-button dot.
			for (int i = 53; i <= 56; i++) {
				view.updateExchangeTxt (i);
			}
		}
	}

	private void onEventNoticeLog(GameEventArgs e) {
		protocol.EventNoticeLogResponse response = (e.data as protocol.Message).response.EventNoticeLogResponse;
		protocol.EventNoticeLogRequest request = NetManager.Instance.getRqstMessage (protocol.MSG.EventNoticeLog).request
			.eventNoticeLogRequest as protocol.EventNoticeLogRequest;
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.MID_AUTUMN) {
			return;
		}
		// Logs are dropped unless the notice panel is active.
		if (view != null && view.zhongQiuHornPanel.gameObject.activeInHierarchy) {
			view.zhongQiuHornPanel.showLogs (response.list);
		}
	}

}
