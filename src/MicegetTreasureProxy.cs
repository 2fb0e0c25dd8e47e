/*
 * Keeps the state for the CHINESE_NEW_YEAR_46 activity shown by MicegetTreasureLayer. Each message
 * handler filters on the featureTimeKey of the last sent request, then updates the user's items
 * and the task dictionary and refreshes the view only when it is active. Task ids are fixed at
 * 24001 to 24006, and the probability strings come from Utils.getDropProbabilityStrArr(24).
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;
public class MicegetTreasureProxy : UIProxy<MicegetTreasureLayer>
{
    public List<string> probabilityArr;

    public Dictionary<int, CommonEventTask> list = new Dictionary<int, protocol.CommonEventTask>();
    public MicegetTreasureProxy()
    {
        init();
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
        probabilityArr = Utils.getDropProbabilityStrArr(24);
    }

    void onEventDataInfo(GameEventArgs e)
    {
        protocol.EventDataInfoResponse response = (e.data as protocol.Message).response.eventDataInfoResponse;
        protocol.EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46)
        {
            return;
        }
        Model.userVo.updateFinal(response.commonItemList);
        // Every id in the fixed range gets an entry, with a zeroed placeholder when the reply
        // omits it.
        for (int i = 24001; i <= 24006; i++)
        {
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
        if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46)
        {
            return;
        }
        // The count is incremented locally and relies on the entry having been filled by
        // onEventDataInfo.
        list[request.taskId].takeNum++;

        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateHeroExchangeStatus();
            view.updateScoreNum();
        }
    }

    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if (key != protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // The refetch is sent only while the view is shown; its reply is handled in
            // onEventDataInfo, which also calls show.
            new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46).send();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        protocol.EventDrawResponse response = (e.data as protocol.Message).response.eventDrawResponse;
        protocol.EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46)
        {
            return;
        }

        Model.userVo.update(response.commonUpdate);
        // The reward tip is only filled here and is not shown by this handler.
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNum();

            // Running view coroutines are stopped first so animations do not overlap. The
            // animation then starts at the first index whose drop id equals drawId; e.g. a match
            // at TurnItemDropIdArr[3] runs onBtnShowList(3), and with no match nothing starts.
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
        protocol.EventNoticeLogResponse response = (e.data as protocol.Message).response.EventNoticeLogResponse;
        protocol.EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.CHINESE_NEW_YEAR_46)
        {
            return;
        }
        // Logs are dropped unless the view's horn panel is active.
        if (view != null && view.MicegetTreasureHornPanel.gameObject.activeInHierarchy)
        {
            view.MicegetTreasureHornPanel.showLogs(response.list);
        }
    }

    /// <summary>
    /// After an exchange, only the draw count is redrawn, and only while the view is active.
    /// </summary>
    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNum();
        }
    }
}
