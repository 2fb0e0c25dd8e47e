/*
 * Keeps client state for the BIG_STOMACH_KING activity and keeps DoubleTwelveLayer in step with
 * server messages. The constructor reads the satiation maximum from config and subscribes to the
 * shared activity messages. Other activity proxies receive the same messages, so each handler
 * checks the feature key of the last sent request of that type and ignores the rest. A data-info
 * response rebuilds the task list and the satiation value, then calls show. Claim, draw and
 * exchange events then patch this state and refresh the view only when it exists and is active.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

/**
 * 双十二活动数据处理
 **/ 
public class DoubleTwelveProxy : UIProxy<DoubleTwelveLayer>
{
    /**
     * 事件推送数据 --- 各类脚本活动数据信息请求
     **/
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>(); //任务模块
    /// <summary>
    /// Satiation value last reported by the server, replaced on every data-info and draw response.
    /// </summary>
    private int specalValue;
    public  int SpecalValue{ get{ return specalValue; } }
    private int totalValue;
    public  int TotalValue{ get{ return totalValue; } }

    /**
     * 构造函数
     **/
    public DoubleTwelveProxy()
    {
        base.init();

        // Read once here; it is the maximum used by the bar, the full check and the draw tip
        // label.
        totalValue = BaseData.DropBaseMap[123].SpecialParam;

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, new VelvitroEvent(onEventDataInfo));
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, new VelvitroEvent(onEventTaskTake));
        MsgManager.Instance.addEventListener(MSG.EventDraw, new VelvitroEvent(onEventDraw));
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, new VelvitroEvent(onEventNoticeLog));
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(onFeatureTime));

        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, new VelvitroEvent(onExchange));
    }

    //////////////////////////////////////////////////////////////////////////////////////////网络请求////////////////////////////////////////////////////////////////////////////////
    //按事件ID分离请求与响应
    private void onEventDataInfo(GameEventArgs e)
    {
        Message message = (e.data as Message);
        EventDataInfoResponse response = message.response.eventDataInfoResponse;
        // Which activity this answers is read from the last sent request of this message type.
        EventDataInfoRequest request  = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.BIG_STOMACH_KING)
        {
            return;
        }
        Model.userVo.updateFinal( response.commonItemList );
        for (int i = 14001; i <= 14008; i++)
        {
            CommonEventTask obj = response.list.Find(a=>a.id == i);
            // Tasks missing from the response get a zeroed placeholder, so later lookups never
            // miss.
            if (obj == null)
            {
                obj = new CommonEventTask();
                obj.id = i;
                obj.conNum = 0;
                obj.takeNum = 0;
            }
            list[i] = obj;
        }

        specalValue = response.specialValue;
        // The task list and value are complete before show is called.
        show();
    }

    private void onEventTaskTake(GameEventArgs e)
    {
        Message message = (e.data as Message);
        EventTaskTakeResponse response = message.response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.BIG_STOMACH_KING)
        {
            return;
        }
        // The claim is counted here without fetching the data again, so updateChallengeStatus then
        // shows the slot as claimed.
        list[request.taskId].takeNum++;

        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateChallengeStatus();
            view.updateRewardDrawRedPoint();
        }

    }

    //活动每次刷新重新请求
    private void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY featureTimeKey = (FEATURE_TIME_KEY)e.data;
        if (featureTimeKey != FEATURE_TIME_KEY.BIG_STOMACH_KING)
        {
            return;
        }
        // Data is fetched again only while the layer is visible.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            EventDataInfoRqst dataRqst = new EventDataInfoRqst(FEATURE_TIME_KEY.BIG_STOMACH_KING);
            dataRqst.send();
        }
    }

    //奖励领取响应
    private void onEventDraw(GameEventArgs e)
    {
        Message message = (e.data as Message);
        EventDrawResponse response = message.response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.BIG_STOMACH_KING)
        {
            return;
        }
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        // The gain is worked out before specalValue is overwritten: 40 before and 55 after gives
        // 15, which showAdd displays when the reward tip runs its callback.
        int add = response.specialValue - specalValue;
        Proxy.rewardTipProxy.callback = delegate()
        {
            if (add > 0 && view != null && view.gameObject.activeInHierarchy)
            {
                view.showAdd(add);
            }
        };
        specalValue = response.specialValue;

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateCoinNum();
            view.updateSatiationBar();
            view.updateChallengeStatus();
            view.updateRewardDrawRedPoint();
        }
        
    }

    //喇叭数据响应
    private void onEventNoticeLog(GameEventArgs e)
    {
        Message message = (e.data as Message);
        EventNoticeLogResponse response = message.response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.BIG_STOMACH_KING)
        {
            return;
        }
        // Logs are dropped when the notice panel is not active.
        if (view != null && view.DoubleTwelveHornPanel.gameObject.activeInHierarchy)
        {
            view.DoubleTwelveHornPanel.showLogs(response.list);
        }
    }

    /// <summary>
    /// Refreshes the item count label after an exchange finishes.
    /// </summary>
    private void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateCoinNum();
        }
    }
}
