/*
 * Keeps the client-side state of the Double Eleven event and routes server replies to
 * DoubleElevenLayer. Each message handler first reads the request NetManager holds for that
 * message type. It returns unless that request was for DOUBLE_ELEVEN, since other events share
 * these messages. Data-info fills the task table, sets the special value and calls show. The
 * task-take, draw, notice-log and exchange handlers refresh the view only while it is active in
 * the hierarchy.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;


public class DoubleElevenProxy : UIProxy<DoubleElevenLayer>
{
    public int specalValue = 0;

    public int totalValue = 0;

    /// <summary>
    /// Task state keyed by task id, filled for ids 10001 to 10011 by onEventDataInfo.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    public DoubleElevenProxy()
        : base()
    {
        init();
        initData();

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);

        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);


    }

    void initData()
    {
    }
    void onEventDataInfo(GameEventArgs e)
    {
        Message message = e.data as Message;
        EventDataInfoResponse response = message.response.eventDataInfoResponse;
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;

        if (request.featureTimeKey != FEATURE_TIME_KEY.DOUBLE_ELEVEN)
        {
            return;
        }

        Model.userVo.updateFinal(response.commonItemList);

 
        // Every id in the range gets an entry, a zeroed one when the server sent none, so later
        // lookups by id always find a key.
        for (int i = 10001; i <= 10011; i++)
        {
            CommonEventTask commonEventTask = response.list.Find(delegate(CommonEventTask a)
            {
                return a.id == i;
            });
            if (commonEventTask == null)
            {
                commonEventTask = new CommonEventTask();
                commonEventTask.id = i;
                commonEventTask.conNum = 0;
                commonEventTask.takeNum = 0;
            }

            list[i] = commonEventTask;
        }
        specalValue = response.specialValue;
        // show is called only after the task table and special value are set, so anything read on
        // open sees the new data.
        show();
    }


    void onEventTaskTake(GameEventArgs e)
    {
        Message message = e.data as Message;
        EventTaskTakeResponse response = message.response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.DOUBLE_ELEVEN)
        {
            return;
        }

        // Precondition: taskId must already be in list from onEventDataInfo, or the Dictionary
        // indexer throws.
        list[request.taskId].takeNum++;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Tasks 10005 to 10010 map to test-hero slots 0 to 5; task 10011 refreshes the hero
            // exchange with -1.
            if (request.taskId >= 10005 && request.taskId <= 10010)
            {
                view.updateTestHeroExchangeStatus(request.taskId - 10005);
            }
            else if (request.taskId == 10011)
            {
                view.updateHeroExchangeStatus(-1);
            }

            view.updateScoreNum();
        }
    }

    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY featureTiemKey = (FEATURE_TIME_KEY)e.data;
        if (featureTiemKey != FEATURE_TIME_KEY.DOUBLE_ELEVEN)
        {
            return;
        }
        // A feature-time change refetches event data only while the view is on screen.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FEATURE_TIME_KEY.DOUBLE_ELEVEN).send();
        }
    }


    void onEventDraw(GameEventArgs e)
    {
        Message message = e.data as Message;
        EventDrawResponse response = message.response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.DOUBLE_ELEVEN)
        {
            return;
        }

        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        specalValue = response.specialValue;
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNum();
            // Stops any running view coroutine before starting the one for this draw. The slot is
            // the index of drawId in TurnItemDropIdArr, and no match starts nothing.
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
        Message message = e.data as Message;
        EventNoticeLogResponse response = message.response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.DOUBLE_ELEVEN)
        {
            return;
        }


        // Logs reach the horn panel only while it is active; otherwise this reply is dropped.
        if (view != null && view.doubleElevenHornPanel.gameObject.activeInHierarchy)
        {
            view.doubleElevenHornPanel.showLogs(response.list);
        }
    }

    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateScoreNum();//兑换获取积分
        }
    }
}
