/*
 * Holds the state of the hourly red-packet event and the lantern draw event, and keeps
 * SpringRedpackLayer in step with it. The constructor reads the red-packet schedule from variable
 * config 94, takes the full happiness value from drop config 168, and subscribes to server
 * messages and game events. On each Timing event while the hourly feature is open, onTiming finds
 * the running window, its remaining seconds and the next start hour, then counts the cooldown
 * down. Server responses update grab counts, happiness and items. View methods are called only
 * while the view exists and is active; the view reads these public fields directly.
 */
using System;
using System.Collections.Generic;
using protocol;

public class SpringRedpackProxy : UIProxy<SpringRedpackLayer>
{
    /// <summary>
    /// Lets only the first HourlyActivityInfo response trigger a timing pass and a possible
    /// automatic popup; later responses only update the grab count.
    /// </summary>
    private bool bFirstEnter = true;

    public bool BHadPopRedpack; 												//是否弹出过抢红包面板
    public int OpenRedpackMaxCDTime;											//开红包CD
    public int OpenRedpackCurCDTime;											//当前开红包冷却
    public int RedpackMaxTimeofDuration; 										//抢红包可持续时间
    public int RedpackCurTimeofDuration; 										//红包持续时间&红包未开始倒计时时间
    public List<int> RedpackTimesArr;											//红包开始时间数组
    public int CanGetRedpackMaxTimes;											//可抢红包最大次数
    public int GetCurRedpackTimes;												//当前抢红包次数
    public int RedpackGiftId;													//大红包(礼包id)
    public int RedpackPerTimeofDuration;										//单个红包等效时间
    public int NextRedpackOpenTime;												//下一次开始时间
    public bool bOpenTimeNextDay;												//下一次开始时间是否是隔天(记录距离本次开始时间距离24小时较近的下次开始时间（可能隔天，也可能是同一天~~~当前时间23点~24点之间）)

    public Dictionary<int , CommonEventTask> list = new Dictionary<int, CommonEventTask>();
    public bool isMulite;
    public int SpecalValue = 0;
    public int TotalValue = 0;
    public List<string> probabilityArr;
    public List<string> probabilityArr2;

    public SpringRedpackProxy()
    {
        MsgManager.Instance.addEventListener(MSG.HourlyActivityInfo, onHourlyActivityInfo);
        MsgManager.Instance.addEventListener(MSG.HourlyActivityAward, onHourlyActivityAward);
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);

        RedpackTimesArr = new List<int>();
        BHadPopRedpack = false;
        // Field 0 is a comma list of start hours, with empty entries skipped. Field 1 is the
        // window length in minutes, field 2 the cooldown, field 3 the maximum grabs and field 4
        // the gift id.
        string[] arr = BaseData.VariableBaseMap[94].stringValue.Split(';');
        string[] arr0 = arr[0].Split(',');
        for (int i = 0; i < arr0.Length; ++i)
        {
            if (arr0[i] != string.Empty)
            {
                RedpackTimesArr.Add(int.Parse(arr0[i]));
            }
        }
        RedpackMaxTimeofDuration = 60 * int.Parse(arr[1]);
        OpenRedpackMaxCDTime = int.Parse(arr[2]);
        CanGetRedpackMaxTimes = int.Parse(arr[3]);
        RedpackGiftId = int.Parse(arr[4]);
        // Integer division: a 60-minute window (3600 s) with 4 grabs gives 900 s per grab.
        RedpackPerTimeofDuration = RedpackMaxTimeofDuration / CanGetRedpackMaxTimes;

