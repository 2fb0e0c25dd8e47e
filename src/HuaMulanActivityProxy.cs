/*
 * Holds the Mulan activity's configuration and task state, and passes its server replies to
 * HuaMulanActivityLayer. The constructor reads the feature key, scans the task table for event
 * type 34's id range and the special task's cost, and keeps the lowest drop id. Each handler
 * ignores replies whose request carried another feature key. A data-info reply fills list and
 * shows the view. A task-take reply refreshes either the special reward or the hero slots. A draw
 * reply either animates a single draw to its slot or shows a multi draw's rewards in a separate
 * tip.
 */
using System.Collections.Generic;
using protocol;

/// <summary>
/// 花木兰
/// </summary>
public class HuaMulanActivityProxy : UIProxy<HuaMulanActivityLayer>
{
    public FEATURE_TIME_KEY FeatureTimeKey;
    public int EventTypeId = 34;
    public int EventTaskFromId;
    public int EventTaskToId;
    public CommonItem ExchangeNeedItem;
    public int DropFromId;
    /// <summary>
    /// Built from the special task row's MonType, MonId and MonNum.
    /// </summary>
    public CommonItem SpecialEventTaskExchangeNeedItem; //专属奖励
    public int SpecialEventTaskId = 34003;

    /// <summary>
    /// First of the hero exchange tasks; the layer treats the four ids starting here as exchange
    /// slots.
    /// </summary>
    public int ExchangeTaskFromId = 34004;

    /// <summary>
    /// Task state for each id from EventTaskFromId to EventTaskToId, including the special and
    /// exchange tasks.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    public HuaMulanActivityProxy(): base()
    {
        init();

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

                // This check sits inside the event-type filter, so the cost is captured only if
                // task 34003 belongs to event type 34; otherwise SpecialEventTaskExchangeNeedItem
                // stays null.
                if (item.Value.Id == SpecialEventTaskId)
                {
                    SpecialEventTaskExchangeNeedItem = new CommonItem();
                    SpecialEventTaskExchangeNeedItem.ItemType = (ITEM_TYPE)item.Value.MonType;
                    SpecialEventTaskExchangeNeedItem.ItemId = item.Value.MonId;
                    SpecialEventTaskExchangeNeedItem.ItemNum = item.Value.MonNum;
                }
            }
        }
        ExchangeNeedItem = LimitActivityUtils.getExchangeNeedItem(EventTypeId);

        // Only the lowest matching drop id is kept; no upper drop bound is tracked here.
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
        EventDataInfoResponse msg = (e.data as Message).response.eventDataInfoResponse;
        EventDataInfoRequest aMsg = (NetManager.Instance.getRqstMessage(MSG.EventDataInfo)).request.eventDataInfoRequest;
        if (aMsg.featureTimeKey != FeatureTimeKey)
        {
            return;
        }
        Model.userVo.updateFinal(msg.commonItemList);

        // Ids missing from the reply get zeroed placeholders, so the layer's lookups by special,
        // exchange or task id find a key.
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
        // The claim is counted locally, and the layer reads takeNum to decide between exchanging
        // and showing a reward tip.
        list[aMsg.taskId].takeNum++;

        Model.userVo.update(msg.commonUpdate);
        Proxy.rewardTipProxy.updateReward(msg.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null && view.gameObject.activeInHierarchy)
        {
            // The special task changes the third task line, its reward cell and the draw cost
            // text; any other task is a hero exchange and refreshes the slot marks.
            if (aMsg.taskId == SpecialEventTaskId)
            {
                view.updateTask3();
                view.updateDrawNeedPropNum();
            }
            else
            {
                view.updateHeroExchangeStatus();
            }

            // The score text is restarted after every claim, whichever branch ran.
            view.updateScoreNum();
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
        // A multi draw shows its rewards at once through the slow reward tip; a single draw only
        // records them here and starts the wheel animation below.
        if (aMsg.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(msg.commonUpdate);
            Proxy.slowRewardTipProxy.show();
        }
        else
        {
            
            Proxy.rewardTipProxy.updateReward(msg.commonUpdate);
        }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
            if (!aMsg.multi)
            {
                view.StopAllCoroutines();
                // Finds the slot whose drop id equals the drawn id and animates to it, so a drawId
                // held in slot 2 starts onBtnShowList(2). If no slot matches, no animation starts.
                for (int i = 0; i < view.TurnItemDropIdArr.Count; i++)
                {
                    if (view.TurnItemDropIdArr[i] == msg.drawId)
                    {
                        view.StartCoroutine(view.onBtnShowList(i));
                        break;
                    }
                }
            }
            else
            {
                // A multi draw has no wheel animation and only restarts the score text.
                view.updateScoreNum();
            }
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
            // Only the draw cost text is refreshed after an exchange; no new data request is sent.
            view.updateDrawNeedPropNum();
        }
    }
}
