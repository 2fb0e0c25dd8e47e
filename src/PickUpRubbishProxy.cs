/*
 * Keeps the rubbish-pickup state and connects server messages to PickUpRubbishLayer. The
 * constructor reads requirements from base data and registers handlers for shared message types,
 * and every handler first checks that its request was for CHECK_GARBAGE. onEventDataInfo fills the
 * task map and specalValue and then opens the view. The other handlers update the user model and
 * refresh the view only while it is active.
 */
using System.Collections.Generic;
using protocol;

public class PickUpRubbishProxy : UIProxy<PickUpRubbishLayer>
{
    /// <summary>
    /// Current progress value from the server; totalValue is the target it is compared against to
    /// give a percentage.
    /// </summary>
    public int specalValue;
    public int totalValue;

    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();
    /// <summary>
    /// Required counts per item id 62–66, read once from base data and used by the layer's labels
    /// and button checks.
    /// </summary>
    public Dictionary<int, int> exchageNeedNumMap = new Dictionary<int, int>();

    public PickUpRubbishProxy()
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
        totalValue = BaseData.DropBaseMap[74].SpecialParam;
        // Items 62–65 take their required amounts from the gift list of task 8004's MonId,
        // counting only entries with ItemType 13.
        IList<GiftBaseVo> giftList = BaseData.GiftBaseMap[BaseData.EventTaskBaseMap[8004].MonId];
        for (int i = 0; i < giftList.Count; i++)
        {
            if (giftList[i].ItemType == 13)
            {
                switch (giftList[i].ItemId)
                {
                    case 62:exchageNeedNumMap[62] = giftList[i].ItemNum;
                        break;
                    case 63:
                        exchageNeedNumMap[63] = giftList[i].ItemNum;
                        break;
                    case 64:
                        exchageNeedNumMap[64] = giftList[i].ItemNum;
                        break;
                    case 65:
                        exchageNeedNumMap[65] = giftList[i].ItemNum;
                        break;
                }
            }
        }

        // Item 66's amount is the third comma field of the first semicolon entry, so "a,b,30;..."
        // gives 30. int.Parse throws if that field is not a number.
        exchageNeedNumMap[66] = int.Parse(BaseData.EventTypeBaseMap[8].Item.Split(';')[0].Split(',')[2]);
    }

    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse getInfo = (e.data as Message).response.eventDataInfoResponse;
        // Every feature shares these message types, so the stored request is read to see which
        // feature the reply belongs to.
        EventDataInfoRequest eventDataInfoRequest = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (eventDataInfoRequest.featureTimeKey != FEATURE_TIME_KEY.CHECK_GARBAGE) return;
        Model.userVo.updateFinal(getInfo.commonItemList);
        for (int i = 8001; i <= 8004; i++)
        {
            CommonEventTask info = getInfo.list.Find((CommonEventTask a) => { return a.id == i; }); ;
            // A task missing from the reply gets a zeroed placeholder, which keeps the layer's
            // list[8001..8003] lookups from throwing.
            if (info == null)
            {
                info = new CommonEventTask();
                info.id = i;
                info.conNum = 0;
                info.takeNum = 0;
            }
            list[i] = info;
        }

        specalValue = getInfo.specialValue;
        // show() runs only after list and specalValue are set, because the layer reads both in its
        // own show().
        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse getInfo = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest eventDataInfoRequest = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (eventDataInfoRequest.featureTimeKey != FEATURE_TIME_KEY.CHECK_GARBAGE) return;
        // takeNum is counted up locally. taskId must already be in list, which onEventDataInfo
        // fills, or this line throws.
        list[eventDataInfoRequest.taskId].takeNum++;
        Model.userVo.update(getInfo.commonUpdate);
        Proxy.rewardTipProxy.updateReward(getInfo.commonUpdate);
        Proxy.rewardTipProxy.show();
        
        if (view != null && view.gameObject.activeInHierarchy)
        {
            switch (eventDataInfoRequest.taskId)
            {
                // 8004 is the task the make button sends after checking items 62–65, so their
                // labels are redrawn.
                case 8004:
                    view.updateExchangeTxt();
                    break;
            }

           
        }
    }


    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if (key != FEATURE_TIME_KEY.CHECK_GARBAGE) return;
        // The server data is fetched again only while the view is open; otherwise nothing is sent.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FEATURE_TIME_KEY.CHECK_GARBAGE).send();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse getInfo = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest eventDataInfoRequest = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (eventDataInfoRequest.featureTimeKey != FEATURE_TIME_KEY.CHECK_GARBAGE) return;
        Model.userVo.update(getInfo.commonUpdate);
        Proxy.rewardTipProxy.updateReward(getInfo.commonUpdate);
        Proxy.rewardTipProxy.show();

        int lastValue = specalValue;
        // The gain is taken before specalValue is overwritten. For example, 90 to 100 gives
        // addValue 10.
        int addValue = getInfo.specialValue - specalValue;
        specalValue = getInfo.specialValue;

        // The view refresh is deferred to the reward tip's callback. lastValue and addValue are
        // captured, so a bar that was already full before this draw is not animated, while item
        // 66's label is still refreshed.
        Proxy.rewardTipProxy.callback = () =>
        {
            if (view != null && view.gameObject.activeInHierarchy)
            {
                if (lastValue != totalValue)
                {
                    view.updateExpScore(true, addValue);
                }

                view.updateExchangeTxt(66);
            }
        };
    }

    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            for (int i = 62; i <= 65; i++)
            {
                view.updateExchangeTxt(i);
            }
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse getInfo = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest infoRequest = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (infoRequest.featureTimeKey != FEATURE_TIME_KEY.CHECK_GARBAGE) return;
        // Logs are delivered only while the horn panel is active in the hierarchy; otherwise the
        // reply is dropped.
        if (view != null && view.pickUpRubbishHornPanel.gameObject.activeInHierarchy)
        {
            view.pickUpRubbishHornPanel.showLogs(getInfo.list);
        }
    }
}
