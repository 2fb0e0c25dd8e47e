/*
 * Holds the client state for one wheel-draw event and routes server replies to its view. The
 * constructor subscribes to network and model events, reads the feature-time key from the
 * event-type table, and scans the task and drop tables for the id range belonging to this event
 * type. Each network handler reads the key from the last request sent for that message and ignores
 * the reply unless it matches, because other events share these message ids. Data-info replies
 * fill the task dictionary and show the view. Task-take, draw and log replies update the user
 * model and reward popups, and touch the view only while it is active.
 */
using UnityEngine;
using System.Collections.Generic;

using protocol;
using System;

public class LuckWheelV2Proxy : UIProxy<LuckWheelV2View>
{
    /// <summary>
    /// Table key for the event-type, task and drop lookups below; field initializers run before the
    /// constructor body, so the scans can rely on it.
    /// </summary>
    public int EventTypeId = 39;
    public int SpecialEventTaskId = 39003;
    public FEATURE_TIME_KEY FeatureTimeKey;
    public int EventTaskFromId;
    public int EventTaskToId;

    /// <summary>
    /// Task progress keyed by task id; onEventDataInfo fills every id from EventTaskFromId to
    /// EventTaskToId, and onEventTaskTake indexes it directly, so it expects the id to be present
    /// already.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();
    public CommonItem ExchangeNeedItem;
    public int DropFromId;
    public int ExchangeTaskFromId = 39004;

    public LuckWheelV2Proxy()
        : base()
    {
        init();

        // 添加事件监听
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);

        // The event-type entry's param holds this event's feature-time key, which every handler
        // compares against.
        FeatureTimeKey = (FEATURE_TIME_KEY)BaseData.EventTypeBaseMap[EventTypeId].param;

        // 初始化EventTaskFromId和EventTaskToId
        foreach (var item in BaseData.EventTaskBaseMap)
        {
            // Zero means no bound has been found yet, so the first matching entry seeds both
            // bounds; for matching ids 39003, 39001, 39006 the result is From 39001 and To 39006.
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

        // 初始化DropFromId
        ExchangeNeedItem = LimitActivityUtils.getExchangeNeedItem(EventTypeId);
        // Keeps the smallest drop id whose Type equals the event type; it stays 0 if no drop
        // matches.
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

    private void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
        // The key comes from the last request sent for this message, not from the response.
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;

        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        // Item counts are applied before the task list is rebuilt, so the view shown below reads
        // current values.
        Model.userVo.updateFinal(response.commonItemList);
        // 根据EventTaskFromId和EventTaskToId，将事件任务加入字典
        for (int i = EventTaskFromId; i <= EventTaskToId; i++)
        {
            // Ids the server omitted get a zeroed placeholder so every id in the range has an
            // entry; a range of 39001–39006 with only 39002 returned yields six entries, five of
            // them zero.
            CommonEventTask item = response.list.Find(delegate(CommonEventTask evt) { return (evt.id == i); });
            if (item == null)
            {
                item = new CommonEventTask();
                item.id = i;
                item.conNum = 0;
                item.takeNum = 0;
            }

            // Entries are overwritten in place and never removed.
            list[i] = item;
        }
        show();
    }

    private void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;

        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        // The taken count is raised locally instead of waiting for a fresh data-info reply.
        list[request.taskId].takeNum++;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        // Model and popup updates above happen even when the view is hidden; only the view refresh
        // is skipped.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateScoreNum();
            view.updateHeroExchangeStatus();
        }
    }

    private void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY featureTimeKey = (FEATURE_TIME_KEY)e.data;
        if (featureTimeKey != FeatureTimeKey) { return; }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Refreshes only while the view is visible; the reply reaches onEventDataInfo, which
            // calls show().
            new EventDataInfoRqst(FeatureTimeKey).send();
        }
    }

    private void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;

        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        Model.userVo.update(response.commonUpdate);

        // Multi-draws show the slow reward popup at once; a single draw only loads the reward
        // here, and the view shows the popup when the wheel stops.
        if (request.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
            Proxy.slowRewardTipProxy.show();
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        }

        // 动画播放完之后再显示奖励
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();

            if (!request.multi)
            {
                // Cancels the running spin and lets PlayCellOverTurn place the result and restart
                // spinning; the score label refreshes when the reward popup closes.
                view.StopAllCoroutines();
                view.PlayCellOverTurn(response.drawId);

                // 领取奖励弹框关闭回调
                Proxy.rewardTipProxy.callback = new EventDelegate.Callback(() =>
                    {
                        view.updateScoreNum();
                    }
                );
            }
            else
            {
                view.updateScoreNum();
            }
        }
    }

    private void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;

        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        // Gated on the horn panel being active, not the whole view.
        if (view != null && view.HornPanel.gameObject.activeInHierarchy)
        {
            view.HornPanel.showLogs(response.list);
        }
    }

    // 兑换皮肤回调
    private void onExchange(GameEventArgs e)
    {
        // An exchange can change the draw item count, so only that label is refreshed.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
        }
    }
}
