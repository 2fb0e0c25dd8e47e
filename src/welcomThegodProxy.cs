/*
 * Holds state for the CHINESE_NEW_YEAR_45 activity and feeds WelcomThegodLayer from server
 * replies. Each handler first checks the stored request's feature key, because the message types
 * are shared with other activities. specialValue and TotalValue drive the layer's progress bar,
 * and list holds tasks 23001 and 23002. isDrawing is set and cleared by the layer around the wheel
 * roll.
 */
using System.Collections.Generic;
using protocol;

public class WelcomThegodProxy : UIProxy<WelcomThegodLayer> {
	/**
	 * 当前好感度
	 */
	public int specialValue;
	/**
	 * 好感度满值
	 */
	public int TotalValue;
	/**
	 * 是否正在抽奖
	 */
	public bool isDrawing = false;
	/// <summary>
	/// 概率公示列表
	/// </summary>
	public List<string> probabilityArr;

	public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();
	
	 public WelcomThegodProxy() {
		init();
		MsgManager.Instance.addEventListener (MSG.EventDataInfo, new VelvitroEvent (onEventDataInfo));

		MsgManager.Instance.addEventListener (MSG.EventDraw, new VelvitroEvent (onEventDraw));

		Model.eventManager.addEventListener (BaseEvent.FeatureTime, new VelvitroEvent (onFeatureTime));

		MsgManager.Instance.addEventListener (MSG.EventTaskTake, new VelvitroEvent (onEventTaskTake));
		Model.eventManager.addEventListener (BaseEvent.ExchangeFinish, new VelvitroEvent (onExchange));
		MsgManager.Instance.addEventListener (MSG.EventNoticeLog, new VelvitroEvent(onEventNoticeLog));

		// The bar's maximum comes from the SpecialParam of drop entry 174.
		TotalValue = BaseData.DropBaseMap[174].SpecialParam;

		probabilityArr = Utils.getDropProbabilityStrArr(23);
	}

	/**
	 * 活动数据返回
	 */
	private void onEventDataInfo(GameEventArgs e) {
		EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
		EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45) {
			return;
		}
		specialValue = response.specialValue;
		Model.userVo.updateFinal (response.commonItemList);

		// Missing tasks get zero entries, so the layer's lookups of 23001 and 23002 always find
		// one.
		for(int i = 23001;i <= 23002;++i)
		{
			var
			tmp = response.list.Find(item => item.id == i);
			if(tmp == null)
			{
				tmp = new CommonEventTask();
				tmp.id = i;
				tmp.conNum = 0;
				tmp.takeNum = 0;
			}
			 
			list[i] = tmp;
		}

		show ();
	}

	private void onEventTaskTake(GameEventArgs e) {
		EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
		EventTaskTakeRequest request = NetManager.Instance.getRqstMessage (MSG.EventTaskTake).request.eventTaskTakeRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45) {
			return;
		}
		// The claim count is raised locally; updateGetBtnStatus then recomputes the unclaimed
		// counts from it.
		list [request.taskId].takeNum++;

		Model.userVo.update (response.commonUpdate);
		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();
		
		if (view != null && view.gameObject.activeInHierarchy) {
			view.updateGetBtnStatus ();
			view.redrawCost ();
		}
	}
	private void onEventDraw(GameEventArgs e) {
		EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
		EventDrawRequest request = NetManager.Instance.getRqstMessage (MSG.EventDraw).request.eventDrawRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45) {
			return;
		}
		Model.userVo.update (response.commonUpdate);
		// The gain is computed before specialValue is overwritten: 40 after 37 gives 3.
		int addValue = response.specialValue - specialValue;
		specialValue = response.specialValue;
		// Ten-draws show their rewards at once through slowRewardTipProxy. A single draw only
		// stores its rewards, and the layer's onRollEnd shows them after the wheel stops.
		if (request.multi) {
			Proxy.slowRewardTipProxy.updateReward (response.commonUpdate);
			Proxy.slowRewardTipProxy.show ();
		} else {
			Proxy.rewardTipProxy.updateReward(response.commonUpdate);
		}
		
		if (view != null && view.gameObject.activeInHierarchy) {
			if (!request.multi) {
				// drawId is shifted by one before it is handed to the wheel.
				view.showDraw (response.drawId + 1);
			}
			
			view.showAdd (addValue, request.multi);
			view.redrawCost ();
		}
	}
	private void onFeatureTime(GameEventArgs e) {
		FEATURE_TIME_KEY featureTimeKey = (FEATURE_TIME_KEY)e.data;
		if(featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45)
		{
			return;
		}
		if(view != null && view.gameObject.activeInHierarchy)
		{
			// Activity time changes trigger a refetch only while the view is open.
			new EventDataInfoRqst (FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45).send ();
		}
	}

	private void onEventNoticeLog(GameEventArgs e) {
		EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
		EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_45) {
			return;
		}
		
		if (view != null && view.WelcomThegodHornPanel.gameObject.activeInHierarchy) {
			view.WelcomThegodHornPanel.showLogs (response.list);
		}
	}
	/**
	 * 兑换完成
	 */
	private void onExchange(GameEventArgs e)
	{
		if (view != null && view.gameObject.activeInHierarchy) {
			view.redrawCost ();
		}
	}
}
