/*
 * Holds the data for the event keyed CHINESE_NEW_YEAR_42 and reacts to it. The constructor
 * registers server-message and model-event listeners. Each server handler reads the feature key
 * from the stored request and ignores other events. It then updates the user model, the task map
 * and specalValue, and refreshes the view's widgets only while the view is active. specalValue
 * divided by totalValue gives the progress ratio sent to the view.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
public class MoonlightCleanProxy : UIProxy<MoonlightCleanLayer>
{
    /// <summary>
    /// specalValue is the latest special progress from the server. totalValue is the full amount it
    /// is measured against.
    /// </summary>
    public int specalValue, totalValue;
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();
    public List<string> probabilityArr;
    public MoonlightCleanProxy()
    {
        init();
        initData();
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
        // Computed once, at construction.
        probabilityArr = Utils.getDropProbabilityStrArr(DropType.RANDOM_MOON_CLEAN);
    }
    /// <summary>
    /// 数据初始化
    /// </summary>
    private void initData()
    {
        //特殊进度的总值
        totalValue = BaseData.DropBaseMap[161].SpecialParam;
    }
    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42)
        {
            return;
        }
        Model.userVo.updateFinal(response.commonItemList);
        // Ids 20001–20007 missing from the response are filled with zero counts, so every id has
        // an entry in list.
        for (int i = 20001; i <= 20007; i++)
        {
            CommonEventTask temp = response.list.Find((CommonEventTask a) => { return a.id == i; });
            if (temp == null)
            {
                temp = new CommonEventTask();
                temp.id = i;
                temp.conNum = 0;
                temp.takeNum = 0;
            }
            list[i] = temp;
        }
        specalValue = response.specialValue;
        // The layer opens only after its data has arrived.
        show();
    }
    void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42)
        {
            return;
        }
        // Relies on list already holding the task id from a data-info response; the Dictionary
        // indexer throws otherwise.
        list[request.taskId].takeNum++;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy == true)
        {
            // Tasks from 20003 map to view index taskId - 20003, so 20005 goes to index 2. Task
            // 20007 is left out.
            if (request.taskId != 20007)
            {
                view.updatePumpkin(request.taskId - 20003);
            }
            view.updateDrawPropRedPoint();
            view.updatePropNum();
        }
    }
    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY commonFeatureTime = (FEATURE_TIME_KEY)e.data;
        if (commonFeatureTime != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy == true)
        {
            // Data is fetched again only while the view is open.
            new EventDataInfoRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42).send();
        }
    }
    void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42)
        {
            return;
        }
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        // The old value is kept so the animation runs from the old ratio to the new one. With
        // totalValue 100, last 30 and new 45, the calls are runGhostPos(0.45, true, 0.3) and
        // showAdd(15).
        int lastValue = specalValue;
        specalValue = response.specialValue;
        if (view != null && view.gameObject.activeInHierarchy == true)
        {
            view.updatePropNum();
            view.updateWalkBtnState();
            view.updateDrawBtnState();
        }
        // The progress animation is handed to the reward tip's callback instead of running here.
        Proxy.rewardTipProxy.callback = delegate ()
        {
            if (view != null && view.gameObject.activeInHierarchy == true)
            {
                view.runGhostPos(specalValue * 1.0f / totalValue, true, lastValue * 1.0f / totalValue);
                view.updateDrawPropRedPoint();
                if (specalValue - lastValue > 0)
                {
                    view.showAdd(specalValue - lastValue);
                }
            }
        };
    }
    /// <summary>
    /// 事件日志
    /// </summary>
    void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_42)
        {
            return;
        }
        // Logs are pushed only while the horn panel is active.
        if (view != null && view.MoonlightCleanHornPanel.gameObject.activeInHierarchy == true)
        {
            view.MoonlightCleanHornPanel.showLogs(response.list);
        }
    }
    /// <summary>
    /// 兑换道具
    /// </summary>
    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy == true)
        {
            // A finished exchange changes item counts, so the shown numbers are refreshed.
            view.updatePropNum();
        }
    }
}
