/*
 * Holds the state for the draw screen and turns server responses into view updates. The
 * constructor reads fixed config (the target distance, cost item, probability text and the skin
 * ids from tasks 18005 and 18006) and registers listeners. Each network handler first reads the
 * matching stored request and ignores responses whose featureTimeKey is not END_OF_PERIOD_WISH.
 * The data-info handler stores specialValue and the task list and then opens the view. The draw
 * handler computes how far progress moved and passes the result to view.draw. The view reads these
 * public fields directly.
 */
using System.Collections.Generic;
using protocol;
using System;

/// <summary>
/// 命犯吕布代理
/// </summary>
public class EndofPeriodWishProxy : UIProxy<EndOfPeriodWishLayer>
{
    // ++++++++ 数据部分 begin +++++++++
	public List<CommonEventTask> list;
	/// <summary>
	/// Set by the view when a movement tween starts and cleared when it finishes or the view is
	/// shown.
	/// </summary>
	public bool isDrawing = false;
	/// <summary>
	/// Set from req.multi in onEventDraw; the view reads it to pick the slow or normal reward tip.
	/// </summary>
	public bool isMulite =false;
	public int specialValue = 0;//当前特殊值
	public int noramlDistance = 0 ;//随机距离
	/// <summary>
	/// Stays 0 unless a type-18 drop marked special provides SpecialParam.
	/// </summary>
	public int totalDistance = 0 ;//终点距离
	public int costItemType = 0;//消耗的道具type
	public int costItemId = 0;//消耗的道具id
	public int costItemNum = 0;//消耗的道具num
    public List<string> probabilityArr;
    public List<int> ExchangeSkinIdArr=new List<int>();
    // ++++++++ 数据部分 end +++++++++	
	
