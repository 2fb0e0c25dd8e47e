/*
 * Keeps client state for the series-limit activity that runs under the SEARCH_NOTICE and
 * SEARCH_NOTICE_v2 feature-time keys, and drives its layer. Server replies for event info, task
 * claims, draws and notice logs arrive through message listeners. Each of these handlers first
 * drops keys outside FeatureTimeKeyArr, then lets LimitActivityUtils update the shared per-key
 * dictionary where it applies, and touches the view only when it exists and is active. The task,
 * draw and log handlers read the matching request back from NetManager, because they take the key
 * from that request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using protocol;

public class LookForPersonV2Proxy : UIProxy<LookForPersonV2Layer>
{
    public int baseAddNum;

    public List<FEATURE_TIME_KEY> FeatureTimeKeyArr = new List<FEATURE_TIME_KEY>();
    /// <summary>
    /// Keys that have received event info, each added once and kept in descending enum order.
    /// </summary>
    public List<FEATURE_TIME_KEY> HadOpenFeatureTimeKeyArr = new List<FEATURE_TIME_KEY>();

    public Dictionary<FEATURE_TIME_KEY, SeriesLimitActivityBaseDatas> SeriesLimitActivityBaseDataDic = new Dictionary<FEATURE_TIME_KEY, SeriesLimitActivityBaseDatas>();

    public List<int> HadContainSkinIdArr = new List<int>();

    public LookForPersonV2Proxy()
    {
        init();
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, new VelvitroEvent(onEventDataInfo));
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, new VelvitroEvent(onEventTaskTake));
        MsgManager.Instance.addEventListener(MSG.EventDraw, new VelvitroEvent(onEventDraw));
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, new VelvitroEvent(onEventNoticeLog));

        Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(onFeatureTime));
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, new VelvitroEvent(onExchange));





        FeatureTimeKeyArr.Add(FEATURE_TIME_KEY.SEARCH_NOTICE);
        FeatureTimeKeyArr.Add(FEATURE_TIME_KEY.SEARCH_NOTICE_v2);

        HadContainSkinIdArr.Add(143);
        HadContainSkinIdArr.Add(145);
        HadContainSkinIdArr.Add(220);


        // Takes the second comma field of the first semicolon entry, so "a,12;b,3" gives 12; the
        // entry must contain a comma.
        string[] addNewStrArr = BaseData.EventTypeBaseMap[5].SpecialChances.Split(';');
        string[] addNewstr = addNewStrArr[0].Split(',');
        baseAddNum = Utils.ConvertStrToInt(addNewstr[1]);

    }

    private bool isInSeriesLimitActivity(FEATURE_TIME_KEY tmpFeatureTimeKey)
    {
        // Linear membership test over the fixed key list filled in the constructor.
        return FeatureTimeKeyArr.Any(t => t == tmpFeatureTimeKey);
    }

    private void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
        if (!isInSeriesLimitActivity(response.featureTimeKey))
        {
            return;
        }
        // The dictionary goes by ref so the helper can add or replace the entry for this key.
        LimitActivityUtils.OnEventDataInfo(response, response.featureTimeKey, ref SeriesLimitActivityBaseDataDic);
        if (!HadOpenFeatureTimeKeyArr.Contains(response.featureTimeKey))
        {
            HadOpenFeatureTimeKeyArr.Add(response.featureTimeKey);
            // The comparator compares the second argument with the first, which reverses the
            // order: keys with values 3 and 7 end up as [7, 3].
            HadOpenFeatureTimeKeyArr.Sort((key, timeKey) =>
            {
                return timeKey.CompareTo(key);
            });
        }
        // Opens the layer every time info arrives for a matching key, including repeat replies.
        show();
    }


    private void onEventTaskTake(GameEventArgs e)
    {
        var resultdata = (e.data as Message).response.EventTaskTakeResponse;
        // The activity key is taken from the stored request, not from this response.
        var request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (!isInSeriesLimitActivity(request.featureTimeKey))
        {
            return;
        }
        LimitActivityUtils.OnEventTaskTake(request, resultdata, ref SeriesLimitActivityBaseDataDic);

        Proxy.rewardTipProxy.updateReward(resultdata.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateLeftExchangePanel();
        }
    }

    private void onEventDraw(GameEventArgs e)
    {
        var response = (e.data as Message).response.eventDrawResponse;
        var request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (!isInSeriesLimitActivity(request.featureTimeKey))
        {
            return;
        }

        // Snapshot of the index-1 entry's SpecialValue, taken before OnEventDraw overwrites the
        // data; only SEARCH_NOTICE uses it.
        int lastValue = 0;

        if (request.featureTimeKey == FEATURE_TIME_KEY.SEARCH_NOTICE)
        {
            lastValue = SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr[1].SpecialValue;
        }


        LimitActivityUtils.OnEventDraw(request, response, ref SeriesLimitActivityBaseDataDic);

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
            if (request.multi)
            {
                Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
                Proxy.slowRewardTipProxy.show();
                // Assigned after show(), so the effect waits until the tip proxy invokes this
                // callback.
                Proxy.slowRewardTipProxy.callback = delegate ()
                {
                    view.updateLeftExchangePanel();

                    if (request.featureTimeKey == FEATURE_TIME_KEY.SEARCH_NOTICE)
                    {
                        // Gain from this draw: a snapshot of 40 and a response value of 55 plays
                        // an effect of 15.
                        int currentValue = response.specialValue - lastValue;

                        // No effect when the value was already at TotalValue before the draw.
                        if (lastValue != SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr[1].TotalValue)
                        {
                            view.playDrawEffect(currentValue, response.isBigCrit);
                        }
                    }
                };
            }
            else
            {
                Proxy.rewardTipProxy.updateReward(response.commonUpdate);

                // A single draw flips its cell first; the reward tip is only updated here, and the
                // callback is set afterwards.
                view.PlayCellOverTurn(response.drawId);
                Proxy.rewardTipProxy.callback = delegate ()
                {
                    if (request.featureTimeKey == FEATURE_TIME_KEY.SEARCH_NOTICE)
                    {
                        int currentValue = response.specialValue - lastValue;

                        if (lastValue != SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr[1].TotalValue)
                        {
                            view.playDrawEffect(currentValue, response.isBigCrit);
                        }
                    }
                };
            }
        }
    }

    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY featureTimeKey = (FEATURE_TIME_KEY)e.data;
        if (!isInSeriesLimitActivity(featureTimeKey))
        {
            return;
        }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Re-requests event info only while the layer is open; the reply comes back through
            // onEventDataInfo.
            new EventDataInfoRqst(featureTimeKey).send();
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        var response = (e.data as Message).response.EventNoticeLogResponse;
        var request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;

        if (!isInSeriesLimitActivity(request.featureTimeKey))
        {
            return;
        }

        // Checks whether the horn panel itself is active, not the whole layer.
        if (view != null && view.HornPanel.gameObject.activeInHierarchy)
        {
            view.HornPanel.showLogs(response.list);
        }
    }

    private void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // A finished exchange can change the item count the draw needs, so the count shown is
            // refreshed.
            view.updateDrawNeedPropNum();
        }
    }
}
