/*
 * Holds the state of the event type 41 activity and routes its server messages to CandyFightLayer.
 * The constructor derives the feature key, the task id range, the exchange cost item and the first
 * drop id from base data. Each message handler first compares the key in the matching sent request
 * with FeatureTimeKey and ignores other activities. The handlers then update the user model and
 * refresh the view only while it is active in the hierarchy.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

//抢蜜糖
public class CandyFightProxy : UIProxy<CandyFightLayer>
{
    public FEATURE_TIME_KEY FeatureTimeKey;
    public int EventTypeId = 41;
    public int EventTaskFromId;//任务开始
    public int EventTaskToId;//任务结束
    public CommonItem ExchangeNeedItem;
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();
    public int DropFromId;
    /// <summary>
    /// First of the four consecutive exchange task ids that CandyFightLayer reads.
    /// </summary>
    public int ExchangeTaskFromId = 41003;
    public CandyFightProxy()
    {
        init();

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);

        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);


        FeatureTimeKey = (FEATURE_TIME_KEY)BaseData.EventTypeBaseMap[EventTypeId].param;

        foreach(var it in BaseData.EventTaskBaseMap)
        {
            if(it.Value.EventId == EventTypeId)
            {
                // Zero acts as "not set yet", so the first matching task seeds both bounds and
                // later tasks widen them. Ids 41005, 41001 and 41010 give a range of 41001 to
                // 41010.
                if(EventTaskFromId == 0)
                {
                    EventTaskFromId = it.Value.Id;
                    EventTaskToId = it.Value.Id;
                }
                else
                {
                    if(EventTaskFromId > it.Value.Id)
                        EventTaskFromId = it.Value.Id;
                    if(EventTaskToId < it.Value.Id)
                        EventTaskToId = it.Value.Id;
                }
            }
        }

        ExchangeNeedItem = LimitActivityUtils.getExchangeNeedItem(EventTypeId);

        foreach(var it in BaseData.DropBaseMap)
        {
            if(it.Value.Type == EventTypeId)
            {
                // Uses the same zero-as-unset rule to keep the smallest drop id of this event
                // type.
                if(DropFromId == 0)
                {
                    DropFromId = it.Value.Id;
                }
                else if(DropFromId > it.Value.Id)
                {
                    DropFromId = it.Value.Id;
                }
            }
        }
    }

    void onEventDataInfo(GameEventArgs e)
    {
        var body = (e.data as Message).response.eventDataInfoResponse;
        var rqst = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;

        // Compares against the last sent request, because other activities share this message id.
        if(rqst.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        Model.userVo.updateFinal(body.commonItemList);

        // Fills every id in the range, so the view can index list without gaps. Tasks the server
        // omits get zero progress and zero takes.
        for(int taskId = EventTaskFromId; taskId <= EventTaskToId; ++taskId)
        {
            CommonEventTask task = body.list.Find((CommonEventTask a)=>{return a.id == taskId;});
            if(task == null)
            {
                task = new CommonEventTask();
                task.id = taskId;
                task.conNum = 0;
                task.takeNum = 0;
            }

            list[taskId] = task;
        }

        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        var body = (e.data as Message).response.EventTaskTakeResponse;
        var rqst = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if(rqst.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        // Counts the take locally, then applies the update and shows the reward tip before
        // refreshing exchange ownership and the held count.
        list[rqst.taskId].takeNum++;
        Model.userVo.update(body.commonUpdate);
        Proxy.rewardTipProxy.updateReward(body.commonUpdate);
        Proxy.rewardTipProxy.show();

        if(view != null && view.gameObject.activeInHierarchy)
        {
            view.updateHeroExchangeStatus();
            view.updateScoreNum();
        }
    }

    void onFeatureTime(GameEventArgs e)
    {

        FEATURE_TIME_KEY featureTimeKey = (FEATURE_TIME_KEY)e.data;
        if(featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        // Data is re-requested only while the screen is open. A closed screen reloads when it is
        // next shown.
        if(view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FeatureTimeKey).send();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        var body = (e.data as Message).response.eventDrawResponse;
        var rqst = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if(rqst.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        Model.userVo.update(body.commonUpdate);

        // Multi-draws show the slow reward tip at once. A single draw only loads the reward here,
        // because the turntable animation comes first.
        if(rqst.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(body.commonUpdate);
            Proxy.slowRewardTipProxy.show();
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(body.commonUpdate);

        }

        if(view != null && view.gameObject.activeInHierarchy)
        {

            view.updateDrawNeedPropNum();

            if(!rqst.multi)
            {
                // Stops any running animation before turning to the drawn cell. The score refresh
                // is deferred to the reward tip's callback, so the count does not change before
                // the result is revealed.
                view.StopAllCoroutines();
                view.PlayCellOverTurn(body.drawId);
                Proxy.rewardTipProxy.callback = () =>
                    {
                        view.updateScoreNum();
                    };
            }
            else
            {
                view.updateScoreNum();
            }
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        var body = (e.data as Message).response.EventNoticeLogResponse;
        var rqst = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if(rqst.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        // Logs are passed on only while the horn panel is visible.
        if(view != null && view.HornPanel.gameObject.activeInHierarchy)
        {
            view.HornPanel.showLogs(body.list);
        }
    }




    /// <summary>
    /// After any exchange the draw cost label is refreshed, since the exchange may have changed the
    /// draw item count.
    /// </summary>
    void onExchange(GameEventArgs e)
    {
        if(view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
        }
    }
}
