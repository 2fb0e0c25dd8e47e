/*
 * Proxy for WomensDayLayer. The constructor takes totalValue from the first special type-29 drop,
 * registers network and model listeners, and builds the probability strings. Each network handler
 * reads the stored request for its message type and ignores replies whose featureTimeKey is not
 * WOMEN_S_DAY. A data-info reply fills list and specalValue, then shows the view. Task-take, draw,
 * notice-log and exchange events update user data and refresh the view only when it is active.
 */
using protocol;
using System;
using System.Collections.Generic;

//妇女节勇士代言

public class WomensDayProxy : UIProxy<WomensDayLayer> {
	/// <summary>
	/// Keyed by task id; onEventDataInfo fills keys 29001 to 29003.
	/// </summary>
	public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();
	private int specalValue = 0;
	private int totalValue = 0;

	public List<string> probabilityArr;
	public WomensDayProxy()
	{
		init();
		int type = 29;
		// Stops at the first match; with none, totalValue stays 0.
		foreach(KeyValuePair<int, DropBaseVo> p in BaseData.DropBaseMap){
			if(p.Value.Type == type && p.Value.IsSpecial ==  1){
				totalValue = p.Value.SpecialParam;
				break;
			}
		}

		MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
		MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
		MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
		MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);
		Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
		Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
		probabilityArr = Utils.getDropProbabilityStrArr (type); 
	}
	
	public int SpecalValue{
		get{
			return specalValue;
		}
	}

	public int TotalValue{
		get{
			return totalValue;
		}
	}


	private void onEventDataInfo(GameEventArgs e)
	{
		EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
		// The request is looked up by message type to find which activity this reply belongs to.
		EventDataInfoRequest request = NetManager.Instance.getRqstMessage (MSG.EventDataInfo).request.eventDataInfoRequest;

		if (request.featureTimeKey != FEATURE_TIME_KEY.WOMEN_S_DAY){
			return;
		}
		Model.userVo.updateFinal (response.commonItemList);
		// Tasks missing from the reply get zeroed entries, so those three keys are always present
		// afterwards.
		for (int i = 29001; i <= 29003; i++) {
			CommonEventTask vo = response.list.Find (a => a.id == i);
			if (vo == null) {
				vo = new CommonEventTask ();
				vo.id = i;
				vo.conNum = 0;
				vo.takeNum = 0;
			}
			list [i] = vo;
		}
		specalValue = response.specialValue;
		show();
	}

	private void onEventTaskTake(GameEventArgs e)
	{
		EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
		EventTaskTakeRequest request = NetManager.Instance.getRqstMessage (MSG.EventTaskTake).request.eventTaskTakeRequest;

		if (request.featureTimeKey != FEATURE_TIME_KEY.WOMEN_S_DAY){
			return;
		}

		// request.taskId must already be a key in list, since the indexer throws on a missing key.
		list [request.taskId].takeNum++;
		Model.userVo.update(response.commonUpdate);

		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();

		if (view != null && view.gameObject.activeInHierarchy)
		{
			view.updateGetAwardRed ();
			
			// The notice log is requested only while the view is active and the task has a
			// non-empty IsNotice.
			if (BaseData.EventTaskBaseMap[request.taskId].IsNotice != string.Empty)
			{
				new EventNoticeLogRqst(FEATURE_TIME_KEY.WOMEN_S_DAY).send();
			}
		
		}
	}

	private void onFeatureTime(GameEventArgs e)
	{
		FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
		
		if(key != FEATURE_TIME_KEY.WOMEN_S_DAY)
		{
			return;
		}

		// Reloads activity data only when the view is open.
		if (view != null && view.gameObject.activeInHierarchy) {
			new EventDataInfoRqst (FEATURE_TIME_KEY.WOMEN_S_DAY).send ();
		}
	}

	private void onEventDraw(GameEventArgs e)
	{
		EventDrawResponse respone = (e.data as Message).response.eventDrawResponse;
		EventDrawRequest request = NetManager.Instance.getRqstMessage (MSG.EventDraw).request.eventDrawRequest;
		
		if (request.featureTimeKey != FEATURE_TIME_KEY.WOMEN_S_DAY){
			return;
		}
		Model.userVo.update (respone.commonUpdate);
		Proxy.rewardTipProxy.updateReward (respone.commonUpdate);

		specalValue = respone.specialValue;
		
		if (view != null && view.gameObject.activeInHierarchy) {
			CommonItem item = null;
			// Takes the first added item with a positive count; item stays null if there is none.
			for (int i = 0; i < respone.commonUpdate.addItemList.Count; i++) {
				if (respone.commonUpdate.addItemList [i].ItemNum > 0) {
					item = respone.commonUpdate.addItemList [i];
					break;
				}
			}
			view.updatePropNum ();
			view.updateCharmNum ();
			view.updateGetAwardRed ();
			// After the egg effect the reward tip and egg award show. When the tip's callback
			// runs, the award resets 0.5 s later if the view is still active.
			view.playEggBreakEffect (()=>{
				Proxy.rewardTipProxy.show ();
				view.showEggAward (item);
			});
			Proxy.rewardTipProxy.callback = () =>{
				if (view != null && view.gameObject.activeInHierarchy){
					view.StartCoroutine (Utils.callFuncAfterDelayTime (0.5f, ()=>{
						view.resetEggAwardAfterDraw (item);
					}));
				}
			};
		}

	}


    private void onEventNoticeLog(GameEventArgs e)
    {
		EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
		EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.WOMEN_S_DAY)
        {
			return;
        }
        
        // Logs are shown only when the horn panel itself is active.
        if (view != null && view.WomensDayHornPanel.gameObject.activeInHierarchy)
        {
			view.WomensDayHornPanel.showLogs(response.list); 
        }
    }
	private void onExchange(GameEventArgs e){
		if (view != null && view.gameObject.activeInHierarchy) {
			view.updatePropNum ();
		}
	}
}
