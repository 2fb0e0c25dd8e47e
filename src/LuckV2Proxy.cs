/*
 * Holds client state for an astrology draw activity and reacts to server responses that MsgManager
 * routes to the five handlers registered in the constructor. An info response fills the drop lists
 * through initData, shows the view, then requests event data for ASTROLOGY_ACTIVITY, whose reply
 * reaches onEventDataInfo. The event-data and task-take handlers update
 * SeriesLimitActivityBaseDataDic only for keys listed in FeatureTimeKeyArr. Award and exchange
 * responses update the user model and refresh the view only while its GameObject is active in the
 * hierarchy.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;
using System.Linq;

public class LuckV2Proxy : UIProxy<LuckV2View>
{
    /// <summary>
    /// Replaced on every info response and on award responses whose request had Confirm 0.
    /// </summary>
    public CommonAstrologyInfo LuckCommonAstrologyInfo;

    /// <summary>
    /// The constructor adds only ASTROLOGY_ACTIVITY, so event responses for any other key are
    /// ignored.
    /// </summary>
    public List<FEATURE_TIME_KEY> FeatureTimeKeyArr = new List<FEATURE_TIME_KEY>();
    public Dictionary<FEATURE_TIME_KEY, SeriesLimitActivityBaseDatas> SeriesLimitActivityBaseDataDic = new Dictionary<FEATURE_TIME_KEY, SeriesLimitActivityBaseDatas>();

    public long NextResetTimeUnix;
    public int FreeTimes;
    public List<CommonItemDrop> NormalCommonItemDropArr;
    public CommonItemDrop SpecialCommonItemDrop;
    public List<CommonItemDrop> DrawCommonItemDropArr;
    public int DrawNeedNum;
    public List<int> AstrologyIdList;
    public List<string> ProbabilityArr;

    /// <summary>
    /// Becomes true after the first info response and is never reset here.
    /// </summary>
    public bool BHadEnterView = false;

    public LuckV2Proxy()
    {
        MsgManager.Instance.addEventListener(MSG.AstrologyInfo, new VelvitroEvent(onAstrologyInfo));
        MsgManager.Instance.addEventListener(MSG.AstrologyAward, new VelvitroEvent(onAstrologyAward));
        MsgManager.Instance.addEventListener(MSG.AstrologyExchange, new VelvitroEvent(onAstrologyExchange));
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, new VelvitroEvent(onEventDataInfo));
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, new VelvitroEvent(onEventTaskTake));

        FeatureTimeKeyArr.Add(FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY);
    }

    /// <summary>
    /// Splits ItemList by the IsSpecial flag of its drop entry. If several items are special, the
    /// last one wins. If none is special, SpecialCommonItemDrop keeps its earlier value.
    /// </summary>
    void initData(CommonAstrologyInfo info)
    {
        LuckCommonAstrologyInfo = info;

        if (NormalCommonItemDropArr == null)
        {
            NormalCommonItemDropArr = new List<CommonItemDrop>();
        }
        // The list object is reused. Because DrawCommonItemDropArr points at the same object,
        // clearing it clears that list too.
        NormalCommonItemDropArr.Clear();
        for (int i = 0; i < LuckCommonAstrologyInfo.ItemList.Count; i++)
        {
            if (BaseData.DropBaseMap[LuckCommonAstrologyInfo.ItemList[i].DropId].IsSpecial == 1)
            {
                SpecialCommonItemDrop = LuckCommonAstrologyInfo.ItemList[i];
            }
            else
            {
                NormalCommonItemDropArr.Add(LuckCommonAstrologyInfo.ItemList[i]);
            }
        }
        // Assigns the same list reference, not a copy.
        DrawCommonItemDropArr = NormalCommonItemDropArr;
        // Takes the first comma-separated field of variable entry 96, so a value of "5,10" would
        // give 5.
        DrawNeedNum = Utils.ConvertStrToInt(BaseData.VariableBaseMap[96].stringValue.Split(',')[0]);
        ProbabilityArr = Utils.getDropProbabilityStrArr(20000);
    }

    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse vo = (e.data as Message).response.eventDataInfoResponse;
        // Skips responses for features this proxy does not track.
        if (!isInSeriesLimitActivity(vo.featureTimeKey)) return;
        LimitActivityUtils.OnEventDataInfo(vo, vo.featureTimeKey, ref SeriesLimitActivityBaseDataDic);
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateGiftBtnRed();
        }
    }

    void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse vo = (e.data as Message).response.EventTaskTakeResponse;
        // The feature key is read from the stored outgoing request, not from the response.
        EventTaskTakeRequest rqstVo = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (!isInSeriesLimitActivity(rqstVo.featureTimeKey)) return;
        LimitActivityUtils.OnEventTaskTake(rqstVo, vo, ref SeriesLimitActivityBaseDataDic);
        Proxy.rewardTipProxy.updateReward(vo.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // The buy-gift popup is hidden only when the view is active. The reward tip above is
            // shown either way.
            Proxy.limitActivityCommonBuyGiftProxy.hide();
            view.updateGiftBtnRed();
        }
    }

    void onAstrologyInfo(GameEventArgs e)
    {
        AstrologyInfoResponse vo = (e.data as Message).response.astrologyInfoResponse;

        initData(vo.commonAstrologyInfo);

        NextResetTimeUnix = vo.NextResetTimeUnix;
        FreeTimes = vo.FreeTimes;
        AstrologyIdList = vo.AstrologyIdList;

        Model.userVo.update(vo.commonUpdate);
        show();
        // Cleared after show(), so the view is opened while Processing may still be set.
        LuckCommonAstrologyInfo.Processing = false;

        // The reply is handled by onEventDataInfo, which then refreshes the gift button red dot.
        new EventDataInfoRqst(FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY).send();

        BHadEnterView = true;
        RedTipManager.allRedTips["feature_ASTROLOGY_ACTIVITY"].needShow = Model.redTipVo.isNotice(NOTICE_KEY.ASTROLOGY);
    }

    /// <summary>
    /// 接收消息之后才会转数
    /// </summary>
    void onAstrologyAward(GameEventArgs e)
    {
        AstrologyAwardResponse vo = (e.data as Message).response.astrologyAwardResponse;
        AstrologyAwardRequest rqstVo = NetManager.Instance.getRqstMessage(MSG.AstrologyAward).request.astrologyAwardRequest;
        Model.userVo.update(vo.commonUpdate);

        NextResetTimeUnix = vo.NextResetTimeUnix;
        FreeTimes = vo.FreeTimes;

        // With Confirm 0, state is rebuilt and the flop animation starts. Otherwise the rewards
        // are queued and the exchange panels refresh, but only if the view is active.
        if (rqstVo.Confirm == 0)
        {
            initData(vo.commonAstrologyInfo);
            LuckCommonAstrologyInfo.Processing = false;

            if (view != null && view.gameObject.activeInHierarchy)
                view.startToFlop(true);
        }
        else
        {
            if (view != null && view.gameObject.activeInHierarchy)
            {
                Proxy.slowRewardTipProxy.updateReward(vo.commonUpdate);
                view.showReward();

                view.updateExchangePropNum();
                view.updateExchangeHeroOrSkin();
            }
        }
    }

    void onAstrologyExchange(GameEventArgs e)
    {
        AstrologyExchangeResponse vo = (e.data as Message).response.astrologyExchangeResponse;
        Model.userVo.update(vo.commonUpdate);
        Proxy.rewardTipProxy.updateReward(vo.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateExchangeHeroOrSkin();
            view.updateExchangePropNum();
        }
    }

    bool isInSeriesLimitActivity(FEATURE_TIME_KEY tmpFeatureTimeKey)
    {
        // Plain equality check. With a single tracked key, only ASTROLOGY_ACTIVITY matches.
        return FeatureTimeKeyArr.Any(t => t == tmpFeatureTimeKey);
    }

}
