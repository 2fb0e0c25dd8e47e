/*
 * Holds the crane-machine activity's configuration and task state, and passes server replies for
 * its feature key to HappyCraneMachineLayer. The constructor reads the feature key from the
 * event-type table and scans the task and drop tables for the smallest and largest ids that belong
 * to event type 33. Other activity proxies receive the same messages, so each reply handler
 * compares the request's feature key before acting. A data-info reply fills list over the task id
 * range and shows the view; task-take, draw and exchange events then update the model and refresh
 * the visible view.
 */
using System.Collections.Generic;
using protocol;

/// <summary>
/// 欢乐机器
/// </summary>
public class HappyCraneMachineProxy : UIProxy<HappyCraneMachineLayer>
{
    /// <summary>
    /// Set in the constructor from the event-type row's param; every reply handler compares
    /// requests against it.
    /// </summary>
    public FEATURE_TIME_KEY FeatureTimeKey;
    public int EventTypeId = 33;
    /// <summary>
    /// Inclusive bounds of the task ids whose EventId equals EventTypeId; during the scan, 0 means
    /// nothing has been found yet.
    /// </summary>
    public int EventTaskFromId;
    public int EventTaskToId;
    /// <summary>
    /// Cost of one exchange, taken from LimitActivityUtils for this event type.
    /// </summary>
    public CommonItem ExchangeNeedItem;
    public int DropFromId;
    public int DropToId;

    /// <summary>
    /// Task state for each id from EventTaskFromId to EventTaskToId; the layer indexes it directly
    /// by id.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int,CommonEventTask>();
	
    public HappyCraneMachineProxy()
        : base()
	{
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);

        FeatureTimeKey = (FEATURE_TIME_KEY)BaseData.EventTypeBaseMap[EventTypeId].param;

        foreach (var item in BaseData.EventTaskBaseMap)
        {
            if (item.Value.EventId == EventTypeId)
            {
                // The first match sets both bounds and later matches widen them, so ids 5, 2 and 9
                // give From 2 and To 9.
                if (EventTaskFromId == 0)
                {
                    EventTaskFromId = item.Value.Id;
                    EventTaskToId = item.Value.Id;
                }
                else
                {
                    if (EventTaskFromId > item.Value.Id)
                    {
                        EventTaskFromId = item.Value.Id;
                    }
                    if (EventTaskToId < item.Value.Id)
                    {
                        EventTaskToId = item.Value.Id;
                    }
                }
            }
        }
        ExchangeNeedItem = LimitActivityUtils.getExchangeNeedItem(EventTypeId);

        // The same min/max scan runs over drop rows whose Type equals the event type id.
        foreach (var item in BaseData.DropBaseMap)
        {
            if (item.Value.Type == EventTypeId)
            {
                if (DropFromId == 0)
                {
                    DropFromId = item.Value.Id;
                    DropToId = item.Value.Id;
                }
                else
                {
                    if (DropFromId > item.Value.Id)
                    {
                        DropFromId = item.Value.Id;
                    }
                    if (DropToId < item.Value.Id)
                    {
                        DropToId = item.Value.Id;
                    }
                }
            }
        }
	}

    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse msg = (e.data as Message).response.eventDataInfoResponse;
        EventDataInfoRequest aMsg = (NetManager.Instance.getRqstMessage(MSG.EventDataInfo)).request.eventDataInfoRequest;
        if (aMsg.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        Model.userVo.updateFinal(msg.commonItemList);

        // Ids missing from the reply get zeroed placeholders, so the layer's direct lookups find a
        // key for every id in the range.
        for (int i = EventTaskFromId; i <= EventTaskToId; i++)
        {
            CommonEventTask aVo = msg.list.Find(a => a.id == i);
            if (aVo == null)
            {
                aVo = new CommonEventTask();
                aVo.id = i;
                aVo.conNum = 0;
                aVo.takeNum = 0;
            }
            list[i] = aVo;
        }
        show();
    }
    void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse msg = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest aMsg = (NetManager.Instance.getRqstMessage(MSG.EventTaskTake)).request.eventTaskTakeRequest;
        if (aMsg.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        // The claim is counted locally, and the layer reads it back to disable a slot that has
        // reached its limit.
        list[aMsg.taskId].takeNum++;

        Model.userVo.update(msg.commonUpdate);
        Proxy.rewardTipProxy.updateReward(msg.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateExchangeNeedNum();
            view.updateExchangeBtnStatus();
        }
    }
    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY keyId = (FEATURE_TIME_KEY)e.data;
        if (keyId != FeatureTimeKey)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            EventDataInfoRqst aMsg = new EventDataInfoRqst(FeatureTimeKey);
            aMsg.send();
        }
    }
    void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse msg = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest aMsg = (NetManager.Instance.getRqstMessage(MSG.EventDraw)).request.eventDrawRequest;
        if (aMsg.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        Model.userVo.update(msg.commonUpdate);
        Proxy.rewardTipProxy.updateReward(msg.commonUpdate);

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
            view.StopAllCoroutines();
            view.randRewardPropCell(msg.drawId);
        }
    }
    void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse msg = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest aMsg = (NetManager.Instance.getRqstMessage(MSG.EventNoticeLog)).request.eventNoticeLogRequest;
        if (aMsg.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        if (view != null && view.HornPanel.gameObject.activeInHierarchy)
        {
            view.HornPanel.showLogs(msg.list);
        }
    }
    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();

            // After an exchange, the draw cost text is refreshed and the full data is requested
            // again; the reply shows the view again through onEventDataInfo.
            EventDataInfoRqst aMsg = new EventDataInfoRqst(FeatureTimeKey);
            aMsg.send();
        }
    }
}
