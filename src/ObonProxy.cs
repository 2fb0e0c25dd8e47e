/*
 * Runs the ZHONGYUAN_FESTIVAL event panel: it reads the cost item and goal distance from config
 * once at construction, then listens for server responses and model events. Each response handler
 * reads the feature key from the request NetManager holds for the same message type and ignores
 * responses for other keys. A data-info response caches progress and the task list and either
 * redraws or opens ObonView. A draw response updates the user and the reward tip, then hands the
 * old value and the gain to the view. The view reads this proxy's public fields back while
 * redrawing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class ObonProxy : UIProxy<ObonView>
{
	/// <summary>
	/// Task progress from the latest data-info response; it stays null until the first one arrives,
	/// which getCommonEventTask allows for.
	/// </summary>
	public List<protocol.CommonEventTask> list = null;
	/// <summary>
	/// Set by ObonView while the marker tween runs and cleared when it finishes; while true, the
	/// close and release buttons only show a tip.
	/// </summary>
	public bool isDrawing = false;
	/// <summary>
	/// Server progress value, mapped onto the track against totalDistance.
	/// </summary>
	public int specialValue;
	public int noramlDistance;
	public int totalDistance;
	public int costItemType;
	public int costItemId;
	public int costItemNum;

	public ObonProxy()
	{
		this.init();
		initData();
		MsgManager.Instance.addEventListener(protocol.MSG.EventDataInfo, onEventDataInfo);
		MsgManager.Instance.addEventListener(protocol.MSG.EventDraw, onEventDraw);
		MsgManager.Instance.addEventListener(protocol.MSG.EventNoticeLog, onEventNoticeLog);
		Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
		Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, this.onExchange);
	}

	private void initData()
	{
		// Config entry 3 supplies two strings: the first ';' group of SpecialChances gives
		// noramlDistance as its second ',' field, and Item is "type,id,num". For example,
		// "1,205,3" gives type 1, id 205 and count 3.
		EventTypeBaseVo eventTypeBaseVo = BaseData.EventTypeBaseMap[3];
		var strs = eventTypeBaseVo.SpecialChances.Split(';');
		var temp = strs[0].Split(',');
		this.noramlDistance = int.Parse(temp[1]);
		temp = eventTypeBaseVo.Item.Split(',');
		this.costItemType = int.Parse(temp[0]);
		this.costItemId = int.Parse(temp[1]);
		this.costItemNum = int.Parse(temp[2]);

		// Each drop entry of type 3 with IsSpecial == 1 overwrites totalDistance, so the last one
		// enumerated wins, and with no match it stays 0.
		using (var it = BaseData.DropBaseMap.Values.GetEnumerator())
		{
			while (it.MoveNext())
			{
				var item = it.Current;
				if (item.Type == 3 && item.IsSpecial == 1)
				{
					totalDistance = item.SpecialParam;
				}
			}
		}
	}
	void onExchange(GameEventArgs e)
	{
		if (view != null && view.gameObject.activeInHierarchy)
		{
			view.redrawCost();
		}
	}

	private void onEventDataInfo(GameEventArgs e)
	{
		// The response does not carry the feature key, so the key is checked on the matching
		// request.
		protocol.EventDataInfoResponse rsp = (e.data as protocol.Message).response.eventDataInfoResponse;
		protocol.EventDataInfoRequest rqst = NetManager.Instance.getRqstMessage(protocol.MSG.EventDataInfo).request.eventDataInfoRequest;

		if (rqst.featureTimeKey != protocol.FEATURE_TIME_KEY.ZHONGYUAN_FESTIVAL)
		{
			return;
		}
		this.specialValue = rsp.specialValue;
		this.list = rsp.list;
		Model.userVo.updateFinal(rsp.commonItemList);
		// An open view only redraws; otherwise the response itself opens the panel, so requesting
		// data is how the panel gets shown.
		if (view != null && view.gameObject.activeInHierarchy)
		{
			view.redraw();
		}
		else
		{
			this.show();
		}
	}

	private void onEventDraw(GameEventArgs e)
	{
		protocol.EventDrawResponse rsp = (e.data as protocol.Message).response.eventDrawResponse;
		protocol.EventDrawRequest rqst = NetManager.Instance.getRqstMessage(protocol.MSG.EventDraw).request.eventDrawRequest;
		if (rqst.featureTimeKey != protocol.FEATURE_TIME_KEY.ZHONGYUAN_FESTIVAL)
		{
			return;
		}
		Model.userVo.update(rsp.commonUpdate);
		Proxy.rewardTipProxy.updateReward(rsp.commonUpdate);
		int oldValue = this.specialValue;
		// This is the gain from this draw; for example, 120 before and 150 now give 30, and the
		// view animates from 120 to 150. A gain of 0 or less makes the view skip the animation.
		int addValue = rsp.specialValue - oldValue;
		this.specialValue = rsp.specialValue;

		if (view != null && view.gameObject.activeInHierarchy)
		{
			view.draw(oldValue, addValue, rsp.isBigCrit);
		}
	}

	private void onEventNoticeLog(GameEventArgs e)
	{
		protocol.EventNoticeLogResponse rsp = (e.data as protocol.Message).response.EventNoticeLogResponse;
		protocol.EventNoticeLogRequest rqst = NetManager.Instance.getRqstMessage(protocol.MSG.EventNoticeLog).request.eventNoticeLogRequest;
		if (rqst.featureTimeKey != protocol.FEATURE_TIME_KEY.ZHONGYUAN_FESTIVAL)
		{
			return;
		}
		// Logs are pushed only while the horn panel is active; otherwise they are dropped.
		if (view != null && view.obonHornPanel.gameObject.activeInHierarchy)
		{
			view.obonHornPanel.showLogs(rsp.list);
		}
	}

	private void onFeatureTime(GameEventArgs e)
	{
		protocol.FEATURE_TIME_KEY key = (protocol.FEATURE_TIME_KEY)e.data;
		if (key != protocol.FEATURE_TIME_KEY.ZHONGYUAN_FESTIVAL)
		{
			return;
		}
		// Data is requested again only while the panel is visible, and the response then redraws
		// it through onEventDataInfo.
		if (view != null && view.gameObject.activeInHierarchy)
		{
			new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.ZHONGYUAN_FESTIVAL).send();
		}
	}

	/// <summary>
	/// Returns null when the list is null or empty, or when no task has the given id.
	/// </summary>
	public protocol.CommonEventTask getCommonEventTask(int id)
	{
		if (list != null && list.Count > 0)
		{
			return list.Find((a) =>
				{
					return a.id == id;
				});
		}
		return null;
	}
}