    /// <summary>
    /// 构造函数
    /// </summary>
	public EndofPeriodWishProxy()
    {
        init();
        initData();
        // Several features share these message ids, which is why every handler filters on
        // featureTimeKey.
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, new VelvitroEvent(onEventDataInfo));
        MsgManager.Instance.addEventListener(MSG.EventDraw, new VelvitroEvent(onEventDraw));
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, new VelvitroEvent(onEventNoticeLog));
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(onFeatureTime));
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, new VelvitroEvent(onExchange));
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, new VelvitroEvent(onEventTaskTake));
        probabilityArr = Utils.getDropProbabilityStrArr(18);
        // GiftId is stored as text and parsed. Items of type 5 are converted with getBaseSkinId
        // before being stored, and 18005's items are added before 18006's, matching the view's
        // 18005 + i pairing.
        IList<GiftBaseVo> giftlist = BaseData.GiftBaseMap[int.Parse(BaseData.EventTaskBaseMap[18005].GiftId)];
        foreach (GiftBaseVo vo in giftlist)
        {
            int taakId=vo.ItemId;
            if (vo.ItemType == 5) taakId = Model.userVo.getBaseSkinId(vo.ItemId);
            ExchangeSkinIdArr.Add(taakId);
        }
        IList<GiftBaseVo> giftlist_1 = BaseData.GiftBaseMap[int.Parse(BaseData.EventTaskBaseMap[18006].GiftId)];
        foreach (GiftBaseVo vo in giftlist_1)
        {
            int taakId = vo.ItemId;
            if (vo.ItemType == 5) taakId = Model.userVo.getBaseSkinId(vo.ItemId);
            ExchangeSkinIdArr.Add(taakId);
        }
    }
    /// <summary>
    /// 启动时自主读取一次固定配置
    /// </summary>
    private void initData()
    {
        EventTypeBaseVo eventTypeBaseVo = BaseData.EventTypeBaseMap[18];
        // Takes the second comma field of the first semicolon entry; for "a,20;b,40"
        // noramlDistance becomes 20.
        string[] arr = eventTypeBaseVo.SpecialChances.Split(';');
        string[] arr1 = arr[0].Split(',');
        this.noramlDistance = int.Parse(arr1[1]);
        //消耗道具
        costItemType = 13;
        costItemId = 101;
        costItemNum = 1;
        //特别奖励
        foreach (DropBaseVo vo in BaseData.DropBaseMap.Values)
        {
            if (vo.Type == 18)
            {
                // If several special drops exist, the last one enumerated sets totalDistance.
                if (vo.IsSpecial == 1)
                {
                    //当特殊时，目标值
                    this.totalDistance = vo.SpecialParam;
                }
            }
        }
    }
    private void onExchange(GameEventArgs e)
    {
        // After an exchange only the cost label is refreshed, and only when the view exists and is
        // active.
        if (this.view != null && this.view.gameObject.activeInHierarchy)
        {
            this.view.redrawCost();
        }
    }
    /// <summary>
    /// 获取到命犯吕布数据返回值
    /// </summary>
    /// <param name="e">事件</param>
    private void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse rsp = (e.data as Message).response.eventDataInfoResponse;        
        // The response does not carry the feature key, so it is read from the stored outgoing
        // request.
        EventDataInfoRequest req = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (req.featureTimeKey !=FEATURE_TIME_KEY.END_OF_PERIOD_WISH)
        {
            return;
        }
        // Fields are assigned before show, because the view's show and redraw read them straight
        // away.
        this.specialValue = rsp.specialValue;
        this.list = rsp.list;        
		Model.userVo.updateFinal(rsp.commonItemList);
		
        this.show();
	}
	
	 /// <summary>
    /// 命犯吕布抽奖返回值
    /// </summary>
    /// <param name="e">事件</param>
    private void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse rsp = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest req = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest ;
        if (req.featureTimeKey != FEATURE_TIME_KEY.END_OF_PERIOD_WISH)
        {
            return;
        }
		// Items are updated before the reward tip gets the same update data.
		Model.userVo.update(rsp.commonUpdate);
		
		if (req.multi) 
		{
            Proxy.slowRewardTipProxy.updateReward(rsp.commonUpdate);
			isMulite = true;
		} 
		else 
		{
            Proxy.rewardTipProxy.updateReward(rsp.commonUpdate);
			isMulite = false;
		}
		
        int oldSpecialValue = this.specialValue;//计算行走过程的起点
        // For example, an old value of 30 and a response value of 45 give a 15-step move; a value
        // of 0 or less makes the view skip the animation.
        int addValue = rsp.specialValue - oldSpecialValue;//计算步数
		// Assigned after the old value is captured. If the view is closed the new value is only
		// stored, and the next show places the marker there directly.
		this.specialValue = rsp.specialValue;
		//播放动画
		if(this.view!=null && this.view.gameObject.activeInHierarchy)
		{
            this.view.draw(oldSpecialValue, addValue,rsp.isBigCrit);
		}
    }

    /// <summary>
    /// Nice操作日志
    /// </summary>
    /// <param name="e">事件</param>
    private void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse rsp = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest  req = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest ;
        if (req.featureTimeKey != FEATURE_TIME_KEY.END_OF_PERIOD_WISH)
        {
            return;
        }
        // Logs are dropped unless the horn panel is currently active.
        if (this.view != null && this.view.EndofPeriodwishHornPanel.gameObject.activeInHierarchy)
        {
            this.view.EndofPeriodwishHornPanel.showLogs(rsp.list);
        }
    }

    private void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse rsp = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest req = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (req.featureTimeKey != FEATURE_TIME_KEY.END_OF_PERIOD_WISH)
        {
            return;
        }
        Model.userVo.update(rsp.commonUpdate);
        Proxy.rewardTipProxy.updateReward(rsp.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (this.view != null && this.view.gameObject.activeInHierarchy)
        {
            // A task take may complete an exchange, so the red dot is recalculated.
            this.view.updateGetAwardRed();
        }
    }

    private void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if (key != FEATURE_TIME_KEY.END_OF_PERIOD_WISH)
        {
            return;
        }

        // Data is refetched only while the screen is open; the response's handler then calls show
        // again.
        if (this.view != null && this.view.gameObject.activeInHierarchy)
        {
            EventDataInfoRqst req = new EventDataInfoRqst(FEATURE_TIME_KEY.END_OF_PERIOD_WISH);
            req.send();
        }
    }
    /// <summary>
    /// 通过item读取数据
    /// </summary>
    public CommonEventTask getCommonEventTask(int id)
    {
        // Returns null when no list has arrived, when it is empty, or when no task has the given
        // id; callers must handle null.
        if(this.list ==null || this.list.Count<=0)
        {
            return null;
        }
        return this.list.Find(delegate(CommonEventTask a)
        {
            return a.id == id;
        });
    }
}
