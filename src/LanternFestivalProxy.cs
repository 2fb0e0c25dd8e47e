/*
 * Holds the client-side state of the lantern festival activity and passes server replies on to its
 * view. The constructor subscribes to four network messages and two model events. Each network
 * handler reads the stored request for its message type and returns unless that request was sent
 * for LANTERN_FESTIVAL, since the same message types also carry other activities such as the Laba
 * festival. Data info fills the task map and opens the view; later replies and events refresh the
 * view only while it is active in the hierarchy.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LanternFestivalProxy : UIProxy<LanternFestivalLayer>
{
    public List<string> probabilityArr;

    /// <summary>
    /// Keyed by task id 25001–25007. onEventDataInfo fills every key and onEventTaskTake indexes it
    /// directly, so a data info reply must arrive before any take reply.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    public LanternFestivalProxy()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);

        probabilityArr = Utils.getDropProbabilityStrArr(25);
    }

    private void onEventDataInfo(GameEventArgs e)
    {
        Message msg = (e.data as Message);
        EventDataInfoResponse response = msg.response.eventDataInfoResponse;
        EventDataInfoRequest rqst = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (rqst.featureTimeKey != FEATURE_TIME_KEY.LANTERN_FESTIVAL)
            return;

        Model.userVo.updateFinal(response.commonItemList);
        for (int i = 25001; i <= 25007; i++)
        {
            // Tasks missing from the reply are stored as zeroed entries, so each id in the range
            // has an entry.
            CommonEventTask vo = response.list.Find((CommonEventTask a) => { return a.id == i; });
            if (vo == null)
            {
                vo = new CommonEventTask();
                vo.id = i;
                vo.conNum = 0;
                vo.takeNum = 0;
            }
            list[i] = vo;
        }

        // show runs only after the map is filled, so the view opens with all seven entries
        // present.
        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        Message msg = (e.data as Message);
        EventTaskTakeResponse response = msg.response.EventTaskTakeResponse;
        EventTaskTakeRequest rqst = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (rqst.featureTimeKey != FEATURE_TIME_KEY.LANTERN_FESTIVAL)
            return;
        // The taken count advances by one per reply, using the task id from the stored request
        // rather than anything in the response.
        list[rqst.taskId].takeNum++;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Task 25003 refreshes task 3 and the draw count, any other task refreshes the hero
            // exchange status, and the score is refreshed in both cases.
            if (rqst.taskId == 25003)
            {
                view.updateTask3();
                view.updateDrawNum();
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
        if (key != FEATURE_TIME_KEY.LANTERN_FESTIVAL)
            return;
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // A feature time change requests fresh data only while the view is open; the reply
            // returns through onEventDataInfo, which calls show again.
            new EventDataInfoRqst(FEATURE_TIME_KEY.LANTERN_FESTIVAL).send();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        Message msg = (e.data as Message);
        EventDrawResponse response = msg.response.eventDrawResponse;
        EventDrawRequest rqst = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (rqst.featureTimeKey != FEATURE_TIME_KEY.LANTERN_FESTIVAL)
            return;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNum();
            // Running coroutines are stopped before a new one starts. The index of the first drop
            // id equal to response.drawId goes to onBtnShowList, and if none matches, no animation
            // starts.
            view.StopAllCoroutines();
            for (int i = 0; i < view.TurnItemDropIdArr.Count; i++)
            {
                if (view.TurnItemDropIdArr[i] == response.drawId)
                {
                    view.StartCoroutine(view.onBtnShowList(i));
                    break;
                }
            }
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        Message msg = (e.data as Message);
        EventNoticeLogResponse response = msg.response.EventNoticeLogResponse;
        EventNoticeLogRequest rqst = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (rqst.featureTimeKey != FEATURE_TIME_KEY.LANTERN_FESTIVAL)
            return;

        // Logs are passed on only while the horn panel itself is active in the hierarchy.
        if (view != null && view.LanternFestivalHornPanel.gameObject.activeInHierarchy)
        {
            view.LanternFestivalHornPanel.showLogs(response.list);
       }
    }

    /// <summary>
    /// Any finished exchange refreshes the draw count, with no activity key check.
    /// </summary>
    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNum();
        }
    }
}
