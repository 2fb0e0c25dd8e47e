/*
 * Keeps the hourly red-packet schedule and claim state that OpenRedpackLayer displays. initData
 * parses config once: hours, window length, cooldown, claim limit and gift. On each Timing event
 * while the feature is open, onTiming finds the scheduled hour slot for the current time and the
 * seconds left in its window. It also decrements the cooldown, and at a slot's exact start it
 * resets the claim count and shows the popup. It then refreshes the view and the index-scene red
 * dot. The first info response runs onTiming once and may queue the popup, and each award response
 * restarts the cooldown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class OpenRedpackProxy : UIProxy<OpenRedpackLayer>
{
    /// <summary>
    /// Only the first info response runs onTiming immediately and may queue the popup.
    /// </summary>
    private bool bFirstEnter = true;
    private bool bInitData = false;

    /// <summary>
    /// Set by the layer's show and cleared at each slot start, so the first-entry popup is queued
    /// only if the panel has not already appeared.
    /// </summary>
    public bool BHadPopRedpack = false;
    
    public int OpenRedpackMaxCDTime;
    public int OpenRedpackCurCDTime;
    public int RedpackMaxTimeofDuration;
    public int RedpackCurTimeofDuration;
    public List<int> RedpackTimesArr;
    public int CanGetRedpackMaxTimes;
    public int GetCurRedpackTimes;
    public int RedpackGiftId;

    public int RedpackPerTimeofDuration;
    public int NextRedpackOpenTime;
    public bool bOpenTimeNextDay = false;
    public List<string> probabilityArr;

    public OpenRedpackProxy()
    {
        MsgManager.Instance.addEventListener(MSG.HourlyActivityInfo, onHourlyActivityInfo);
        MsgManager.Instance.addEventListener(MSG.HourlyActivityAward, onHourlyActivityAward);
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    private void initData()
    {
        if (bInitData == true)
            return;

        bInitData = true;

        RedpackTimesArr = new List<int>();
        BHadPopRedpack = false;

        string[] dropInfoArr = null;
        CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.HOURLY_ACTIVITY);
        // A non-empty feature ext replaces variable 94. For example, "10,14,20;30;60;3;501" gives
        // hours [10,14,20], a 1800 s window, a 60 s cooldown, 3 claims and gift 501.
        if (commonFeatureTime.ext != string.Empty)
            dropInfoArr = commonFeatureTime.ext.Split(';');
        else
            dropInfoArr = BaseData.VariableBaseMap[94].stringValue.Split(';');

        var timesArr = dropInfoArr[0].Split(',');
        for (int i = 0; i < timesArr.Length; i++)
        {
            // Empty fields, such as one after a trailing comma, are skipped.
            if (timesArr[i] != string.Empty)
                RedpackTimesArr.Add(int.Parse(timesArr[i]));
        }

        // A trailing 24 becomes 0 at the front; for example, [12,18,24] becomes [0,12,18], which
        // keeps the list ascending for the slot search.
        if(RedpackTimesArr[RedpackTimesArr.Count-1] == 24)
        {
            RedpackTimesArr.RemoveAt(RedpackTimesArr.Count - 1);
            RedpackTimesArr.Insert(0, 0);
        }
        
        RedpackMaxTimeofDuration = 60 * int.Parse(dropInfoArr[1]);
        OpenRedpackMaxCDTime = int.Parse(dropInfoArr[2]);
        CanGetRedpackMaxTimes = int.Parse(dropInfoArr[3]);
        RedpackGiftId = int.Parse(dropInfoArr[4]);
        // Integer division; with the example above, 1800 / 3 gives 600 s per packet.
        RedpackPerTimeofDuration = RedpackMaxTimeofDuration / CanGetRedpackMaxTimes;


        probabilityArr = Utils.getDropProbabilityStrArr(RedpackGiftId);

    }

    void onTiming(GameEventArgs e)
    {
		if (!Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.HOURLY_ACTIVITY))
			return;


        initData();

        RedpackCurTimeofDuration = 0;
        DateTime now = Proxy.timeProxy.getNowDateTime();
        int hour = now.Hour;
        int index = 0;
        // Before the first slot, index 0 gives a negative elapsed time, which closes the window
        // below.
        if (hour < RedpackTimesArr[0])
        {
            NextRedpackOpenTime = RedpackTimesArr[0];
            bOpenTimeNextDay = false;
            index = 0;
        }
        else if (hour >= RedpackTimesArr[RedpackTimesArr.Count - 1])
        {
            NextRedpackOpenTime = RedpackTimesArr[0];
            bOpenTimeNextDay = true;
            index = RedpackTimesArr.Count - 1;
        }
        else
        {
            for (int i = 0; i < RedpackTimesArr.Count - 1; i++)
            {
                if (hour >= RedpackTimesArr[i] && hour < RedpackTimesArr[i + 1])
                {
                    index = i;
                    NextRedpackOpenTime = RedpackTimesArr[i + 1];
                    bOpenTimeNextDay = false;
                    break;
                }
            }
        }
        // For example, with hours [10,14,20] at 14:05:30, index is 1 and elapsed is 330 s; with an
        // 1800 s window, 1470 s remain. Elapsed time of 0 or less, or beyond the window, gives 0.
        RedpackCurTimeofDuration = (hour - RedpackTimesArr[index]) * 3600 + now.Minute * 60 + now.Second;
        if (RedpackCurTimeofDuration <= 0 || RedpackCurTimeofDuration > RedpackMaxTimeofDuration)
        {
            RedpackCurTimeofDuration = 0;
        }
        else
        {
            RedpackCurTimeofDuration = RedpackMaxTimeofDuration - RedpackCurTimeofDuration;
        }

        // This only fires on a Timing event that lands exactly on hh:00:00 of the slot hour; the
        // popup opens only when the game is in START or RESUMED.
        if (hour == RedpackTimesArr[index] && now.Minute == 0 && now.Second == 0)
        {
            BHadPopRedpack = false;
            GetCurRedpackTimes = 0;

            if (SingtonMgr.gameManager.GameState == GameManager.GameStates.START || 
                SingtonMgr.gameManager.GameState == GameManager.GameStates.RESUMED)
            {
                show();
            }
        }

        // Cooldown drops by one per Timing event and stops at 0.
        if (OpenRedpackCurCDTime > 0)
            --OpenRedpackCurCDTime;

        if(view != null && view.gameObject.activeInHierarchy)
        {
            view.updateCountDownTxt();
            view.updateOpenRedpackBtn();
            view.updateRedpackStatus();
            view.updateNextGetTimeNotic();
        }
		if (Proxy.indexSceneProxy.view != null)
		{
			if (RedpackCurTimeofDuration > 0 && CanGetRedpackMaxTimes - GetCurRedpackTimes > 0)
			{
                Proxy.indexSceneProxy.view.redrawHourlyActivityRed(true);
			}
			else
			{
                Proxy.indexSceneProxy.view.redrawHourlyActivityRed(false);
			}
		}
    }

    void onHourlyActivityInfo(GameEventArgs e)
    {
        HourlyActivityInfoResponse rsp = (e.data as Message).response.hourlyActivityInfoResponse;


        this.GetCurRedpackTimes = rsp.awardTimes;

        if (bFirstEnter)
        {
            bFirstEnter = false;
            // onTiming does not read its argument, so null is passed; it does nothing if the
            // feature is closed.
            this.onTiming(null);

            if (BHadPopRedpack == false && CanGetRedpackMaxTimes - GetCurRedpackTimes > 0 && Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.HOURLY_ACTIVITY) == true && RedpackCurTimeofDuration > 0 && OpenRedpackCurCDTime <= 0)
            {
                PopViewManager.Instance.addPopViewFunc(() =>
                {
                    this.show();
                });
            }

            
            
        }
    }

    void onHourlyActivityAward(GameEventArgs e)
    {
        HourlyActivityAwardResponse rsp = (e.data as Message).response.hourlyActivityAwardResponse;

		GetCurRedpackTimes = rsp.awardTimes;



	    Model.userVo.update(rsp.commonUpdate);
	    Proxy.rewardTipProxy.updateReward(rsp.commonUpdate);
	    Proxy.rewardTipProxy.show();

        // Each award restarts the cooldown at its full length.
        OpenRedpackCurCDTime = OpenRedpackMaxCDTime;

        if(view != null && view.gameObject.activeInHierarchy)
        {
            view.BFirstUpdateTween = true;
            view.updateCountDownTxt();
            view.updateOpenRedpackBtn();
            view.updateRedpackStatus();
            view.updateNextGetTimeNotic();
        }
    }

}
