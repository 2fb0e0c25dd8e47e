/*
 * Keeps the client-side state of the NATIONAL_DAY event and passes server replies on to
 * GuoQingLayer. The constructor subscribes four network handlers and two model events. Each
 * network handler first reads back the request it answers and drops anything keyed to another
 * feature. onEventDataInfo fills the task table and the progress value. The take and draw handlers
 * then update those shared fields and refresh the view if it is open; otherwise they only update
 * the model and the reward tip.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class GuoQingProxy : UIProxy<GuoQingLayer>
{
    /// <summary>
    /// Task state keyed by task id, filled for ids 7001 to 7005 by onEventDataInfo; onEventTaskTake
    /// indexes it directly, so the entry for the taken task must already exist.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    public GuoQingProxy()
    {
        init();
        initData();

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, new VelvitroEvent(onEventDataInfo));
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, new VelvitroEvent(onEventTaskTake));
        MsgManager.Instance.addEventListener(MSG.EventDraw, new VelvitroEvent(onEventDraw));
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, new VelvitroEvent(onEventNoticeLog));

        Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(onFeatureTime));
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, new VelvitroEvent(onExchange));
    }

    /// <summary>
    /// Event progress as last reported by a data-info or draw reply; onEventDraw compares its
    /// previous value with totalValue.
    /// </summary>
    public int specalValue;
    public int totalValue;
    void initData()
    {
        // Read once at construction from the SpecialParam of drop entry 69; later table changes
        // are not picked up.
        totalValue = BaseData.DropBaseMap[69].SpecialParam;
    }

    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as protocol.Message).response.eventDataInfoResponse;
        // The feature key is taken from the stored request rather than the reply, and replies for
        // other events that share this message are ignored.
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.NATIONAL_DAY)
            return;

        specalValue = response.specialValue;
        Model.userVo.updateFinal(response.commonItemList);
        // Tasks absent from the reply get zero-count placeholders so the table always holds all
        // five ids. For example, a reply listing only 7001 and 7003 still yields 7002, 7004 and
        // 7005 with conNum and takeNum 0.
        for (int taskId = 7001; taskId <= 7005; taskId++)
        {
            CommonEventTask task = response.list.Find(a => a.id == taskId);
            if (task == null)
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
        EventTaskTakeResponse response = (e.data as protocol.Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.NATIONAL_DAY)
            return;

        // Counts the claim locally instead of waiting for a fresh data-info reply.
        list[request.taskId].takeNum += 1;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateLimitAndSuplusSalvoById(request.taskId);
            view.updateLampNum();
            // Picks the bullet effect variant: 7001 to 7003 map to 1 to 3, and any other task id,
            // such as 7004, keeps the default 1.
            int type = 1;
            switch (request.taskId)
            {
                case 7001:
                    type = 1;
                    break;
                case 7002:
                    type = 2;
                    break;
                case 7003:
                    type = 3;
                    break;
            }

            // The reward tip is shown only from the effect's completion callback; with the view
            // closed it is shown at once in the else branch.
            view.showBulletEffect(type, () =>
            {
                Proxy.rewardTipProxy.show();
            });
        }
        else
            Proxy.rewardTipProxy.show();
    }

    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY featureId = (FEATURE_TIME_KEY)e.data;
        if (featureId != FEATURE_TIME_KEY.NATIONAL_DAY)
            return;

        // A feature-time change only triggers a refetch while the layer is visible; otherwise
        // nothing is requested.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FEATURE_TIME_KEY.NATIONAL_DAY).send();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.NATIONAL_DAY)
            return;

        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        // Progress before and after the draw is captured here so the callback works on these
        // values, not on later changes to specalValue. For example, stored 30 and reply 45 give
        // lastValue 30 and addValue 15.
        int lastValue = specalValue;
        int addValue = response.specialValue - specalValue;
        specalValue = response.specialValue;

        // The view refresh is handed to the reward tip as its callback and runs whenever
        // rewardTipProxy invokes it. If progress already stood at totalValue before this draw,
        // only the lamp count is refreshed and no score or add effect plays.
        Proxy.rewardTipProxy.callback = delegate
        {
            if (view != null && view.gameObject.activeInHierarchy)
            {
                view.updateLampNum();
                if (lastValue != totalValue)
                {
                    view.updateExpScore(true, addValue);
                    view.showAddEffect(request.multi, addValue);
                }
            }
        };
    }

    void onExchange(GameEventArgs e)
    {
        // After any exchange only the lamp count is redrawn, and only while the view is visible.
        if (view != null && view.gameObject.activeInHierarchy)
            view.updateLampNum();
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.NATIONAL_DAY)
            return;

        // Logs are passed on only while the horn panel itself is active; otherwise the reply is
        // dropped.
        if (view != null && view.guoQingHornPanel.gameObject.activeInHierarchy)
        {
            view.guoQingHornPanel.showLogs(response.list);
        }
    }
}
