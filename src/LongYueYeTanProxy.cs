/*
 * Holds the client state of event type 35 and passes server messages to LongYueYeTanLayer. The
 * constructor registers message and model listeners, reads TotalValue and the feature time key,
 * and scans the base tables for this event's lowest and highest task ids and its lowest drop id.
 * Each response handler first checks that the request it answers was sent for this FeatureTimeKey.
 * It then updates SpecialValue, the task dictionary or the user model, and touches the view only
 * when the view is active in the hierarchy.
 */
using System.Collections.Generic;
using protocol;
using System;
using UnityEngine;

public class LongYueYeTanProxy : UIProxy<LongYueYeTanLayer>
{
    /// <summary>
    /// Current progress value from the server, overwritten by data-info and draw responses.
    /// </summary>
    public int SpecialValue;
    public int TotalValue;
    public FEATURE_TIME_KEY FeatureTimeKey;
    public int EventTaskFromId;
    public int EventTaskToId;
    /// <summary>
    /// Lowest drop id of this event type; stays 0 if none is found.
    /// </summary>
    public int DropFromId;

	public int EventTypeId = 35;
    public int SpecialEventTaskId = 35002;

    /// <summary>
    /// Per-task server state by task id; after a data-info response it holds an entry for every id
    /// from EventTaskFromId to EventTaskToId.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    public LongYueYeTanProxy()
    {
        init();
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
        TotalValue = LimitActivityUtils.getTotalValue(EventTypeId);
        FeatureTimeKey = (FEATURE_TIME_KEY)BaseData.EventTypeBaseMap[EventTypeId].param;
        foreach (KeyValuePair<int, EventTaskBaseVo> kvp in BaseData.EventTaskBaseMap)
        {
            if (kvp.Value.EventId == EventTypeId)
            {
                // 0 marks a bound not yet set, so the first matching task seeds both bounds; later
                // matches only widen them.
                if (EventTaskFromId == 0)
                {
                    EventTaskFromId = kvp.Value.Id;
                    EventTaskToId = kvp.Value.Id;
                }
                else
                {
                    if (EventTaskFromId > kvp.Value.Id)
                    {
                        EventTaskFromId = kvp.Value.Id;
                    }
                    if (EventTaskToId < kvp.Value.Id)
                    {
                        EventTaskToId = kvp.Value.Id;
                    }
                }
            }
        }

        foreach (KeyValuePair<int, DropBaseVo> kvp in BaseData.DropBaseMap)
        {
            if (kvp.Value.Type == EventTypeId)
            {
                if (DropFromId == 0)
                {
                    DropFromId = kvp.Value.Id;
                }
                else
                {
                    if (DropFromId > kvp.Value.Id)
                    {
                        DropFromId = kvp.Value.Id;
                    }
                }
            }
        }
    }

    private void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse data = (e.data as Message).response.eventDataInfoResponse;
        // Checks the last request sent for this message type; responses for other feature keys are
        // ignored.
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        SpecialValue = data.specialValue;
        Model.userVo.updateFinal(data.commonItemList);
        for (int i = EventTaskFromId; i <= EventTaskToId; i++)
        {
            // Tasks the server omitted get a zero-progress entry, so the layer's lookups by id
            // always find one.
            CommonEventTask task = data.list.Find(a => a.id == i);
            if (task == null)
            {
                task = new CommonEventTask();
                task.id = i;
                task.conNum = 0;
                task.takeNum = 0;
            }
            this.list[i] = task;
        }
        // Shows the view only after SpecialValue and every list entry are set, because the layer
        // reads them while building.
        this.show();
    }

    private void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse data = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        // takeNum is raised locally so the claimed state shows without another data request; the
        // request's task id must already be in list.
        list[request.taskId].takeNum++;
        Model.userVo.update(data.commonUpdate);
        Proxy.rewardTipProxy.updateReward(data.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
            view.updateGetRedPoint();
            view.updateExchangeTxtStatus();
        }
    }

    private void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse data = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        Model.userVo.update(data.commonUpdate);

        // The gain is computed before SpecialValue is overwritten; going from 120 to 150 gives 30.
        int addValue = data.specialValue - SpecialValue;
        SpecialValue = data.specialValue;
        // A multi-draw shows the slow reward tip at once; a single draw only gets a callback on
        // the regular tip, which is not shown here. Both callbacks check the view again, since it
        // may have closed before they run.
        if (request.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(data.commonUpdate);
            Proxy.slowRewardTipProxy.show();
            Proxy.slowRewardTipProxy.callback = () =>
            {
                if (view != null && view.gameObject.activeInHierarchy)
                {
                    view.showAdd(addValue, request.multi);
                    view.updateExchangeTxtStatus();
                    view.updateGoodFeel();
                }
            };
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(data.commonUpdate);
            Proxy.rewardTipProxy.callback = () =>
            {
                if (view != null && view.gameObject.activeInHierarchy)
                {
                    view.showAdd(addValue, request.multi);
                    view.updateExchangeTxtStatus();
                    view.updateGoodFeel();
                }
            };
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (!request.multi)
            {
                // Only single draws play the turntable animation for the returned drawId.
                view.showDraw(data.drawId);
            }
            view.updateDrawNeedPropNum();
            view.updateGetRedPoint();
        }
    }

    private void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if(key != FeatureTimeKey)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // A feature time change refetches data only while the view is open.
            new EventDataInfoRqst(FeatureTimeKey).send();
        }
    }

    private void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse data = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        // Logs are shown only while the horn panel itself is active.
        if (view != null && view.HornPanel.gameObject.activeInHierarchy)
        {
            view.HornPanel.showLogs(data.list);
        }
    }

    private void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // A finished exchange changes item counts, so the draw cost text is refreshed.
            view.updateDrawNeedPropNum();
        }
    }
}
