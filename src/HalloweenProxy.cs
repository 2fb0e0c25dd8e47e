/*
 * Keeps the Halloween activity's client state and updates its view from server replies. The
 * data-info, task-take, draw and notice-log messages are also received by other activity proxies,
 * so each reply handler reads the matching request back from NetManager and ignores it unless its
 * feature key is HALLOWEEN. A data-info reply fills list and specalValue and then shows the view.
 * Later replies update the user model, show reward tips and refresh the view only while it is
 * active.
 */
using System.Collections.Generic;
using protocol;

/// <summary>
/// 万圣节
/// </summary>
public class HalloweenProxy : UIProxy<HalloweenLayer>
{
    /// <summary>
    /// Progress value last reported by the server; it is divided by totalValue to place the ghost.
    /// </summary>
    public int specalValue;
    /// <summary>
    /// Denominator for ghost progress, read once in initData from drop row 79's SpecialParam.
    /// </summary>
    public int totalValue;
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    public HalloweenProxy() : base()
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
        totalValue = BaseData.DropBaseMap[79].SpecialParam;
    }
    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse msg = (e.data as Message).response.eventDataInfoResponse;
        EventDataInfoRequest aMsg = (NetManager.Instance.getRqstMessage(MSG.EventDataInfo)).request.eventDataInfoRequest;
        if (aMsg.featureTimeKey != FEATURE_TIME_KEY.HALLOWEEN)
        {
            return;
        }
        Model.userVo.updateFinal(msg.commonItemList);
        
        // Each id in the range gets an entry, with a zeroed placeholder when the server left it
        // out, so later list[id] lookups find a key.
        for (int i = 9001; i <= 9009; i++)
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

        specalValue = msg.specialValue;

        show();
    }
    void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse msg = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest aMsg = (NetManager.Instance.getRqstMessage(MSG.EventTaskTake)).request.eventTaskTakeRequest;
        if (aMsg.featureTimeKey != FEATURE_TIME_KEY.HALLOWEEN)
        {
            return;
        }
        // The claim is counted locally instead of waiting for new data; the id must already be in
        // list from an earlier data-info reply.
        list[aMsg.taskId].takeNum++;

        Model.userVo.update(msg.commonUpdate);
        Proxy.rewardTipProxy.updateReward(msg.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (aMsg.taskId != 9009)
            {
                // The pumpkin index is the task id minus 9003, so task 9005 updates pumpkin 2.
                view.updatePumpkin(aMsg.taskId - 9003);
            }
            view.updateDrawPropRedPoint();
            view.updatePropNum();
        }
    }
    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY keyId = (FEATURE_TIME_KEY)e.data;
        if (keyId != FEATURE_TIME_KEY.HALLOWEEN)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // The data is requested again only while the view is shown, and the reply comes back
            // through onEventDataInfo.
            EventDataInfoRqst aMsg = new EventDataInfoRqst(FEATURE_TIME_KEY.HALLOWEEN);
            aMsg.send();
        }
    }
    void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse msg = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest aMsg = (NetManager.Instance.getRqstMessage(MSG.EventDraw)).request.eventDrawRequest;
        if (aMsg.featureTimeKey != FEATURE_TIME_KEY.HALLOWEEN)
        {
            return;
        }
        Model.userVo.update(msg.commonUpdate);
        Proxy.rewardTipProxy.updateReward(msg.commonUpdate);
        Proxy.rewardTipProxy.show();

        // The old value is kept so the ghost can move from its previous position to the new one.
        int lastValue = specalValue;
        specalValue = msg.specialValue;

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updatePropNum();
            view.updateWalkBtnState();
        }
        // The ghost move is stored as the reward tip's callback, and the view is checked again
        // inside it because it may have closed by then. With specalValue 30 and totalValue 120 the
        // target is 0.25; the 1.0f factor avoids integer division, which would give 0.
        Proxy.rewardTipProxy.callback = () =>
        {
            if (view != null && view.gameObject.activeInHierarchy)
            {
                view.runGhostPos((specalValue * 1.0f) / totalValue, true, (lastValue * 1.0f) / totalValue);
                view.updateDrawPropRedPoint();
            }
        };
    }
    void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse msg = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest aMsg = (NetManager.Instance.getRqstMessage(MSG.EventNoticeLog)).request.eventNoticeLogRequest;
        if (aMsg.featureTimeKey != FEATURE_TIME_KEY.HALLOWEEN)
        {
            return;
        }

        if (view != null && view.halloweenHornPanel.gameObject.activeInHierarchy)
        {
            view.halloweenHornPanel.showLogs(msg.list);
        }
    }
    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updatePropNum();
        }
    }
}
