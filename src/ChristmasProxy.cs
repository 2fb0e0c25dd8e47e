/*
 * Holds the Christmas event's client state: tasks 15001 to 15008 keyed by id, and a special value
 * the server accumulates against a total read from drop 136. It shares event messages with other
 * event proxies and ignores any whose stored request has another feature key. A data-info response
 * fills every task slot and opens the view. Task-take and draw responses merge rewards, show the
 * reward tip and refresh the open view; a draw also sets the tip's callback to animate the change
 * in value.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class ChristmasProxy : UIProxy<ChristmasLayer>
{
	
	/// <summary>
	/// After the first data-info response this holds an entry for each id from 15001 to 15008, with
	/// zeroed placeholders for tasks the server left out.
	/// </summary>
	public Dictionary<int,CommonEventTask> list = new Dictionary<int, CommonEventTask> ();
	public int specalValue;
	public int totalValue;


	public ChristmasProxy ()
	{
		init ();

		initData ();

		MsgManager.Instance.addEventListener (MSG.EventDataInfo, onEventDataInfo, 0);
		MsgManager.Instance.addEventListener (MSG.EventTaskTake, onEventTaskTake, 0);
		MsgManager.Instance.addEventListener (MSG.EventDraw, onEventDraw, 0);
		MsgManager.Instance.addEventListener (MSG.EventNoticeLog, onEventNoticeLog, 0);

		Model.eventManager.addEventListener (BaseEvent.FeatureTime, onFeatureTime, 0);
		Model.eventManager.addEventListener (BaseEvent.ExchangeFinish, onExchange, 0);
	}
		

	#region 事件监听

	//初始化小推车的总值
	void initData ()
	{
		// Read once in the constructor; the draw callback divides by it to get a progress ratio.
		totalValue = BaseData.DropBaseMap [136].SpecialParam;
	}

	// 获取活动数据回包
	private void onEventDataInfo (GameEventArgs e)
	{
		EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
		EventDataInfoRequest request = NetManager.Instance.getRqstMessage (MSG.EventDataInfo).request.eventDataInfoRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CHRISTMAS) {
			return;
		}

		Model.userVo.updateFinal (response.commonItemList);

		for (int id = 15001; id <= 15008; id++) {
			CommonEventTask task = response.list.Find ((a) => {
				return a.id == id;
			});
			// The placeholders ensure that later lookups by task id always find a key.
			if (task == null) {
				task = new CommonEventTask ();
				task.id = id;
				task.conNum = 0;
				task.takeNum = 0;
			}
			list [id] = task;
		}

		specalValue = response.specialValue;

		show ();
	}


	// 任务领取回包
	private void onEventTaskTake (GameEventArgs e)
	{
		EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
		EventTaskTakeRequest request = NetManager.Instance.getRqstMessage (MSG.EventTaskTake).request.eventTaskTakeRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CHRISTMAS) {
			return;
		}

		// Counts the take locally instead of waiting for a new data-info response.
		list [request.taskId].takeNum++;

		Model.userVo.update (response.commonUpdate);

		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();

		if (view != null && view.gameObject.activeInHierarchy) {

			// Tasks from 15003 upward, except 15008, map to pumpkin slots counted from zero; for
			// example, 15005 updates slot 2.
			if (request.taskId >= 15003 && request.taskId != 15008) {
				view.updatePumpkin (request.taskId - 15003);
			}
			view.updateDrawPropRedPoint ();
			view.updatePropNum ();
		}

	}

	// 功能开启时间
	private void onFeatureTime (GameEventArgs e)
	{
		FEATURE_TIME_KEY featureKey = (FEATURE_TIME_KEY)e.data;
		if (featureKey != FEATURE_TIME_KEY.CHRISTMAS) {
			return;
		}

		if (view != null && view.gameObject.activeInHierarchy) {
			new EventDataInfoRqst (FEATURE_TIME_KEY.CHRISTMAS).send ();
		}


	}


	// 奖励抽取回包
	private void onEventDraw (GameEventArgs e)
	{
		EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
		EventDrawRequest request = NetManager.Instance.getRqstMessage (MSG.EventDraw).request.eventDrawRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CHRISTMAS) {
			return;
		}

		Model.userVo.update (response.commonUpdate);
		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();

		// Keeps the previous value so the callback can animate from the old ratio to the new one
		// and show the gain.
		int lastValue = specalValue;
		specalValue = response.specialValue;

		if (view != null && view.gameObject.activeInHierarchy) {
			view.updatePropNum ();
			view.updateWalkBtnState ();
			view.updateDrawBtnState ();

		}

		// Replaces any earlier callback. With lastValue 20, specalValue 35 and totalValue 100, the
		// ghost moves from 0.2 to 0.35 and +15 is shown.
		Proxy.rewardTipProxy.callback = delegate() {

			if (view != null && view.gameObject.activeInHierarchy) {
				view.runGhostPos (specalValue * 1.0f / totalValue, true, lastValue * 1.0f / totalValue);
				view.updateDrawPropRedPoint ();
				if (specalValue - lastValue > 0) {
					view.showAdd (specalValue - lastValue);
				}
			}

		};


	}


	// 他人领取奖励提示回包
	private void onEventNoticeLog (GameEventArgs e)
	{
		EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
		EventNoticeLogRequest request = NetManager.Instance.getRqstMessage (MSG.EventNoticeLog).request.eventNoticeLogRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CHRISTMAS) {
			return;
		}
		if (view != null && view.christmasHornPanel.gameObject.activeInHierarchy) {
			view.christmasHornPanel.showLogs (response.list);
		}
	}


	// 物品兑换
	private void onExchange (GameEventArgs e)
	{
		// Any exchange refreshes the prop counts while the view is open.
		if (view != null && view.gameObject.activeInHierarchy) {
			view.updatePropNum ();
		}
	}

	#endregion


}
