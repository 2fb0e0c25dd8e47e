/*
 * Holds the state of the event-type-32 activity and routes server replies to LuoZiWuHuiLayer. The
 * constructor subscribes to messages and events and derives its configuration from base tables:
 * the feature-time key, the task id range, the lowest drop id, and the draw and exchange costs.
 * Each server handler first compares the featureTimeKey of the last sent request with its own and
 * returns on a mismatch, because other activity proxies listen to the same messages. Handlers then
 * update specialValue, the task dictionary and the user's items, and touch the view only when it
 * exists and is active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;
public class LuoZiWuHuiProxy : UIProxy<LuoZiWuHuiLayer>
{
    public int EventTypeId = 32;
    public bool isDrawing = false;
    public int specialValue;
    public int TotalValue;
    public List<string> ProbabilityArr;
    public FEATURE_TIME_KEY FeatureTimeKey;
    /// <summary>
    /// Keyed by task id; after onEventDataInfo, every id from EventTaskFromId to EventTaskToId has
    /// an entry.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, protocol.CommonEventTask>();

    public int EventTaskFromId;
    public int EventTaskToId;
    public int CriteBaseValue;
    public CommonItem DrawNeedItem;
    public CommonItem ExchangeNeedItem;
    public int DropFromId;

    public LuoZiWuHuiProxy()
    {
        init();
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);

        TotalValue = LimitActivityUtils.getTotalValue(EventTypeId);
        ProbabilityArr = Utils.getDropProbabilityStrArr(EventTypeId);
        FeatureTimeKey = (FEATURE_TIME_KEY)BaseData.EventTypeBaseMap[EventTypeId].param;

        // Finds the lowest and highest Id among tasks whose EventId matches, using 0 to mean not
        // yet set; e.g. ids 32001 to 32007 give From 32001 and To 32007.
        foreach (var item in BaseData.EventTaskBaseMap)
        {
            if (item.Value.EventId == EventTypeId)
            {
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
        CriteBaseValue = LimitActivityUtils.getCritBaseValue(EventTypeId);
        DrawNeedItem = LimitActivityUtils.getDrawOnceNeedItem(EventTypeId);
        ExchangeNeedItem = LimitActivityUtils.getExchangeNeedItem(EventTypeId);

        // DropFromId ends as the smallest drop Id of this event type; LuoZiWuHuiLayer.showDraw
        // subtracts it from the server's drawId.
        foreach (var item in BaseData.DropBaseMap)
        {
            if (item.Value.Type == EventTypeId)
            {
                if (DropFromId == 0)
                {
                    DropFromId = item.Value.Id;
                }
                else
                {
                    if (DropFromId > item.Value.Id)
                    {
                        DropFromId = item.Value.Id;
                    }
                }
            }
        }
    }
    void onEventDataInfo(GameEventArgs e)
    {
        protocol.EventDataInfoResponse response = (e.data as protocol.Message).response.eventDataInfoResponse;
        // The reply carries no key here, so the last sent request is read back to tell which
        // activity the reply belongs to.
        protocol.EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        specialValue = response.specialValue;
        Model.userVo.updateFinal(response.commonItemList);

        for (int i = EventTaskFromId; i <= EventTaskToId; i++)
        {
            // Ids missing from the reply get a zeroed placeholder, so the view can index any id in
            // the range; show() then opens or redraws the view.
            CommonEventTask task = response.list.Find(a => { return a.id == i; });
            if (task == null)
            {
                task = new CommonEventTask();
                task.id = i;
                task.conNum = 0;
                task.takeNum = 0;
            }
            list[i] = task;
        }


        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        protocol.EventTaskTakeResponse response = (e.data as protocol.Message).response.EventTaskTakeResponse;
        protocol.EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        // takeNum is incremented locally instead of being read from the reply; the entry must
        // already exist from onEventDataInfo.
        list[request.taskId].takeNum++;

        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redrawCost();
            view.updateGetRedPoint();
            view.updateExchangeTxtStatus();
        }
    }
    void onEventDraw(GameEventArgs e)
    {
        protocol.EventDrawResponse response = (e.data as protocol.Message).response.eventDrawResponse;
        protocol.EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        Model.userVo.update(response.commonUpdate);

        // The gain must be computed before specialValue is overwritten, e.g. 40 to 55 gives 15.
        int addValue = response.specialValue - specialValue;
        specialValue = response.specialValue;

        // A multi draw shows the slow reward tip at once and plays the progress popup from its
        // callback. A single draw only fills the reward tip here; the layer's onRollEnd shows it
        // after the strip stops, and its callback then adds the popup.
        if (request.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
            Proxy.slowRewardTipProxy.show();
            Proxy.slowRewardTipProxy.callback = delegate ()
            {
                if (view != null && view.gameObject.activeInHierarchy)
                {
                    view.showAdd(addValue, request.multi);
                    view.updateExchangeTxtStatus();
                }
            };
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            Proxy.rewardTipProxy.callback = delegate ()
            {
                if (view != null && view.gameObject.activeInHierarchy)
                {
                    view.showAdd(addValue, request.multi);
                    view.updateExchangeTxtStatus();
                }
            };
        }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Only single draws spin the strip; cost and red dot are refreshed for both kinds.
            if (!request.multi)
            {
                view.showDraw(response.drawId);
            }
            view.redrawCost();
            view.updateGetRedPoint();
        }
    }

    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if (key != FeatureTimeKey)
        {
            return;
        }
        // A feature-time change triggers a data refetch only while the view is visible; the reply
        // then arrives in onEventDataInfo.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FeatureTimeKey).send();
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        protocol.EventNoticeLogResponse response = (e.data as protocol.Message).response.EventNoticeLogResponse;
        protocol.EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        // Logs are dropped unless the view's horn panel is active.
        if (view != null && view.HornPanel.gameObject.activeInHierarchy)
        {
            view.HornPanel.showLogs(response.list);
        }
    }

    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redrawCost();
        }
    }
}
