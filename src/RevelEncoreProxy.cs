/*
 * Holds the REVEL_ENCORE task map and routes shared server messages to RevelEncoreLayer. Each
 * handler compares the stored request's feature key with REVEL_ENCORE before acting. Data info
 * fills tasks 11001–11007 and opens the view. Task, draw and exchange replies update the user
 * model and refresh parts of the view only while it is active.
 */
using System.Collections.Generic;
using protocol;

public class RevelEncoreProxy : UIProxy<RevelEncoreLayer>
{
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    public RevelEncoreProxy()
    {
        init();

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);

        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
    }

    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse getInfo = (e.data as Message).response.eventDataInfoResponse;
        // The reply carries no feature key of its own, so the matching outgoing request is read to
        // filter it.
        EventDataInfoRequest eventDataInfoRequest = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (eventDataInfoRequest.featureTimeKey != FEATURE_TIME_KEY.REVEL_ENCORE) return;
        Model.userVo.updateFinal(getInfo.commonItemList);
        for (int i = 11001; i <= 11007; i++)
        {
            CommonEventTask info = getInfo.list.Find((CommonEventTask a) => { return a.id == i; }); ;
            // A missing task becomes a zeroed placeholder, so every id from 11001 to 11007 is
            // always present after this loop.
            if (info == null)
            {
                info = new CommonEventTask();
                info.id = i;
                info.conNum = 0;
                info.takeNum = 0;
            }
            list[i] = info;
        }
        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse getInfo = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest eventDataInfoRequest = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (eventDataInfoRequest.featureTimeKey != FEATURE_TIME_KEY.REVEL_ENCORE) return;
        // This throws if taskId was not filled by an earlier data-info reply.
        list[eventDataInfoRequest.taskId].takeNum++;
        Model.userVo.update(getInfo.commonUpdate);
        Proxy.rewardTipProxy.updateReward(getInfo.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Task 11003 refreshes the task-3 block and the draw count. Every other task refreshes
            // the hero exchange status, and the score is redrawn in both cases.
            if (eventDataInfoRequest.taskId == 11003)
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
        if (key != FEATURE_TIME_KEY.REVEL_ENCORE) return;
        // The data is re-requested only while the view is open.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FEATURE_TIME_KEY.REVEL_ENCORE).send();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse getInfo = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest eventDataInfoRequest = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (eventDataInfoRequest.featureTimeKey != FEATURE_TIME_KEY.REVEL_ENCORE) return;
        Model.userVo.update(getInfo.commonUpdate);
        // The reward is loaded into the tip here without calling show(); the view's coroutine
        // started below receives the drawn slot index.
        Proxy.rewardTipProxy.updateReward(getInfo.commonUpdate);

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNum();
            // Stopping every coroutine on the view first cancels any earlier draw animation before
            // a new one starts.
            view.StopAllCoroutines();
            for (int i = 0; i < view.TurnItemDropIdArr.Count; i++)
            {
                // The first slot whose drop id equals drawId starts the animation. If no slot
                // matches, no animation runs.
                if (view.TurnItemDropIdArr[i] == getInfo.drawId)
                {
                    view.StartCoroutine(view.onBtnShowList(i));
                    break;
                }
            }
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse getInfo = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest infoRequest = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (infoRequest.featureTimeKey != FEATURE_TIME_KEY.REVEL_ENCORE) return;
        // Logs are forwarded only while the horn panel is active in the hierarchy.
        if (view != null && view.revelEncoreHornPanel.gameObject.activeInHierarchy)
        {
            view.revelEncoreHornPanel.showLogs(getInfo.list);
        }
    }

    void onExchange(GameEventArgs e)
    {
        // A finished exchange only changes the draw count shown on the view.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNum();
        }
    }
}
