/*
 * Keeps the data for event type 37 and routes server replies to `HuaZhaQingYuanLayer`. The
 * constructor registers network and model listeners, then scans the base tables for the event's
 * lowest and highest task ids and its lowest drop id. Each network handler reads the matching
 * request back from `NetManager` and ignores replies whose `featureTimeKey` belongs to another
 * event. Handlers update the user model first and touch the view only when it exists and is active
 * in the hierarchy. `onEventDataInfo` must run before task takes, because it fills `list` for
 * every task id in range and then opens the layer.
 */
using UnityEngine;
using System.Collections.Generic;

using protocol;

public class HuaZhaQingYuanActivityProxy : UIProxy<HuaZhaQingYuanLayer> {
	
	public FEATURE_TIME_KEY FeatureTimeKey;

	public int EventTypeId = 37;

	public int EventTaskFromId;
	
	public int EventTaskToId;
	
	public CommonItem ExchangeNeedItem;

	public int DropFromId;

	public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

	public HuaZhaQingYuanActivityProxy() {
		init();
		MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo, 0);
		MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake, 0);
		MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw, 0);
		MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog, 0);
		
		Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime, 0);
		Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange, 0);
		
		// Throws if the event type has no `EventTypeBaseMap` entry.
		FeatureTimeKey = (FEATURE_TIME_KEY)BaseData.EventTypeBaseMap[EventTypeId].param;
		// Min/max scan over this event's tasks: ids 5, 3 and 8 give `EventTaskFromId` 3 and
		// `EventTaskToId` 8.
		foreach (KeyValuePair<int, EventTaskBaseVo> kvp in BaseData.EventTaskBaseMap) {
			if (kvp.Value.EventId == EventTypeId) {
				if (EventTaskFromId == 0) {
					EventTaskFromId = kvp.Value.Id;
					EventTaskToId = kvp.Value.Id;
				} else {
					if (EventTaskFromId > kvp.Value.Id) {
						EventTaskFromId = kvp.Value.Id;
					}
					if (EventTaskToId < kvp.Value.Id) {
						EventTaskToId = kvp.Value.Id;
					}
				}
			}
		}

		ExchangeNeedItem = LimitActivityUtils.getExchangeNeedItem(EventTypeId);
		
		// Only the smallest drop id is kept.
		foreach (KeyValuePair<int, DropBaseVo> kvp in BaseData.DropBaseMap) {
			if (kvp.Value.Type == EventTypeId) {
				if (DropFromId == 0) {
					DropFromId = kvp.Value.Id;
				} else if (DropFromId > kvp.Value.Id) {
					DropFromId = kvp.Value.Id;
				}
			}
		}
	}
	
	private void onEventDataInfo(GameEventArgs e) {
		EventDataInfoResponse Rps = (e.data as Message).response.eventDataInfoResponse;
		// The response carries no key of its own, so the key is taken from the stored request.
		EventDataInfoRequest rps = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
		if (rps.featureTimeKey != FeatureTimeKey) {
			return;
		}
		
		Model.userVo.updateFinal(Rps.commonItemList);
		
		for (int i = EventTaskFromId; i <= EventTaskToId; i++) {
			// Tasks the server omitted get zeroed entries, so `list` holds every id from
			// `EventTaskFromId` to `EventTaskToId` and the layer can index it directly.
			CommonEventTask vo = Rps.list.Find(delegate(CommonEventTask a) { return a.id == i; });
			if (vo == null) {
				//子任务未曾接过
				vo = new CommonEventTask();
				vo.id = i;
				vo.conNum = 0;
				vo.takeNum = 0;
			}
			list[i] = vo;
		}
		
		show();
	}

	//领取任务
	private void onEventTaskTake(GameEventArgs e) {
		protocol.EventTaskTakeResponse Rps = (e.data as protocol.Message).response.EventTaskTakeResponse;
		protocol.EventTaskTakeRequest rps = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
		if (rps.featureTimeKey != FeatureTimeKey) {
			return;
		}
		
		// Counts the take locally; this relies on `onEventDataInfo` having already added the task
		// id to `list`.
		list[rps.taskId].takeNum ++;

		Model.userVo.update(Rps.commonUpdate);
		//rewardTipUI
		Proxy.rewardTipProxy.updateReward(Rps.commonUpdate);
		Proxy.rewardTipProxy.show();
		
		// A successful take can change shop affordability, so the shop grid and the red point are
		// refreshed while visible.
		if (this.view != null && this.view.gameObject.activeInHierarchy) {
			if (Proxy.limitActivityCommonShopPanelProxy.view != null && Proxy.limitActivityCommonShopPanelProxy.view.gameObject.activeInHierarchy) {
				Proxy.limitActivityCommonShopPanelProxy.view.updateShopGrid(false);
			}
			this.view.updateShopBtnRedPoint();
		}
	}
	
	private void onFeatureTime(GameEventArgs e) {
		FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
		if (key != FeatureTimeKey) {
			return;
		}
		
		if (view != null && view.gameObject.activeInHierarchy) {
			// Fresh event data is requested only when the panel is open.
			new EventDataInfoRqst(FeatureTimeKey).send();
		}
	}

	private void onEventDraw(GameEventArgs e) {
		protocol.EventDrawResponse Rps = (e.data as protocol.Message).response.eventDrawResponse;
		protocol.EventDrawRequest rps = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
		if (rps.featureTimeKey != FeatureTimeKey) {
			return;
		}
		
		Model.userVo.update(Rps.commonUpdate);
		// A ten-draw shows its reward tip at once. A single draw only stores the reward, and the
		// layer shows it when its spin ends.
		if (rps.multi) {
			Proxy.slowRewardTipProxy.updateReward(Rps.commonUpdate);
			Proxy.slowRewardTipProxy.show();
		} else {
			Proxy.rewardTipProxy.updateReward(Rps.commonUpdate);
		}
		
		if (view != null && view.gameObject.activeInHierarchy) {
			view.updateDrawNeedPropNum();
			if (!rps.multi) {
				view.PlayCellOverTurn(Rps.drawId);
			} else {
				view.updateShopBtnRedPoint();
			}
		}
	}
	
	private void onEventNoticeLog(GameEventArgs e) {
		protocol.EventNoticeLogResponse Rps = (e.data as protocol.Message).response.EventNoticeLogResponse;
		protocol.EventNoticeLogRequest rps = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
		
		if (rps.featureTimeKey != FeatureTimeKey) {
			return;
		}
		//广播
		if (view != null && view.HornPanel.gameObject.activeInHierarchy) {
			view.HornPanel.showLogs(Rps.list);
		}
	}
	
	private void onExchange(GameEventArgs e) {
		if (view != null && view.gameObject.activeInHierarchy) {
			view.updateDrawNeedPropNum();
		}
	}
}