        init();
        // The happiness total that fills all five lanterns in the view.
        TotalValue = BaseData.DropBaseMap[168].SpecialParam;

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);

        probabilityArr = Utils.getDropProbabilityStrArr(22);
        probabilityArr2 = Utils.getGiftProbabilityStrArrByGiftId(RedpackGiftId);
    }

    private void onTiming(GameEventArgs e)
    {
        if (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.HOURLY_ACTIVITY))
        {
            // Reset first, so any hour not matched below counts as no running window.
            RedpackCurTimeofDuration = 0;
            DateTime now = Proxy.timeProxy.getNowDateTime();
            int nowHour = now.Hour;
            // Maps midnight to 24, so a configured start hour of 24 matches during hour 0.
            if (nowHour == 0) //本地时间为0点，说明下一次开始时间为24点
            {
                nowHour = 24;
            }
            // Before the first start hour, the next start is that first hour on the same day.
            if (RedpackTimesArr.Count > 0 && nowHour < RedpackTimesArr[0])
            {
                NextRedpackOpenTime = RedpackTimesArr[0];
                bOpenTimeNextDay = false;
            }
            for (int i = 0; i < RedpackTimesArr.Count - 1; ++i)
            {
                // Finds the bracket of start hours holding the current hour. The second test
                // catches hour 0 when the next listed start is 24: that window is then the running
                // one, and the next start is the first hour on the following day.
                if ((nowHour >= RedpackTimesArr[i] && nowHour < RedpackTimesArr[i + 1]) || (nowHour == 24 && nowHour == RedpackTimesArr[i + 1]))
                {
                    int tempIndex = i;
                    if (nowHour == 24 && nowHour == RedpackTimesArr[i + 1])
                    {
                        tempIndex = i + 1;
                        NextRedpackOpenTime = RedpackTimesArr[0];
                        bOpenTimeNextDay = true;
                    }
                    else
                    {
                        NextRedpackOpenTime = RedpackTimesArr[i + 1];
                        bOpenTimeNextDay = false;
                    }
                    // Seconds since the window started, turned into seconds remaining, or 0 once
                    // past the window. With a start at 20 and a 3600 s window, 20:10:30 gives 630
                    // elapsed and 2970 remaining.
                    RedpackCurTimeofDuration = (nowHour - RedpackTimesArr[tempIndex]) * 3600 + now.Minute * 60 + now.Second;
                    if (RedpackCurTimeofDuration > RedpackMaxTimeofDuration)
                    {
                        RedpackCurTimeofDuration = 0;
                    }
                    else
                    {
                        RedpackCurTimeofDuration = RedpackMaxTimeofDuration - RedpackCurTimeofDuration;
                    }
                    // At the exact start second, the grab count and popup flag are reset. The
                    // panel opens on its own only in the BOASTING or ADVENTURE game states.
                    if (nowHour == RedpackTimesArr[tempIndex] && now.Minute == 0 && now.Second == 0)  //解决礼包发送到客户端时，延时造成的当前页面是红包开始时间，但是没有主动弹出抢红包弹框
                    {
                        BHadPopRedpack = false;
                        GetCurRedpackTimes = 0;
                        if (SingtonMgr.gameManager.GameState == GameManager.EnumGameState.BOASTING ||                     //夸耀阶段
                            SingtonMgr.gameManager.GameState == GameManager.EnumGameState.ADVENTURE)                      //冒险阶段
                        {
                            show();
                        }
                    }
                    break;
                }
            }
            if (OpenRedpackCurCDTime > 0)
            {
                // Counts down by one per Timing event until zero; onHourlyActivityAward sets it
                // back to the maximum.
                OpenRedpackCurCDTime--;
            }
            if (view != null && view.gameObject.activeInHierarchy)
            {
                view.updateCountDownTxt();
                view.updateOpenRedpackBtn();

                view.updateRedpackStatus();
                view.updateNextGetTimeNotic();
                view.updateOpenRedpackPanelRedStatus();
            }
        }
    }

    private void onHourlyActivityInfo(GameEventArgs e)
    {
        HourlyActivityInfoResponse response = (e.data as protocol.Message).response.hourlyActivityInfoResponse;
        GetCurRedpackTimes = response.awardTimes;
        if (bFirstEnter)
        {
            bFirstEnter = false;
            // onTiming never reads its argument, so null is accepted. The timing pass must run
            // before the popup check, which depends on the remaining window time.
            onTiming(null);
            if (!BHadPopRedpack && CanGetRedpackMaxTimes - GetCurRedpackTimes > 0 && Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.HOURLY_ACTIVITY) && RedpackCurTimeofDuration > 0 && OpenRedpackCurCDTime <= 0) 
            {
                // Queued through PopViewManager instead of shown at once.
                PopViewManager.Instance.addPopViewFunc(() => { show(); }); //确保new年主界面弹出抢红包 
            }
        }
    }

    private void onHourlyActivityAward(GameEventArgs e)
    {
        HourlyActivityAwardResponse response = (e.data as protocol.Message).response.hourlyActivityAwardResponse;
        GetCurRedpackTimes = response.awardTimes;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        // Starts the cooldown. The view flag below makes the mask jump straight to full instead of
        // tweening up from its old fill.
        OpenRedpackCurCDTime = OpenRedpackMaxCDTime;
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.BFirstUpdateTween = true;
            view.updateCountDownTxt();
            view.updateOpenRedpackBtn();
            view.updateRedpackStatus();
            view.updateNextGetTimeNotic();
        }
    }

    private void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as protocol.Message).response.eventDataInfoResponse;
        // The response is matched to its stored request, and only the lantern event key is
        // handled.
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_44)
            return;

        Model.userVo.updateFinal(response.commonItemList);
        //需要抽取的道具
        this.SpecalValue = response.specialValue;
        // Opens or refreshes the layer with the new happiness value.
        show();
    }

    private void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;

        if (key != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_44)
            return;

        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Re-requests event data only while the layer is visible; onEventDataInfo then
            // refreshes it.
            new EventDataInfoRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_44).send();
        }
    }

    private void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse response = (e.data as protocol.Message).response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_44)
            return;

        // Kept before overwriting, so the gain is the new value minus the old one.
        int oldSpecalValue = this.SpecalValue;
        this.SpecalValue = response.specialValue;
        Model.userVo.update(response.commonUpdate);

        if (request.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
            isMulite = true;
            // When happiness was already at the total, no gain is animated, so the tip is shown
            // here. Otherwise the view shows it after the count animation.
            if (oldSpecalValue == TotalValue)
            {
                Proxy.slowRewardTipProxy.show();
            }
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            isMulite = false;
            if (oldSpecalValue == TotalValue)
            {
                Proxy.rewardTipProxy.show();
            }
        }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (oldSpecalValue < TotalValue)
            {
                // The gain animation runs only while happiness was below the total.
                view.showAdd(this.SpecalValue - oldSpecalValue, request.multi);
            }
            view.updateLanternNum();
        }
    }

    private void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.CHINESE_NEW_YEAR_44)
            return;

        // Logs are forwarded only while the view's notice bar is active.
        if (view != null && view.SpringRedpackHornPanel.gameObject.activeInHierarchy)
        {
            view.SpringRedpackHornPanel.showLogs(response.list);
        }
    }

    private void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Refreshes the owned lantern count after an exchange.
            view.updateLanternNum();
        }
    }
}
