/*
 * Holds the arrow-draw state for ArrowView: the latest info response, and the draw-window
 * boundaries taken from the ARROW_DRAW feature time. Server messages update that state and then
 * redraw, show or animate the view. A FEATURE_TIME change for this key clears the cached
 * boundaries, so the next lookup rebuilds them. The start and close lookups find the window that
 * holds the current time.
 */
using System;
using System.Collections.Generic;
using protocol;

public class ArrowProxy : UIProxy<ArrowView> {
	/// <summary>
	/// Built lazily and then cached. It holds beginTime, then the timestamp of each non-empty
	/// ';'-separated entry in ext, then endTime. For ext "A;B" it holds [begin, A, B, end], and
	/// each adjacent pair is one window.
	/// </summary>
	private List<long> openDateArr = new List<long>();
	
	public List<long> getOpenDataArr(){
		if(openDateArr.Count == 0){
			CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.ARROW_DRAW);
			openDateArr.Add(commonFeatureTime.beginTime);
			if(commonFeatureTime.ext != string.Empty){
				string[] openDayArr = commonFeatureTime.ext.Split(';');
				for (int i = 0; i < openDayArr.Length; i++) {
					if(openDayArr[i] != string.Empty){
						openDateArr.Add(Proxy.timeProxy.getTimestamp(DateTime.Parse(openDayArr[i])));
					}
				}
			}
			openDateArr.Add(commonFeatureTime.endTime);
		}
		
		return openDateArr;
	}
	public ArrowDrawInfoResponse arrowDrawInfoResponse;
	protected override void init(){
		base.init();
		MsgManager.Instance.addEventListener(MSG.ArrowDrawInfo,onArrowDrawInfo);
		MsgManager.Instance.addEventListener(MSG.ArrowDraw,onArrowDraw);
		Model.eventManager.addEventListener(BaseEvent.FeatureTime,onFeatureTime);
	}
	
	private void onArrowDrawInfo(GameEventArgs e){
		arrowDrawInfoResponse = (e.data as Message).response.arrowDrawInfoResponse;
		if(view.gameObject.activeInHierarchy){
			view.redraw();
		}else{
			// An info response that arrives while the view is hidden opens it.
			show();
		}
	}
	
	private void onArrowDraw(GameEventArgs e){
		ArrowDrawResponse arrowDrawResponse = (e.data as Message).response.arrowDrawResponse;
		Model.userVo.update(arrowDrawResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(arrowDrawResponse.commonUpdate);
		if(view.gameObject.activeInHierarchy){
			view.startDraw(arrowDrawResponse.lotteryId);
		}
	}
	
	private void  onFeatureTime(GameEventArgs e){
		FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
		if(key != FEATURE_TIME_KEY.ARROW_DRAW)
		{
			return;
		}
		openDateArr.Clear();
		if(view.gameObject.activeInHierarchy)
		{
			new BaseRqst(MSG.ArrowDrawInfo).send();
		}		
	}
	
	public long getArrowCloseTime(){
		List<long> openDate = getOpenDataArr();
		// Walks adjacent pairs with inclusive bounds, so a time equal to a boundary matches the
		// earlier window. For [100, 200, 300], now 200 returns 200 and now 250 returns 300.
		// Returns 0 when now is outside every window or fewer than two boundaries exist.
		for (int i = 0; i < openDate.Count-1; i++) {
			if(Proxy.timeProxy.getTimestampNow() >= openDate[i] && Proxy.timeProxy.getTimestampNow() <= openDate[i+1]){
				return openDate[i+1];
			}
		}
		return 0;
	}
	public long getArrowStartTime(){
		List<long> openDate = getOpenDataArr();
		for (int i = 0; i < openDate.Count-1; i++) {
			if(Proxy.timeProxy.getTimestampNow() >= openDate[i] && Proxy.timeProxy.getTimestampNow() <= openDate[i+1]){
				return openDate[i];
			}
		}
		return 0;
	}
}
