/*
 * Serves the event type 43 activity for LimitActivity65Layer. At construction it reads from static
 * data its feature key, the smallest and largest task ids, the exchange cost item and the smallest
 * drop id. Server handlers share message types with other events and return unless the last
 * request of that type used this feature key. A data-info response fills task progress and shows
 * the view, and task claims and draws update items, reward tips, the score and the ship position
 * on the layer when it is open.
 */
using System.Collections.Generic;

public class LimitActivity65Proxy : UIProxy<LimitActivity65Layer>
{
    public protocol.FEATURE_TIME_KEY FeatureTimeKey;
    /// <summary>
    /// Inclusive task-id range of event 43, used to prefill list.
    /// </summary>
    public int EventTaskFromId;
    public int EventTaskToId;

    public Dictionary<int, protocol.CommonEventTask> list = new Dictionary<int, protocol.CommonEventTask>();

    public int EventTypeId = 43;

    /// <summary>
    /// Task ids from this value on are treated as exchange tasks and move the ship when claimed.
    /// </summary>
    public int ExchangeTaskFromId = 43003;

    public protocol.CommonItem ExchangeNeedItem;

    /// <summary>
    /// Smallest id among drops of type 43; stays 0 when there are none.
    /// </summary>
    public int DropFromId;

    public LimitActivity65Proxy()
    {
        init();
        MsgManager.Instance.addEventListener(protocol.MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(protocol.MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(protocol.MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(protocol.MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
        // The feature key comes from the event type's param in static data.
        FeatureTimeKey = (protocol.FEATURE_TIME_KEY)BaseData.EventTypeBaseMap[EventTypeId].param;
        foreach (var item in BaseData.EventTaskBaseMap)
        {
            if (item.Value.EventId == EventTypeId)
            {
                // 0 means unset, so the first matching task sets both bounds; this relies on no
                // task id being 0.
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
        //===========获得掉落表最小id===============
        foreach (var item in BaseData.DropBaseMap)
        {
            if (item.Value.Type == EventTypeId)
            {
                if (DropFromId == 0)
                {
                    DropFromId = item.Value.Id;
                }
                else if (DropFromId > item.Value.Id)
                {
                    DropFromId = item.Value.Id;
                }
            }
        }
    }

    void onEventDataInfo(GameEventArgs e)
    {
        var rs = (e.data as protocol.Message).response.eventDataInfoResponse;
        var rq = NetManager.Instance.getRqstMessage(protocol.MSG.EventDataInfo).request.eventDataInfoRequest;
        if (rq.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        Model.userVo.updateFinal(rs.commonItemList);
        // Every id in the range gets an entry, zeroed when the server sent none, so list[id]
        // lookups always find one.
        for (int i = EventTaskFromId; i <= EventTaskToId; i++)
        {
            var item = rs.list.Find(a => a.id == i);
            if (item == null)
            {
                item = new protocol.CommonEventTask();
                item.id = i;
                item.conNum = 0;
                item.takeNum = 0;
            }
            list[i] = item;
        }
        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        var rs = (e.data as protocol.Message).response.EventTaskTakeResponse;
        var rq = NetManager.Instance.getRqstMessage(protocol.MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (rq.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        // The claim is counted locally; the dictionary indexer throws KeyNotFoundException if
        // data-info did not prefill this id.
        list[rq.taskId].takeNum++;
        Model.userVo.update(rs.commonUpdate);
        Proxy.rewardTipProxy.updateReward(rs.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateHeroExchangeStatus();
            view.updateScoreNum();
            // Exchange-task claims call UpdateShipPos with its second flag true; other claims only
            // refresh status and score.
            if (rq.taskId >= ExchangeTaskFromId)
            {
                view.UpdateShipPos(false, true);
            }
        }
    }

    void onFeatureTime(GameEventArgs e)
    {
        var featureTimeKey = (protocol.FEATURE_TIME_KEY)e.data;
        if (featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FeatureTimeKey).send();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        var rs = (e.data as protocol.Message).response.eventDrawResponse;
        var rq = NetManager.Instance.getRqstMessage(protocol.MSG.EventDraw).request.eventDrawRequest;
        if (rq.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        Model.userVo.update(rs.commonUpdate);
        if (rq.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(rs.commonUpdate);
            Proxy.slowRewardTipProxy.show();
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(rs.commonUpdate);
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
            if (!rq.multi)
            {
                view.StopAllCoroutines();
                // Single draw: the spinner is restarted with the drawn id, and the score and ship
                // updates are handed to the reward tip's callback instead of running now.
                view.PlayCellOverTurn(rs.drawId);
                Proxy.rewardTipProxy.callback = () =>
                {
                    view.updateScoreNum();
                    view.UpdateShipPos(false, false);
                };
            }
            else
            {
                // Ten draws update at once, because their slow tip is already shown.
                view.updateScoreNum();
                view.UpdateShipPos(false, false);
            }
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        var rs = (e.data as protocol.Message).response.EventNoticeLogResponse;
        var rq = NetManager.Instance.getRqstMessage(protocol.MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (rq.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        // Checks the horn panel's own activity, unlike the other handlers, which check the view.
        if (view != null && view.HornPanel.gameObject.activeInHierarchy)
        {
            view.HornPanel.showLogs(rs.list);
        }
    }
    
    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Exchanges change the owned draw items, so the cost label is refreshed.
            view.updateDrawNeedPropNum();
        }
    }
}
