/*
 * Runs the screen for an hourly red-packet event and a lantern draw event, which has two panels:
 * one for opening red packets and one for hanging lanterns. show() calls init() once to find the
 * child widgets and wire the buttons, then picks one panel from SpringRedpackProxy state. The
 * red-packet panel shows while a window is running and grabs remain; otherwise the lantern panel
 * shows. All event state lives in the proxy: the update methods re-read its fields every time, and
 * the proxy calls them again on Timing events and server responses while this view is active.
 * showAdd animates the happiness gain from a draw, and the reward tip is deferred until that
 * animation ends.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class SpringRedpackLayer : UIBaseView 
{
    /// <summary>
    /// Guards init(), because show() runs on every open but the widget lookups and click wiring
    /// must happen only once.
    /// </summary>
    private bool isInit = false;

    #region 红包页
    GameObject OpenRedpackPanel;
    UIButton Btn_openRedpack;
    UISprite Img_cannotOpenStatus;
    UILabel Txt_countDown;
    /// <summary>
    /// When true, the next updateCountDownTxt call sets the cooldown mask fill at once instead of
    /// tweening it. That call clears the flag, and the proxy sets it back after each successful
    /// open.
    /// </summary>
    private bool bFirstUpdateTween = true;
    public bool BFirstUpdateTween
    {
        get { return bFirstUpdateTween; }
        set { bFirstUpdateTween = value; }
    }
    UISprite Img_bless;
    UILabel Txt_nextGetNotic;
    GameObject Txt_nextGetNoticBg;
    UILabel Txt_hadClose;
    public LimitActivityCommonNoticBarPanel SpringRedpackHornPanel;
    #endregion

    #region 大灯笼
    GameObject HanglanternPanel;
    UILabel Txt_happinessNum;
    UILabel Txt_happinessMaxNum;
    /// <summary>
    /// The five lantern sprites Img_lantern1..Img_lantern5 in order; updateHappiness fills them
    /// from index 0 upward.
    /// </summary>
    List<UISprite> Img_lanternArr;
    UILabel Txt_lanternNum;
    UnityEngine.GameObject Img_openRedpacPanelRed;
    #endregion

    #region 大灯笼+n
    /// <summary>
    /// Shows the "+n" gain entries after draws. A single draw is flagged when its gain is above
    /// addValueBase.
    /// </summary>
    private DataDynamic addGrid;
    private int addValueBase;
    #endregion

    void init()
    {
        if (isInit) return;
        isInit = true;

        #region 红包页
        OpenRedpackPanel = Utils.FindChild(transform, "OpenRedpackPanel").gameObject;
        GameObject Btn_closeRedpack = Utils.FindChild(transform, "Btn_closeRedpack").gameObject;
        // If the lantern panel is open underneath, this only closes the red-packet panel;
        // otherwise it closes the whole layer.
        UIEventListener.Get(Btn_closeRedpack).onClick = (GameObject go) =>
            {
                if (HanglanternPanel.activeInHierarchy)
                {
                    OpenRedpackPanel.SetActive(false);
                }
                else
                {
                    Proxy.springRedpackProxy.hide();
                    Destroy(gameObject);
                }
            };
        GameObject Btn_close = Utils.FindChild(transform, "Btn_close").gameObject;
        UIEventListener.Get(Btn_close).onClick = (GameObject go) =>
        {
            Proxy.springRedpackProxy.hide();
            Destroy(gameObject);
        };

        Btn_openRedpack = Utils.FindChildByType<UIButton>(transform, "Btn_openRedpack");
        UIEventListener.Get(Btn_openRedpack.gameObject).onClick = (GameObject go) =>
        {
            // Only sends the request. The grab count, the cooldown and the refresh all happen in
            // the proxy's onHourlyActivityAward when the response arrives.
            BaseRqst rqst = new BaseRqst(MSG.HourlyActivityAward);
            rqst.send();
        };

        Img_cannotOpenStatus = Utils.FindChildByType<UISprite>(transform, "Img_cannotOpenStatus");
        Txt_countDown = Utils.FindChildByType<UILabel>(transform, "Txt_countDown");
        Img_bless = Utils.FindChildByType<UISprite>(transform, "Img_bless");
        Txt_nextGetNoticBg = Utils.FindChild(transform, "Txt_nextGetNoticBg").gameObject;
        Txt_nextGetNotic = Utils.FindChildByType<UILabel>(Txt_nextGetNoticBg.transform, "Txt_nextGetNotic");
        Txt_hadClose = Utils.FindChildByType<UILabel>(transform, "Txt_hadClose");

        SpringRedpackHornPanel = Utils.FindChild(transform, "SpringRedpackHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
        #endregion

        #region 大灯笼了
        HanglanternPanel = Utils.FindChild(transform, "HanglanternPanel").gameObject;
        Txt_happinessNum = Utils.FindChildByType<UILabel>(transform, "Txt_happinessNum");
        Txt_happinessMaxNum = Utils.FindChildByType<UILabel>(transform, "Txt_happinessMaxNum");
        Img_lanternArr = new List<UISprite>();
        for (int i = 0; i < 5; ++i)
        {
            Img_lanternArr.Add(Utils.FindChildByType<UISprite>(transform, "Img_lantern" + (i + 1)));
        }
        Txt_lanternNum = Utils.FindChildByType<UILabel>(transform, "Txt_lanternNum");

        UIButton Btn_hanglantern1 = Utils.FindChildByType<UIButton>(transform, "Btn_hanglantern1");
        UIEventListener.Get(Btn_hanglantern1.gameObject).onClick = (GameObject go) =>
        {
            // Checks that the player owns at least one of item 104 before sending; if not, nothing
            // is sent. The ten-lantern button below checks for ten and passes true instead of
            // false.
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 104, 1, true))
            {
                return;
            }
            new EventDrawRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_44, false, 0, 0).send();
        };
        UIButton Btn_hanglantern10 = Utils.FindChildByType<UIButton>(transform, "Btn_hanglantern10");
        UIEventListener.Get(Btn_hanglantern10.gameObject).onClick = (GameObject go) =>
        {
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 104, 10, true))
            {
                return;
            }
            new EventDrawRqst(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_44, true, 0, 0).send();
        };
        UIButton Btn_probability = Utils.FindChildByType<UIButton>(HanglanternPanel.transform, "Btn_probability");
        UIEventListener.Get(Btn_probability.gameObject).onClick = (GameObject go) =>
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.springRedpackProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };
        UIButton Btn_openRedpackPanel = Utils.FindChildByType<UIButton>(transform, "Btn_openRedpackPanel");
        UIEventListener.Get(Btn_openRedpackPanel.gameObject).onClick = (GameObject go) =>
        {
            OpenRedpackPanel.SetActive(true);
        };
        // Red dot on the button that reopens the red-packet panel; updateOpenRedpackPanelRedStatus
        // shows it only while a packet can be opened.
        Img_openRedpacPanelRed = Utils.FindChild(Btn_openRedpackPanel.transform, "Img_openRedpacPanelRed").gameObject;
        UIButton Btn_addLantern = Utils.FindChildByType<UIButton>(transform, "Btn_addLantern");
        UIEventListener.Get(Btn_addLantern.gameObject).onClick = (GameObject go) =>
        {
            Proxy.exchangeTipProxy.show(104);
        };
        #endregion

        #region 红包礼包
        GameObject Btn_propility = Utils.FindChild(OpenRedpackPanel.transform, "Btn_propility").gameObject;
        UIEventListener.Get(Btn_propility).onClick = (GameObject go) =>
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.springRedpackProxy.probabilityArr2;
            Proxy.commonDesTipProxy.show();
        };
        #endregion

        #region 大灯笼+n
        addGrid = Utils.FindChildByType<DataDynamic>(transform, "addGrid");
        addGrid.init(typeof(LimitActivityCommonAddItem));
        // Takes the first ';'-separated entry of event type 22's SpecialChances and splits it on
        // ','. The second field becomes addValueBase, so an entry "x,30" gives 30. int.Parse
        // throws if that field is missing or not a number.
        string[] RatioAndPrice = BaseData.EventTypeBaseMap[22].SpecialChances.Split(';')[0].Split(',');
        addValueBase = int.Parse(RatioAndPrice[1]);
        #endregion
    }

    public override void show()
    {
        init();
        base.show();

        // Both panels are hidden first so that exactly one of them is visible after the branch
        // below.
        OpenRedpackPanel.SetActive(false);
        HanglanternPanel.SetActive(false);

        if (Proxy.springRedpackProxy.RedpackCurTimeofDuration > 0 && Proxy.springRedpackProxy.CanGetRedpackMaxTimes - Proxy.springRedpackProxy.GetCurRedpackTimes > 0)
        {
            // Marks the panel as already popped for this window, so the proxy's
            // onHourlyActivityInfo does not queue another automatic popup.
            Proxy.springRedpackProxy.BHadPopRedpack = true;
            updateCountDownTxt();
            updateOpenRedpackBtn();
            updateRedpackStatus();
            updateNextGetTimeNotic();
            OpenRedpackPanel.SetActive(true);
        }
        else
        {
            updateHappiness();
            updateLanternNum();
            // The notice bar is started only on the lantern branch; the proxy forwards notice logs
            // only while this bar is active.
            SpringRedpackHornPanel.show(FEATURE_TIME_KEY.CHINESE_NEW_YEAR_44);
            HanglanternPanel.SetActive(true);
        }
    }

    public void updateCountDownTxt()
    {
        // Label and mask are hidden by default and shown only while a cooldown is running inside
        // an active window that still has grabs left.
        Txt_countDown.gameObject.SetActive(false);
        Img_cannotOpenStatus.gameObject.SetActive(false);
        if (Proxy.springRedpackProxy.RedpackCurTimeofDuration > 0 && Proxy.springRedpackProxy.OpenRedpackCurCDTime > 0 && 
            Proxy.springRedpackProxy.CanGetRedpackMaxTimes - Proxy.springRedpackProxy.GetCurRedpackTimes > 0)
        {
            Txt_countDown.gameObject.SetActive(true);
            Txt_countDown.text = Proxy.springRedpackProxy.OpenRedpackCurCDTime + "秒";

            Img_cannotOpenStatus.gameObject.SetActive(true);
            TweenFill img_cannotOpenStatus_TweenFill = Img_cannotOpenStatus.GetComponent<TweenFill>();
            // The mask fill is the share of cooldown left: 7 of 10 seconds gives 0.7. On the first
            // call it is set directly. Later calls tween from the current fill to the new ratio,
            // so each countdown step animates the mask shrinking.
            if (bFirstUpdateTween)
            {
                img_cannotOpenStatus_TweenFill.enabled = false;
                Img_cannotOpenStatus.fillAmount = (1.0f * Proxy.springRedpackProxy.OpenRedpackCurCDTime) / Proxy.springRedpackProxy.OpenRedpackMaxCDTime;
            }
            else
            {
                img_cannotOpenStatus_TweenFill.enabled = true;
                img_cannotOpenStatus_TweenFill.tweenFactor = 0;
                img_cannotOpenStatus_TweenFill.from = Img_cannotOpenStatus.fillAmount;
                img_cannotOpenStatus_TweenFill.to = (1.0f * Proxy.springRedpackProxy.OpenRedpackCurCDTime) / Proxy.springRedpackProxy.OpenRedpackMaxCDTime;
                img_cannotOpenStatus_TweenFill.PlayForward();
            }
        }
        // Cleared on every call, whichever branch ran, so only one call after a reset skips the
        // tween.
        bFirstUpdateTween = false;
    }

    public void updateOpenRedpackBtn()
    {
        // The button starts disabled and masked, and is enabled only when the window runs, the
        // cooldown is zero and grabs remain.
        Btn_openRedpack.isEnabled = false;
        Img_cannotOpenStatus.gameObject.SetActive(true);
        if (Proxy.springRedpackProxy.RedpackCurTimeofDuration > 0 && Proxy.springRedpackProxy.OpenRedpackCurCDTime <= 0 && 
            Proxy.springRedpackProxy.CanGetRedpackMaxTimes - Proxy.springRedpackProxy.GetCurRedpackTimes > 0)
        {
            Btn_openRedpack.isEnabled = true;
            Img_cannotOpenStatus.gameObject.SetActive(false);
        }
        // Once every grab is used, the mask is forced full regardless of the cooldown state.
        if (Proxy.springRedpackProxy.CanGetRedpackMaxTimes - Proxy.springRedpackProxy.GetCurRedpackTimes <= 0)
        {
            Img_cannotOpenStatus.fillAmount = 1.0f; //修复当抢光红包后退出再进入时，Img_cannotOpenStatus的遮罩效果显示不正确
        }
    }

    public void updateOpenRedpackPanelRedStatus()
    {
        Img_openRedpacPanelRed.gameObject.SetActive(false);
        if (Proxy.springRedpackProxy.RedpackCurTimeofDuration > 0 && Proxy.springRedpackProxy.OpenRedpackCurCDTime <= 0 &&
            Proxy.springRedpackProxy.CanGetRedpackMaxTimes - Proxy.springRedpackProxy.GetCurRedpackTimes > 0)
        {
            Img_openRedpacPanelRed.gameObject.SetActive(true);
        }
    }

    public void updateRedpackStatus()
    {
        Img_bless.gameObject.SetActive(false);
        if (Proxy.springRedpackProxy.RedpackCurTimeofDuration > 0 && Proxy.springRedpackProxy.CanGetRedpackMaxTimes - Proxy.springRedpackProxy.GetCurRedpackTimes > 0)
        {
            // Picks the blessing sprite from how many per-grab slots of the window have passed,
            // plus one, plus grabs already taken. With a 3600 s window, 900 s per slot and 2000 s
            // remaining: 1600/900 = 1, +1 = 2, and with one grab taken the result is 3, giving
            // Img_bless3_SpringRedpack. Any result outside 1..4 is clamped to 4.
            int curRedpackTimesforStatus = (Proxy.springRedpackProxy.RedpackMaxTimeofDuration - Proxy.springRedpackProxy.RedpackCurTimeofDuration) / Proxy.springRedpackProxy.RedpackPerTimeofDuration;
            curRedpackTimesforStatus++;
            curRedpackTimesforStatus += Proxy.springRedpackProxy.GetCurRedpackTimes;
            if (curRedpackTimesforStatus < 1 || curRedpackTimesforStatus > 4)
            {
                curRedpackTimesforStatus = 4;
            }
            Img_bless.gameObject.SetActive(true);
            Img_bless.spriteName = string.Format("Img_bless{0}_SpringRedpack", curRedpackTimesforStatus);
        }
    }

    public void updateNextGetTimeNotic()
    {
        Txt_nextGetNoticBg.SetActive(false);
        Txt_hadClose.gameObject.SetActive(false);
        // Runs only when no window is running or no grabs remain, to tell the player when the next
        // window opens or that the event has closed.
        if (Proxy.springRedpackProxy.RedpackCurTimeofDuration <= 0 || Proxy.springRedpackProxy.CanGetRedpackMaxTimes - Proxy.springRedpackProxy.GetCurRedpackTimes <= 0)
        {
            CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.HOURLY_ACTIVITY);
            if (commonFeatureTime != null)
            {
                DateTime nowTime = Proxy.timeProxy.getNowDateTime();
                int dayBase = nowTime.Day;
                // Moves the target day forward one day when the proxy marks the next start as
                // next-day, except during hour 0.
                if (Proxy.springRedpackProxy.bOpenTimeNextDay && nowTime.Hour != 0)
                {
                    dayBase++;  //针对情况2:当前时间经过最后一个红包开始时间后
                }
                // The hour is NextRedpackOpenTime, with 24 mapped to 0 because DateTime only
                // accepts hours 0..23.
                DateTime nextRedpackOpenTimeConverted = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day, 
                    Proxy.springRedpackProxy.NextRedpackOpenTime == 24 ? 0 : Proxy.springRedpackProxy.NextRedpackOpenTime, 0, 0).AddDays(dayBase - nowTime.Day);
                long nextRedpackOpenTimeConvertedTimeStamp = Proxy.timeProxy.getTimestamp(nextRedpackOpenTimeConverted);
                // When 24 is not already handled as next-day, it means the coming midnight. At
                // 23:30, today's 00:00 plus 86400 seconds gives tonight's 24:00.
                if (!Proxy.springRedpackProxy.bOpenTimeNextDay && Proxy.springRedpackProxy.NextRedpackOpenTime == 24)
                {
                    nextRedpackOpenTimeConvertedTimeStamp += 24 * 60 * 60; //针对情况3：当前时间属于最后一个红包开始时间的前一小时，下一个红包开始时间为24:00
                }
                // A next start beyond the feature's end time means no more windows, so the closed
                // text is shown instead of the time.
                if (nextRedpackOpenTimeConvertedTimeStamp > commonFeatureTime.endTime)
                {
                    Txt_hadClose.gameObject.SetActive(true);
                }
                else
                {
                    Txt_nextGetNoticBg.SetActive(true);
                    // Shows the raw start hour, so a start of 24 reads "24:00".
                    Txt_nextGetNotic.text = string.Format("{0}:00", Proxy.springRedpackProxy.NextRedpackOpenTime);
                }
            }
            // Freezes the mask at full, so a running fill tween cannot leave it partly open after
            // the grabs are gone.
            TweenFill img_cannotOpenStatus_TweenFill = Img_cannotOpenStatus.GetComponent<TweenFill>();
            img_cannotOpenStatus_TweenFill.enabled = false;
            Img_cannotOpenStatus.fillAmount = 1; //修复当抢光红包后退出再进入时，Img_cannotOpenStatus的遮罩效果显示不正确
        }
    }

    public void updateHappiness()
    {
        // The text is set directly and the number tween is disabled, so the label shows the final
        // value without animating.
        Txt_happinessNum.text = Proxy.springRedpackProxy.SpecalValue.ToString();
        TweenNumber Txt_happinessNum_TweenNumber = Txt_happinessNum.GetComponent<TweenNumber>();
        Txt_happinessNum_TweenNumber.enabled = false;

        Txt_happinessMaxNum.text = "/" + Proxy.springRedpackProxy.TotalValue;
        // Each lantern is worth a fifth of TotalValue. Full lanterns are SpecalValue divided by
        // that share, and the next lantern gets the remainder as a fraction. With TotalValue 500
        // and SpecalValue 230, the share is 100: two lanterns are full, the third is 0.3 and the
        // rest are 0.
        int eachnum = Proxy.springRedpackProxy.TotalValue / 5;
        int lanterncount = Proxy.springRedpackProxy.SpecalValue / eachnum;
        int remainder = Proxy.springRedpackProxy.SpecalValue % eachnum; 
        for (int i = 0; i < Img_lanternArr.Count; ++i)
        {
            Img_lanternArr[i].fillAmount = 0;

            if (lanterncount > i)
            {
                Img_lanternArr[i].fillAmount = 1;
            }
            else if (lanterncount == i)
            {
                Img_lanternArr[i].fillAmount = remainder * 1.0f / eachnum;
            }
            else
            {
                Img_lanternArr[i].fillAmount = 0;
            }
        }
    }

    public void updateLanternNum()
    {
        Txt_lanternNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 104).ToString();
    }

    public void showAdd(int addValue, bool bMult)
    {
        // Zero or negative gains add no entry and start no animation.
        if (addValue <= 0)
        {
            return;
        }

        // Multi-draw gains are never flagged; a single-draw gain is flagged when it exceeds
        // addValueBase.
        addGrid.addData(bMult ? new LimitActivityCommonAddItemVo(addValue, false) :  new LimitActivityCommonAddItemVo(addValue, addValue > addValueBase));

        TweenNumber Txt_happinessNum_TweenNumber = Txt_happinessNum.GetComponent<TweenNumber>();
        Txt_happinessNum_TweenNumber.enabled = true;
        Txt_happinessNum_TweenNumber.isTween = true;
        // Counts from the value before the draw (current minus gain) up to the current value. The
        // reward tip and lantern refresh wait for onFinish.
        Txt_happinessNum_TweenNumber.setValue(Proxy.springRedpackProxy.SpecalValue - addValue);
        Txt_happinessNum_TweenNumber.setEndValue(Proxy.springRedpackProxy.SpecalValue);
        Txt_happinessNum_TweenNumber.onFinish = onTweenNumberFinish;
    }

    private void onTweenNumberFinish()
    {
        // isMulite holds the mode of the latest draw, which picks the tip proxy that received that
        // draw's rewards in onEventDraw.
        if (Proxy.springRedpackProxy.isMulite)
        {
            Proxy.slowRewardTipProxy.show();
        }
        else
        {
            Proxy.rewardTipProxy.show();
        }
        // Lantern fills change only after the count animation, and this call also disables the
        // number tween again.
        updateHappiness();
    }
}
