/*
 * Holds the SEARCH_NOTICE event state and keeps LookForPersonLayer in step with server replies.
 * The constructor reads costs and the base gain from BaseData, then subscribes to four server
 * messages and two local events. Each message handler ignores replies whose stored request had
 * another featureTimeKey. It then updates its fields and Model.userVo, and calls the matching view
 * update methods only when the view exists and is active. The data-info reply fills the task table
 * and opens the view.
 */
using System.Collections.Generic;
public class LookForPersonProxy : UIProxy<LookForPersonLayer> {
	public int specalValue;//当前值
	public int totalValue;//总量
	public int exchangeSkinNeedCoin;//招募需要的碎片
	public int exchangeWineNeedInfoScoreNum;//兑换1壶需要的情报值
	public int exchangeWineNeedSilverNum;//兑换1壶需要的银两
	public int exchangeWineNeedDiamNum;//兑换1壶需要的钻石
	public int baseAddNum;
	/// <summary>
	/// Keyed by task ids 5001 to 5008; onEventDataInfo fills every key, and the view indexes it
	/// directly, so it must be filled before the view is shown.
	/// </summary>
	public Dictionary<int,protocol.CommonEventTask> list = new Dictionary<int, protocol.CommonEventTask>();
	public int heroOrSkinIndex = 1;//1表示英雄，2表示皮肤
	public int normalSkinId = 143;
	public int drawSkinId = 145;
	/// <summary>
	/// Kept in the reverse of the order the server sent; cleared and refilled on every log reply.
	/// </summary>
	public List<protocol.CommonEventNoticeLog> logList;
	public List<string> probabilityArr = new List<string>();
	public LookForPersonProxy () {
		init ();
		// initData indexes config maps by fixed keys, so BaseData must already be loaded; a
		// missing key throws KeyNotFoundException.
		initData ();
		MsgManager.Instance.addEventListener (protocol.MSG.EventDataInfo, onEventDataInfo);
		MsgManager.Instance.addEventListener (protocol.MSG.EventTaskTake, onEventTaskTake);
		MsgManager.Instance.addEventListener (protocol.MSG.EventDraw, onEventDraw);
		MsgManager.Instance.addEventListener (protocol.MSG.EventNoticeLog, onEventNoticeLog);
		Model.eventManager.addEventListener (BaseEvent.FeatureTime, onFeatureTime);
		Model.eventManager.addEventListener (BaseEvent.ExchangeFinish, onExchange);
		probabilityArr = Utils.getDropProbabilityStrArr (5);
	}
	void initData(){
		totalValue = BaseData.DropBaseMap[56].SpecialParam;
		exchangeSkinNeedCoin = BaseData.EventTaskBaseMap[5008].MonNum;
		exchangeWineNeedInfoScoreNum = BaseData.EventTaskBaseMap[5005].MonNum;
		exchangeWineNeedSilverNum = BaseData.EventTaskBaseMap[5006].MonNum;
		exchangeWineNeedDiamNum = BaseData.EventTaskBaseMap[5007].MonNum;
		logList = new List<protocol.CommonEventNoticeLog> ();
		// baseAddNum is the second comma field of the first semicolon entry: for SpecialChances
		// "1,10;2,20" it is 10. A non-number there makes int.Parse throw.
		string[] chance = BaseData.EventTypeBaseMap [5].SpecialChances.Split (';');
		string[] tmpChance = chance[0].Split (',');
		baseAddNum = int.Parse (tmpChance [1]);
	}
	void onEventDataInfo(GameEventArgs e){
		protocol.Message message = e.data as protocol.Message;
		protocol.EventDataInfoResponse response = message.response.eventDataInfoResponse;
		// The feature key is read from the request NetManager kept for this message, not from the
		// reply.
		protocol.EventDataInfoRequest request = NetManager.Instance.getRqstMessage( protocol.MSG.EventDataInfo ).request.eventDataInfoRequest;
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) {
			return;
		}
		specalValue = response.specialValue;
		Model.userVo.updateFinal (response.commonItemList);
		// Tasks the server leaves out get a zeroed placeholder, so every key from 5001 to 5008
		// exists for updateTask and onEventTaskTake.
		for(int i = 5001;i <= 5008;i ++){
			protocol.CommonEventTask commonEventTask = response.list.Find(( protocol.CommonEventTask a)=>{
				return a.id == i;
			});
			if (commonEventTask == null) {
				commonEventTask = new protocol.CommonEventTask ();
				commonEventTask.id = i;
				commonEventTask.conNum = 0;
				commonEventTask.takeNum = 0;
			}
			list [i] = commonEventTask;
		}
		// Each info reply resets the display to index 1 before show redraws.
		heroOrSkinIndex = 1;
		show ();
	}
	void onEventTaskTake(GameEventArgs e){
		protocol.Message message = e.data as protocol.Message;
		protocol.EventTaskTakeResponse response = message.response.EventTaskTakeResponse;
		protocol.EventTaskTakeRequest request = NetManager.Instance.getRqstMessage( protocol.MSG.EventTaskTake ).request.eventTaskTakeRequest;
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) {
			return;
		}
		// The take is counted locally before the reward update; the view then refreshes only the
		// labels that depend on the taken task.
		list [request.taskId].takeNum ++;
		Model.userVo.update (response.commonUpdate);
		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();
		if (view != null && view.gameObject.activeInHierarchy) {
			if(request.taskId == 5005){
				view.updateInfoScore ();
				view.updateNeedWineNum ();
				view.updateExchangeWineNeedInfoScore ();
			}else if(request.taskId == 5006){
				view.updateNeedWineNum ();
				view.updateExchangeWineNeedSilver ();
			}else if(request.taskId == 5007){
				view.updateNeedWineNum ();
				view.updateExchangeWineNeedDiam ();
			}else if(request.taskId == 5008){
				view.updateSkinClip ();
				view.updateHadGetSign ();
			}
		}
	}
	void onFeatureTime(GameEventArgs e){
		protocol.FEATURE_TIME_KEY key = (protocol.FEATURE_TIME_KEY)e.data;
		if (key != protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) {
			return;
		}
		if (view != null && view.gameObject.activeInHierarchy) {
			// Re-requests data info only while the view is open; that reply then calls show again.
			new EventDataInfoRqst (protocol.FEATURE_TIME_KEY.SEARCH_NOTICE).send ();
		}
	}
	public bool isInLookForPerson(){
		return Model.featureVo.isFeatureOpen (protocol.FEATURE_TIME_KEY.SEARCH_NOTICE);
	}
	void onEventDraw(GameEventArgs e){
		protocol.Message message = e.data as protocol.Message;
		protocol.EventDrawResponse response = message.response.eventDrawResponse;
		protocol.EventDrawRequest request = NetManager.Instance.getRqstMessage( protocol.MSG.EventDraw ).request.eventDrawRequest;
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) {
			return;
		}
		Model.userVo.update (response.commonUpdate);
		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();
		// lastValue and addValue are captured before specalValue changes. From 180 to 200 with
		// totalValue 200, addValue is 20 and the effect still plays; a later draw from 200 skips
		// it because lastValue already equals totalValue.
		int lastValue = specalValue;
		int addValue = response.specialValue - specalValue;
		specalValue = response.specialValue;

		// The view work is deferred into the reward tip's callback, replacing any callback set
		// before.
		Proxy.rewardTipProxy.callback = () => {
			if (view != null && view.gameObject.activeInHierarchy) {
				if(lastValue != totalValue){
					view.playDrawEffect (addValue, response.isBigCrit);
					view.updateExpScore (true, addValue);
				}
				view.updateNeedWineNum ();
				view.updateSkinClip ();
				view.updateSkinBtnRedpoint ();
				view.updateHadGetSign ();
			}
		};
	}
	void onExchange(GameEventArgs e){
		if (view != null && view.gameObject.activeInHierarchy) {
			view.updateNeedWineNum ();
		}
	}
	void onEventNoticeLog(GameEventArgs e){
		protocol.Message message = e.data as protocol.Message;
		protocol.EventNoticeLogResponse response = message.response.EventNoticeLogResponse;
		protocol.EventNoticeLogRequest request = NetManager.Instance.getRqstMessage( protocol.MSG.EventNoticeLog ).request.eventNoticeLogRequest;
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.SEARCH_NOTICE) {
			return;
		}
		logList.Clear ();
		List<protocol.CommonEventNoticeLog> list = response.list;
		//服务器现在发的是倒叙的
		for (int i = list.Count -1 ; i >= 0; i--) {
			logList.Add(list[i]);
		}
		if (view != null && view.gameObject.activeInHierarchy) {
			view.redrawLuckGrid ();
		}
		
	}
}
