/*
 * Keeps the state of the CHINESE_NEW_YEAR_43 activity and drives its layer from server messages.
 * onEventDataInfo stores task progress and specalValue and then shows the view. onEventDraw
 * updates items and specalValue, prepares the reward tip and, when the view is open, starts the
 * arrow and hit animation. totalValue is fixed at construction from drop entry 162. Each network
 * handler fetches the request that produced the reply and ignores replies for other activity keys.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class ShuKingdomGeneralProxy : UIProxy<ShuKingdomGeneralLayer>
{
    /// <summary>
    /// The amount already taken off the cloak as last reported by the server; the layer displays
    /// totalValue minus this.
    /// </summary>
    public int specalValue;
    public int totalValue;
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();
    public List<string> probabilityArr;
    /// <summary>
    /// Whether the latest draw was a ten-draw; the layer reads it to choose which reward tip to
    /// open after its tween.
    /// </summary>
    public bool isMulite;

    public ShuKingdomGeneralProxy()
    {
        init();

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);

        totalValue = BaseData.DropBaseMap[162].SpecialParam;
        probabilityArr = Utils.getDropProbabilityStrArr(21);
    }

    private void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
        EventDataInfoRequest rqst = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (rqst.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43)
        {
            return;
        }

        Model.userVo.updateFinal(response.commonItemList);

        // Every task id from 21001 to 21003 gets an entry, with zeroed counts when the server
        // omits it, because the layer indexes all three in show.
        for (int i = 21001; i <= 21003; i++)
        {
            CommonEventTask temp = response.list.Find(a => a.id == i);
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

        // Called after list and specalValue are filled, since the layer reads both when it shows.
        show();
    }

    private void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if (key != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43)
        {
            return;
        }

        // New data is requested only when the view exists and is active in the hierarchy.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            EventDataInfoRqst rqst = new EventDataInfoRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43);
            rqst.send();
        }
    }

    private void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest rqst = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (rqst.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43)
        {
            return;
        }

        Model.userVo.update(response.commonUpdate);
        // lastValue keeps the amount from before this draw so the gain can be worked out: a change
        // from 40 to 50 gives showAdd a gain of 10.
        int lastValue = specalValue;
        specalValue = response.specialValue;

        if (rqst.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
            isMulite = true;

            // If the cloak was already down, no animation runs, so the tip is shown right here;
            // otherwise showAdd's tween opens it once it finishes.
            if (lastValue == totalValue)
            {
                Proxy.slowRewardTipProxy.show();
            }
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            isMulite = false;

            if (lastValue == totalValue)
            {
                Proxy.rewardTipProxy.show();
            }
        }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (lastValue < totalValue)
            {
                view.playArrowAni();
                // The hit text and number tween start 0.3 seconds after the arrow, as a coroutine
                // on the view.
                view.StartCoroutine(Utils.callFuncAfterDelayTime(0.3f, delegate ()
                {
                    view.showAdd(specalValue - lastValue, response.isBigCrit);
                }));
            }

            view.updatePropNum();
        }
    }

    private void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest rqst = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (rqst.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_43)
        {
            return;
        }

        // Logs go to the horn panel only while that panel is active.
        if (view != null && view.shukingdomGeneralHornPanel.gameObject.activeInHierarchy)
        {
            view.shukingdomGeneralHornPanel.showLogs(response.list);
        }
    }

    private void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updatePropNum();
        }
    }
}
