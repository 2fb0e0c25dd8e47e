/*
 * Keeps client state for the activity with event type id 38 and feeds HuaiJinWoYuLayer. The
 * constructor subscribes to network and model events, then resolves the feature time key, the task
 * id range, the special task's cost and the lowest drop id from the base tables. Each network
 * handler compares the featureTimeKey of the last sent request of that message with its own key
 * and ignores other activities. It then updates Model.userVo, the task dictionary and the reward
 * tips, and refreshes the view only while it is active. onEventDataInfo has to run before any take
 * response, since it fills the dictionary those responses index.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary>
/// 怀瑾握瑜
/// </summary>
public class HuaiJinWoYuProxy : UIProxy<HuaiJinWoYuLayer>
{
    /// <summary>
    /// Task progress keyed by task id, filled by onEventDataInfo for each id from EventTaskFromId
    /// to EventTaskToId and read by the layer's updateTask.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>(); 
    public int EventTypeId = 38;
    public FEATURE_TIME_KEY FeatureTimeKey;
    /// <summary>
    /// 0 doubles as "not yet set" in the constructor scan below.
    /// </summary>
    public int EventTaskFromId;
    public int EventTaskToId;

    public CommonItem ExchangeNeedItem;

    public int DropFromId;

    public int SpecialEventTaskId = 38003;

    public CommonItem SpecialEventTaskExchangeNeedItem;
    
    /// <summary>
    /// 从38004兑换开始
    /// </summary>
    public int ExchangeTaskFromId = 38004;

    public HuaiJinWoYuProxy()
    {
        init();

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);

        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);

        // Field initializers run before this body, so EventTypeId is already 38 here; the event
        // type's param is cast to the feature key.
        FeatureTimeKey = (FEATURE_TIME_KEY)BaseData.EventTypeBaseMap[EventTypeId].param;
        
        EventTaskBaseVo taskBaseVo;
        foreach (KeyValuePair<int, EventTaskBaseVo> pair in BaseData.EventTaskBaseMap)
        {
            taskBaseVo = pair.Value;
            if (taskBaseVo.EventId == EventTypeId)
            {
                // The first matching task seeds both bounds and later ones widen them; tasks
                // 38003, 38007 and 38001 in any order give 38001 and 38007.
                if (EventTaskFromId == 0)
                {
                    EventTaskFromId = taskBaseVo.Id;
                    EventTaskToId = taskBaseVo.Id;
                }
                else
                {
                    if (EventTaskFromId > taskBaseVo.Id)
                    {
                        EventTaskFromId = taskBaseVo.Id;
                    }

                    if (EventTaskToId < taskBaseVo.Id)
                    {
                        EventTaskToId = taskBaseVo.Id;
                    }
                }

                // Copies the special task's cost into a new CommonItem. If no task with that id
                // belongs to this event type, the field stays null.
                if (taskBaseVo.Id == SpecialEventTaskId)
                {
                    SpecialEventTaskExchangeNeedItem = new CommonItem();
                    SpecialEventTaskExchangeNeedItem.ItemType = (ITEM_TYPE)pair.Value.MonType;
                    SpecialEventTaskExchangeNeedItem.ItemId = pair.Value.MonId;
                    SpecialEventTaskExchangeNeedItem.ItemNum = pair.Value.MonNum;
                }
            }
        }

        ExchangeNeedItem = LimitActivityUtils.getExchangeNeedItem(EventTypeId);
        
        DropBaseVo dropBaseVo;
        foreach (KeyValuePair<int, DropBaseVo> pair in BaseData.DropBaseMap)
        {
            dropBaseVo = pair.Value;
            // Keeps only the lowest drop id of this type, using the same 0 sentinel; no upper
            // bound is tracked.
            if (dropBaseVo.Type == EventTypeId)
            {
                if (DropFromId == 0)
                {
                    DropFromId = dropBaseVo.Id;
                }
                else
                {
                    if (DropFromId > dropBaseVo.Id)
                    {
                        DropFromId = dropBaseVo.Id;
                    }
                }
            }
        }
    }

    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        // The key is read from the last sent request of this message, so responses meant for other
        // activities sharing MSG.EventDataInfo are ignored.
        if (request.featureTimeKey!=FeatureTimeKey)
        {
            return;
        }
        
        Model.userVo.updateFinal(response.commonItemList);

        CommonEventTask tmpInfo;
        for (int i = EventTaskFromId; i <= EventTaskToId; i++)
        {
            // Ids absent from the response get a zeroed entry, so every id in the range has a key;
            // a range of 38001 to 38007 with two ids returned still yields seven entries.
            tmpInfo = response.list.Find(a => { return a.id == i; });
            if (tmpInfo == null)
            {
                tmpInfo = new CommonEventTask();
                tmpInfo.id = i;
                tmpInfo.conNum = 0;
                tmpInfo.takeNum = 0;
            }

            list[i] = tmpInfo;
        }

        // show is called only after list is filled, since the layer's updateTask reads it.
        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;

        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        // Throws if the task id is not in list, so a data info response must have arrived first.
        list[request.taskId].takeNum++;

        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        // A special task take refreshes its counter and the draw cost label, and an exchange take
        // refreshes the owned states; both refresh the score.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (request.taskId == SpecialEventTaskId)
            {
                view.updateTask3();
                view.updateDrawNeedPropNum();
            }
            else
            {
                view.updateHeroExchangeStatus();
            }
            view.updateScoreNum();
        }
    }

    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if (key != FeatureTimeKey)
        {
            return;
        }
        
        // Data is requested again only while the panel is open.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FeatureTimeKey).send();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        Model.userVo.update(response.commonUpdate);

        // A multi draw fills the slow reward tip and shows it at once; a single draw only fills
        // the normal reward tip here.
        if (request.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
            Proxy.slowRewardTipProxy.show();
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();

            if (!request.multi)
            {
                // Stops any running turnover before playing the cell for this drawId. The score
                // refresh is placed on the reward tip's callback instead of running now, while the
                // multi branch refreshes it at once.
                view.StopAllCoroutines();
                view.PlayCellOverTurn(response.drawId);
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
        EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;

        if (request.featureTimeKey != FeatureTimeKey)
        {
            return;
        }

        // Logs are shown only while the horn panel is active; otherwise they are dropped.
        if (view != null && view.HornPanel.gameObject.activeInHierarchy)
        {
            view.HornPanel.showLogs(response.list);
        }
    }

    void onExchange(GameEventArgs e)
    {
        // Runs on every ExchangeFinish event, with no key check, and only refreshes the draw cost
        // label.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
        }
    }
}
