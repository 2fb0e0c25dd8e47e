/*
 * Drives GeneralV2View for each feature key listed in FeatureTimeKeyArr, which the constructor
 * seeds with LVBU_FESTIVAL. It subscribes to the same event messages as GeneralProxy, filters each
 * reply by key, and hands state updates to LimitActivityUtils. That helper writes into
 * SeriesLimitActivityBaseDataDic by ref, and the handlers then refresh parts of the view. The draw
 * handler reads the stored special value before and after the update, and it defers the view
 * refresh to a reward-tip callback.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;
using System.Linq;


public class GeneralV2Proxy : UIProxy<GeneralV2View>
{
    /// <summary>
    /// isInSeriesLimitActivity scans this list linearly, so adding a key here makes every handler
    /// accept that feature.
    /// </summary>
    public List<FEATURE_TIME_KEY> FeatureTimeKeyArr = new List<FEATURE_TIME_KEY>();
    /// <summary>
    /// onEventDraw indexes this dictionary by the request key and then takes element 0. It
    /// therefore needs an entry for that key with at least one element, or it throws.
    /// </summary>
    public Dictionary<FEATURE_TIME_KEY, SeriesLimitActivityBaseDatas> SeriesLimitActivityBaseDataDic = new Dictionary<FEATURE_TIME_KEY, SeriesLimitActivityBaseDatas>();

    public GeneralV2Proxy()
    {
        init();
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, this.onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, this.onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, this.onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, this.onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
        FeatureTimeKeyArr.Add(FEATURE_TIME_KEY.LVBU_FESTIVAL);
    }

    private bool isInSeriesLimitActivity(FEATURE_TIME_KEY tmpFeatureTimeKey)
    {
        return FeatureTimeKeyArr.Any(t => { return t == tmpFeatureTimeKey; });
    }

    void onEventDataInfo(GameEventArgs e)
    {
        Message message = e.data as Message;
        EventDataInfoResponse response = message.response.eventDataInfoResponse; //获取该消息的回调
        // Unlike the other handlers, this one filters on the key carried in the response itself
        // rather than the pending request.
        if (!isInSeriesLimitActivity(response.featureTimeKey))
        {
            return;
        }
        // After the shared state is updated, show() runs for every accepted reply.
        LimitActivityUtils.OnEventDataInfo(response, response.featureTimeKey, ref SeriesLimitActivityBaseDataDic);
        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        Message message = e.data as Message;
        EventTaskTakeResponse response = message.response.EventTaskTakeResponse;

        Message tmpMessage1 = NetManager.Instance.getRqstMessage(MSG.EventTaskTake);
        EventTaskTakeRequest request = tmpMessage1.request.eventTaskTakeRequest;
        if (!isInSeriesLimitActivity(request.featureTimeKey))
        {
            return;
        }

        LimitActivityUtils.OnEventTaskTake(request, response, ref SeriesLimitActivityBaseDataDic);

        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // These two task ids hide the gift purchase panel and refresh the draw cost and gift
            // red dot. Every other id refreshes only the skin.
            if (request.taskId == 4001 || request.taskId == 4002)
            {
                Proxy.limitActivityCommonBuyGiftProxy.hide();
                view.updateDrawNeedPropNum();
                view.updateGiftBtnRed();
            }
            else
            {
                view.updateLvBuSkin();
            }
        }
    }

    void onFeatureTime(GameEventArgs e)
    {
        // e.data must hold a FEATURE_TIME_KEY, otherwise the cast throws.
        FEATURE_TIME_KEY tmpKey = (FEATURE_TIME_KEY)e.data;
        if (!isInSeriesLimitActivity(tmpKey))
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            EventDataInfoRqst tmpEventDataInfoRqstRequest = new EventDataInfoRqst(tmpKey);
            tmpEventDataInfoRqstRequest.send();
        }
    }
    void onEventDraw(GameEventArgs e)
    {
        Message tmpMessage = e.data as Message;
        EventDrawResponse response = tmpMessage.response.eventDrawResponse;
        Message tmpMessage1 = NetManager.Instance.getRqstMessage(MSG.EventDraw);
        EventDrawRequest request = tmpMessage1.request.eventDrawRequest;
        if (!isInSeriesLimitActivity(request.featureTimeKey))
        {
            return;
        }

        // The snapshot must be taken before OnEventDraw overwrites the stored value, since the
        // gain is computed from the difference.
        float lastSpecial = SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr[0].SpecialValue;

        LimitActivityUtils.OnEventDraw(request, response, ref SeriesLimitActivityBaseDataDic);

        float nowSpecial = SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr[0].SpecialValue;

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
            if (request.multi)
            {
                Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
                Proxy.slowRewardTipProxy.show();
                // The closure captures both snapshots, so the refresh and the gain display run
                // after the tip finishes. The gain shows only when the value rose and is truncated
                // to int, so 12.0 rising to 15.5 shows 3.
                Proxy.slowRewardTipProxy.callback = () =>
                {
                    view.updateLvBuSkin();
                    view.updateWallBlood(true);
                    if (nowSpecial > lastSpecial)
                    {
                        view.showAdd((int)(nowSpecial - lastSpecial));
                    }
                };
            }
            else
            {
                Proxy.rewardTipProxy.updateReward(response.commonUpdate);
                // The single-draw tip receives its rewards and callback but is not shown here, and
                // the cell flip for drawId starts immediately.
                Proxy.rewardTipProxy.callback = () =>
                {
                    view.updateLvBuSkin();
                    view.updateWallBlood(true);
                    if (nowSpecial > lastSpecial)
                    {
                        view.showAdd((int)(nowSpecial - lastSpecial));
                    }
                };
                view.PlayCellOverTurn(response.drawId);
            }
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        Message tmpMessage = e.data as Message;
        EventNoticeLogResponse response = tmpMessage.response.EventNoticeLogResponse;
        Message tmpMessage1 = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog);
        EventNoticeLogRequest request = tmpMessage1.request.eventNoticeLogRequest;
        // Logs are passed straight to the horn panel while it is visible and are not stored, so a
        // reply arriving while the panel is hidden is dropped.
        if (isInSeriesLimitActivity(request.featureTimeKey) && view != null && view.HornPanel.gameObject.activeInHierarchy)
        {
            view.HornPanel.showLogs(response.list);
        }
    }

    private void onExchange(GameEventArgs e)
    {
        // No feature-key filter applies, so any finished exchange refreshes the visible draw cost.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
        }
    }
}
