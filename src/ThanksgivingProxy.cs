/*
 * Holds the Thanksgiving task state shared with ThanksgivingLayer and responds to server replies
 * and game events for that event. The constructor subscribes to replies for event data, task takes
 * and notice logs, and to the feature-time and exchange-finish events. An event data reply
 * rebuilds list for tasks 12001 to 12010 and then shows the view, so list is filled before the
 * view reads it. A take reply updates one task and only the parts of the view that depend on it.
 * The three net handlers ignore a reply when the stored request is for another feature key.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class ThanksgivingProxy : UIProxy<ThanksgivingLayer> 
{
    /// <summary>
    /// Maps task id to task state and holds every id from 12001 to 12010 once event data has
    /// arrived. The view and onEventTaskTake index it directly, so a missing id throws.
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    public ThanksgivingProxy()
        : base()
	{
        base.init();
		MsgManager.Instance.addEventListener(MSG.EventDataInfo, new VelvitroEvent(this.onEventDataInfo));
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, new VelvitroEvent(this.onEventTaskTake));
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, new VelvitroEvent(this.onEventNoticeLog));
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(this.onFeatureTime));
        //兑换完成
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, new VelvitroEvent(this.onExchange));
	}

    private void onEventDataInfo(GameEventArgs e)
    {
        Message message = e.data as protocol.Message;
        EventDataInfoResponse response = message.response.eventDataInfoResponse;
        // The reply carries no key that is checked here; the stored request for this message type
        // decides whether the reply belongs to this event.
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;

        if (request.featureTimeKey != FEATURE_TIME_KEY.THANKSGIVING_DAY)
        {
            return;
        }

        Model.userVo.updateFinal(response.commonItemList);

        for (int i = 12001; i <= 12010; i++)
        {
            // Tasks missing from the reply get a zero-filled entry, so every id in the range is
            // present afterwards.
            CommonEventTask task = response.list.Find(a => a.id == i);
            if (task == null)
            {
                task = new CommonEventTask();
                task.id = i;
                task.conNum = 0;
                task.takeNum = 0;
            }

            this.list[i] = task;
        }

        this.show();
    }

    private void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse message = (e.data as protocol.Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest rqstMessage = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;

        if (rqstMessage.featureTimeKey != FEATURE_TIME_KEY.THANKSGIVING_DAY)
        {
            return;
        }

        // The take count is raised by one locally instead of waiting for new event data; the
        // view's collected states read this value.
        this.list[rqstMessage.taskId].takeNum += 1;
        Model.userVo.update(message.commonUpdate);
        Proxy.rewardTipProxy.updateReward(message.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (this.view != null && this.view.gameObject.activeInHierarchy)
        {
            // Cook tasks 12004 to 12006 refresh the ingredient labels and the matching bar, e.g.
            // 12005 refreshes slot 1. Tip tasks 12007 to 12009 refresh only their own bar. Any
            // other id, such as 12010, refreshes just the red point below.
            switch (rqstMessage.taskId)
            {
                case 12004:
                case 12005:
                case 12006:
                    {
                        this.view.updateNeedPropNum();
                        this.view.updateLoading(rqstMessage.taskId - 12004);
                    }
                    break;
                case 12007:
                case 12008:
                case 12009:
                    {
                        this.view.updateLoading(rqstMessage.taskId - 12007);
                    }
                    break;
            }
            this.view.updateExchangeBtnRedpoint();
        }
    }

    private void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY tempFeatureKey = (FEATURE_TIME_KEY)e.data;
        if (tempFeatureKey != FEATURE_TIME_KEY.THANKSGIVING_DAY)
        {
            return;
        }
        // Data is requested again only while the view is visible; the reply then shows it again.
        if (this.view != null && this.view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FEATURE_TIME_KEY.THANKSGIVING_DAY).send();
        }
    }

    private void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse response = (e.data as protocol.Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;

        if (request.featureTimeKey != FEATURE_TIME_KEY.THANKSGIVING_DAY)
        {
            return;
        }

        // Logs are dropped when the broadcast panel is not visible.
        if (this.view != null && this.view.ThanksgivingHornPanel.gameObject.activeInHierarchy)
        {
            this.view.ThanksgivingHornPanel.showLogs(response.list);
        }
    }

    private void onExchange(GameEventArgs e)
    {
        // Only the ingredient labels and cook buttons are refreshed; the tip bars and the exchange
        // red point keep their state.
        if (this.view != null && this.view.gameObject.activeInHierarchy)
        {
            this.view.updateNeedPropNum();
        }
    }
}
