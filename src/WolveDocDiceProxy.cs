/*
 * Holds client state for the SEEK_MEDICAL_ADVICE activity and relays its server replies to
 * WolveDocDiceLayer. The message types are shared with other activities, so each handler first
 * compares the feature key of the matching request and ignores the rest. Task progress lives in
 * list under keys 31001 to 31003, and specalValue keeps the special value the server last
 * reported. A draw reply turns the change in that value into a dice count, which is passed to the
 * view's onBtnShowList coroutine.
 */
using System;
using System.Collections.Generic;
using protocol;

public class WolveDocDiceProxy : UIProxy<WolveDocDiceLayer> {

	/// <summary>
	/// 格子数
	/// </summary>
	public int TotalCellNum;

	private int specalValue;
	public int SpecalValue {
		get {
			return specalValue;
		}
	}


	/// <summary>
	/// 概率公示列表
	/// </summary>
	public List<string> probabilityArr;

	public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

	/// <summary>
	/// Steps of the last draw; onEventDraw recomputes it only while the view is active.
	/// </summary>
	public int diceCount = 1;
	 public WolveDocDiceProxy() {
		init();
		// TotalCellNum counts the DropBaseMap entries of type 31; onEventDraw uses it when the
		// special value wraps around.
		foreach (var keyvalue in BaseData.DropBaseMap) {
			if(keyvalue.Value.Type == 31)
			{
				TotalCellNum ++;
			}
		}
		MsgManager.Instance.addEventListener (MSG.EventDataInfo, new VelvitroEvent (onEventDataInfo));
		MsgManager.Instance.addEventListener (MSG.EventTaskTake, new VelvitroEvent (onEventTaskTake));

		MsgManager.Instance.addEventListener (MSG.EventDraw, new VelvitroEvent (onEventDraw));
		MsgManager.Instance.addEventListener (MSG.EventNoticeLog, new VelvitroEvent(onEventNoticeLog));

		Model.eventManager.addEventListener (BaseEvent.FeatureTime, new VelvitroEvent (onFeatureTime));
		Model.eventManager.addEventListener (BaseEvent.ExchangeFinish, new VelvitroEvent (onExchange));

		probabilityArr = Utils.getDropProbabilityStrArr(31);
	}



	/**
	 * 活动数据返回
	 */
	private void onEventDataInfo(GameEventArgs e) {
		EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
		EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE) {
			return;
		}
		Model.userVo.updateFinal (response.commonItemList);
		
		// Tasks missing from the reply get zero entries, so later indexing of list by these keys
		// finds an entry.
		for(int i = 31001;i <= 31003;++i)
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


		specalValue = response.specialValue;

		show ();
	}
	
	private void onEventTaskTake(GameEventArgs e) {
		EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
		EventTaskTakeRequest request = NetManager.Instance.getRqstMessage (MSG.EventTaskTake).request.eventTaskTakeRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE) {
			return;
		}
		// The claim count is raised locally instead of being fetched again; IsCanbuyGiftBag and
		// the gift rows read this value.
		list [request.taskId].takeNum++;
		
		Model.userVo.update (response.commonUpdate);
		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();
		
		if (view != null && view.gameObject.activeInHierarchy) {

			
			view.redrawGiftRed();
			view.redrawAdd();
			view.updateExchangeStatu ();
			view.wolveDocDiceGiftPanel.hide ();
		}
	}

	private void onFeatureTime(GameEventArgs e) {
		FEATURE_TIME_KEY featureTimeKey = (FEATURE_TIME_KEY)e.data;
		if(featureTimeKey != FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE)
		{
			return;
		}
		if(view != null && view.gameObject.activeInHierarchy)
		{
			new EventDataInfoRqst (FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE).send ();
		}
	}

	private void onEventDraw(GameEventArgs e) {
		EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
		EventDrawRequest request = NetManager.Instance.getRqstMessage (MSG.EventDraw).request.eventDrawRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE) {
			return;
		}
		Model.userVo.update (response.commonUpdate);

		Proxy.rewardTipProxy.updateReward (response.commonUpdate);

		if (view != null && view.gameObject.activeInHierarchy) {
			view.redrawAdd();
			int lastSpecalValue = specalValue; 
			specalValue = response.specialValue;
			// The special value wraps past TotalCellNum. With 20 cells, going from 18 to 3 gives
			// diceCount 20 + 3 - 18 = 5, while going from 4 to 7 gives 3.
			if(specalValue < lastSpecalValue)
			{
				diceCount = Proxy.wolveDocDiceProxy.TotalCellNum + specalValue - lastSpecalValue;
			}else{
				diceCount = specalValue - lastSpecalValue;
			}

			// Stops any earlier animation before starting the new one; the coroutine receives
			// diceCount - 1 together with the old and new values.
			view.StopAllCoroutines();
			view.StartCoroutine(view.onBtnShowList(diceCount-1, lastSpecalValue, specalValue));
		}
	}


	private void onEventNoticeLog(GameEventArgs e) {
		EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
		EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
		if (request.featureTimeKey != FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE) {
			return;
		}

		if (view != null && view.wolveDocDiceHornPanel.gameObject.activeInHierarchy) {
			view.wolveDocDiceHornPanel.showLogs (response.list);
		}
	}
	
	/**
	 * 兑换完成
	 */
	private void onExchange(GameEventArgs e)
	{
		if (view != null && view.gameObject.activeInHierarchy) {
			view.redrawAdd();
		}
	}


	public bool IsCanbuyGiftBag()
	{
		// True while either gift task is under its limit; both keys must already be in list.
		return  list[31001].takeNum < BaseData.EventTaskBaseMap[31001].Limit
			||  list[31002].takeNum < BaseData.EventTaskBaseMap[31002].Limit;
	}
}
