/*
 * Handles activity messages and model events for the LateConfessionLayer view, but only those
 * whose feature key is in FeatureTimeKeyArr. Data, task-take and draw responses are merged into
 * SeriesLimitActivityBaseDataDic through LimitActivityUtils, and the view is refreshed if it is
 * open. The feature key comes from the response for data info, but from the stored request for
 * task take, draw and notice log, so those handlers rely on NetManager still holding that request.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using protocol;

public class LateConfessionProxy : UIProxy<LateConfessionLayer> {
    public List<FEATURE_TIME_KEY> FeatureTimeKeyArr = new List<FEATURE_TIME_KEY>();
    public Dictionary<FEATURE_TIME_KEY, SeriesLimitActivityBaseDatas> SeriesLimitActivityBaseDataDic =
        new Dictionary<FEATURE_TIME_KEY, SeriesLimitActivityBaseDatas>();

    //特别注意：虽然只有一个系列限时活动（因为任务ID不会出现相同的情况），但也要使用数组，
    //将可能的其他活动加入数组中即可获得同样的效果

    public LateConfessionProxy() : base() {
        // Wires the four network messages and the two model events to the handlers below.
        base.init();
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
        FeatureTimeKeyArr.Add(FEATURE_TIME_KEY.LATE_CONFESSION);
    }

    bool isInSeriesLimitActivity(FEATURE_TIME_KEY tmpFeatureTimeKey) {
        // Linear check over the key list; with one key this is a single comparison.
        return FeatureTimeKeyArr.Any(t => t == tmpFeatureTimeKey);
    }

    void onEventDataInfo(GameEventArgs e) {
        var tmpBean = (e.data as Message).response.eventDataInfoResponse;
        if (isInSeriesLimitActivity(tmpBean.featureTimeKey) == false) {
            return;
        }
        // Stores the data for this key and then calls show, so receiving data info is what opens
        // the panel.
        LimitActivityUtils.OnEventDataInfo(tmpBean, tmpBean.featureTimeKey, ref SeriesLimitActivityBaseDataDic);
        show();
    }

    void onEventTaskTake(GameEventArgs e) {
        var tmpBean = (e.data as Message).response.EventTaskTakeResponse;
        var tmpRequestBean = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (isInSeriesLimitActivity(tmpRequestBean.featureTimeKey) == false) {
            return;
        }
        LimitActivityUtils.OnEventTaskTake(tmpRequestBean, tmpBean, ref SeriesLimitActivityBaseDataDic);
        // The reward tip is shown even when the view is closed; only the view refresh depends on
        // the view being active.
        Proxy.rewardTipProxy.updateReward(tmpBean.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (null != view && view.gameObject.activeInHierarchy) {
            view.setLimitActivityBaseData(SeriesLimitActivityBaseDataDic[tmpRequestBean.featureTimeKey].LimitActivityBaseDataArr);
            view.updateExchangeNeedNum();
        }
    }

    void onFeatureTime(GameEventArgs e) {
        var tmpFeatureTimeKey = (FEATURE_TIME_KEY) e.data;
        if (isInSeriesLimitActivity(tmpFeatureTimeKey) == false) {
            return;
        }
        if (null != view && view.gameObject.activeInHierarchy) {
            // A feature time change requests data again only while the view is on screen;
            // onEventDataInfo then refreshes it.
            new EventDataInfoRqst(tmpFeatureTimeKey).send();
        }
    }

    void onEventDraw(GameEventArgs e) {
        var tmpBean = (e.data as Message).response.eventDrawResponse;
        var tmpRequestBean = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (isInSeriesLimitActivity(tmpRequestBean.featureTimeKey) == false) {
            return;
        }
        LimitActivityUtils.OnEventDraw(tmpRequestBean, tmpBean, ref SeriesLimitActivityBaseDataDic);
        if (null != view && view.gameObject.activeInHierarchy) {
            view.setLimitActivityBaseData(SeriesLimitActivityBaseDataDic[tmpRequestBean.featureTimeKey].LimitActivityBaseDataArr);
            view.updateDrawNeedPropNum();
            // Multi draws go to the slow reward tip. A single draw prepares the reward tip and
            // passes drawId to the view to animate. Both paths refresh the exchange costs through
            // the tip's callback.
            if (tmpRequestBean.multi) {
                Proxy.slowRewardTipProxy.updateReward(tmpBean.commonUpdate);
                Proxy.slowRewardTipProxy.show();
                Proxy.slowRewardTipProxy.callback = () => { view.updateExchangeNeedNum(); };
            }
            else {
                Proxy.rewardTipProxy.updateReward(tmpBean.commonUpdate);
                Proxy.rewardTipProxy.callback = () => { view.updateExchangeNeedNum(); };
                view.PlayCellOverTurn(tmpBean.drawId);
            }
        }
    }

    void onEventNoticeLog(GameEventArgs e) {
        var tmpBean = (e.data as Message).response.EventNoticeLogResponse;
        var tmpRequestBean = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (isInSeriesLimitActivity(tmpRequestBean.featureTimeKey) == false) {
            return;
        }
        // Logs are passed on only when the horn panel itself is active.
        if (null != view && view.HornPanel.gameObject.activeInHierarchy) {
            view.HornPanel.showLogs(tmpBean.list);
        }
    }

    void onExchange(GameEventArgs e) {
        // Any finished exchange refreshes the draw cost display, whichever item was exchanged.
        if (null != view && view.gameObject.activeInHierarchy) {
            view.updateDrawNeedPropNum();
        }
    }
}
