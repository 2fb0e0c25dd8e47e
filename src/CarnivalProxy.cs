/*
 * Keeps the carnival event's client state: the task list from the server, the egg positions
 * already broken, and a flag the view sets while a break animation plays. Data-info, draw,
 * task-take and notice-log responses are shared with other events, so each handler reads the
 * stored request and returns unless its feature key is the carnival one. A data-info response
 * fills the state and then either redraws the open view or opens it. Draw and task-take responses
 * merge rewards into the user model and refresh the view.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using protocol;

public class CarnivalProxy : UIProxy<CarnivalView>
{
	/// <summary>
	/// Null until the first data-info response arrives; getCommonEventTask treats null and empty
	/// the same way.
	/// </summary>
	public List<CommonEventTask> list;    // 活动任务
	/// <summary>
	/// Each data-info response replaces this list and each draw response appends to it, so a broken
	/// egg shows before the next full refresh.
	/// </summary>
	public List<int> gotPosList = new List<int>();     // 已经获得的位置
	/// <summary>
	/// Egg clicks and the close button check this flag to block input; only the view sets and
	/// clears it.
	/// </summary>
	public bool isDrawing;    // 是否正在播放动画

	public CarnivalProxy()
	{
		init ();

		MsgManager.Instance.addEventListener (MSG.EventDataInfo, onEventDataInfo, 0);
		MsgManager.Instance.addEventListener (MSG.EventDraw, onEventDraw, 0);
		MsgManager.Instance.addEventListener (MSG.EventTaskTake, onEventTaskTake, 0);
		MsgManager.Instance.addEventListener (MSG.EventNoticeLog, onEventNoticeLog, 0);

		Model.eventManager.addEventListener (BaseEvent.FeatureTime, onFeatureTime, 0);
	}


	#region 事件监听

	// 获取活动数据回包
	private void onEventDataInfo (GameEventArgs e)
	{
		EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
		EventDataInfoRequest request = NetManager.Instance.getRqstMessage (MSG.EventDataInfo).request.eventDataInfoRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CARNIVAL_FESTIVAL) {
			return;
		}

		list = response.list;
		Model.userVo.updateFinal (response.commonItemList);
		gotPosList = response.gotPosList;

		if (view != null && view.gameObject.activeInHierarchy) {
			view.redraw ();
		}
		else {
			// When the view is missing or inactive, the response itself opens it, so sending a
			// data-info request is what opens the panel.
			show ();
		}
	}


	// 奖励抽取回包
	private void onEventDraw (GameEventArgs e)
	{
		EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
		EventDrawRequest request = NetManager.Instance.getRqstMessage (MSG.EventDraw).request.eventDrawRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CARNIVAL_FESTIVAL) {
			return;
		}
		// A data-info response may have left this null, so it is recreated before the position is
		// added.
		if (gotPosList == null) {
			gotPosList = new List<int> ();
		}
		gotPosList.Add (request.pos);
		Model.userVo.update (response.commonUpdate);
		// The reward tip is only filled here, not shown; the view shows it once the break
		// animation ends.
		Proxy.rewardTipProxy.updateReward (response.commonUpdate);

		if (view != null && view.gameObject.activeInHierarchy) {
			view.drawEgg (request.pos);
		}
	}


	// 任务领取回包
	private void onEventTaskTake (GameEventArgs e)
	{
		EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
		EventTaskTakeRequest request = NetManager.Instance.getRqstMessage (MSG.EventTaskTake).request.eventTaskTakeRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CARNIVAL_FESTIVAL) {
			return;
		}

		Model.userVo.update (response.commonUpdate);

		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();

		if (view != null && view.gameObject.activeInHierarchy) {
			// The refetch brings the counts up to date later, but the redraw right after it still
			// uses the data already held.
			new EventDataInfoRqst (FEATURE_TIME_KEY.CARNIVAL_FESTIVAL).send ();   // 重新请求活动信息
			view.redraw ();
		}

	}


	// 他人领取奖励提示回包
	private void onEventNoticeLog (GameEventArgs e)
	{
		EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
		EventNoticeLogRequest request = NetManager.Instance.getRqstMessage (MSG.EventNoticeLog).request.eventNoticeLogRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CARNIVAL_FESTIVAL) {
			return;
		}
		if (view != null && view.carnivalHornPanel.gameObject.activeInHierarchy) {
			view.carnivalHornPanel.showLogs (response.list);
		}
	}


	// 功能开启时间
	private void onFeatureTime (GameEventArgs e)
	{
		FEATURE_TIME_KEY featureKey = (FEATURE_TIME_KEY)e.data;
		if (featureKey != FEATURE_TIME_KEY.CARNIVAL_FESTIVAL) {
			return;
		}

		if (view != null && view.gameObject.activeInHierarchy) {
			new EventDataInfoRqst (FEATURE_TIME_KEY.CARNIVAL_FESTIVAL).send ();  // 重新请求活动信息
		}
	}

	#endregion


	#region 接口

	// 触发
	public CommonEventTask getCommonEventTask (int id)
	{
		// Returns null when no tasks are held or when none has the id; callers then show zero
		// taken.
		if (list == null || list.Count <= 0) {
			return null;
		}
		return list.Find ((a) => {
			return a.id == id;
		});
	}

	// 某条奖励是否已经获取
	public bool isPosGot (int pos)
	{
		if (gotPosList == null || gotPosList.Count <= 0) {
			return false;
		}
		return gotPosList.Contains (pos);
	}

	#endregion
}
