/*
 * Builds the hourly red-packet popup from state held in OpenRedpackProxy. init runs once: it finds
 * child widgets, wires the close, open and probability buttons, and shows the first special drop
 * of the gift. Each of the four update methods derives its widgets only from proxy fields. show
 * calls all four, and the proxy calls them again on every Timing event and after each award. An
 * open click sends HourlyActivityAward, and the proxy handles the response.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class OpenRedpackLayer : UIBaseView {

    private bool isInit = false;

    private UIButton Btn_openRedpack;
    private UISprite Img_cannotOpenStatus;
    private UILabel Txt_countDown;
    private UISprite Img_bless;
    private UILabel Txt_nextGetNotic;
    private GameObject Txt_nextGetNoticBg;
    private UILabel Txt_hadClose;
    /// <summary>
    /// When true, the next countdown update sets the cover fill directly instead of tweening.
    /// updateCountDownTxt always clears it afterwards, and the proxy sets it again after an award
    /// so the refilled cover jumps to full.
    /// </summary>
    private bool bFirstUpdateTween = true;

    public bool BFirstUpdateTween
    {
        get { return bFirstUpdateTween; }
        set { bFirstUpdateTween = value; }
    }

    void init()
    {
        if (isInit == true)
            return;

        isInit = true;

        GameObject Btn_closeRedpack = Utils.FindChild(transform, "Btn_closeRedpack").gameObject;
        // Closing both hides through the proxy and destroys this object.
        UIEventListener.Get(Btn_closeRedpack).onClick = (go) => { Proxy.openRedpackProxy.hide(); Destroy(gameObject); return; };

        Btn_openRedpack = Utils.FindChildByType<UIButton>(transform, "Btn_openRedpack");
        UIEventListener.Get(Btn_openRedpack.gameObject).onClick = (go) => { new BaseRqst(MSG.HourlyActivityAward).send(); return; };

        Img_cannotOpenStatus = Utils.FindChildByType<UISprite>(transform, "Img_cannotOpenStatus");

        Txt_countDown = Utils.FindChildByType<UILabel>(transform, "Txt_countDown");

        Img_bless = Utils.FindChildByType<UISprite>(transform, "Img_bless");

        Txt_nextGetNoticBg = Utils.FindChild(transform, "Txt_nextGetNoticBg").gameObject;
        Txt_nextGetNotic = Utils.FindChildByType<UILabel>(Txt_nextGetNoticBg.transform, "Txt_nextGetNotic");

        Txt_hadClose = Utils.FindChildByType<UILabel>(transform, "Txt_hadClose");

        GameObject Btn_propility = Utils.FindChild(transform, "Btn_propility").gameObject;
        UIEventListener.Get(Btn_propility).onClick = (go) =>
            {
                Proxy.commonDesTipProxy.TitleStr = "概率公示";
                Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.openRedpackProxy.probabilityArr;
                Proxy.commonDesTipProxy.show();
                return;
            };

        RewardItem rewardItem = Utils.FindChild(transform, "rewardItem").gameObject.AddComponent<RewardItem>();
        UILabel labRewardName = Utils.FindChildByType<UILabel>(transform, "Txt_rewardName");
        List<DropBaseVo> dropArr = LimitActivityUtils.getDropBaseVos(Proxy.openRedpackProxy.RedpackGiftId);
        // Only the first drop entry with IsSpecial == 1 is shown, and its name is appended to the
        // label's existing text.
        for (int i = 0; i < dropArr.Count; i++)
        {
            if (dropArr[i].IsSpecial == 1)
            {
                rewardItem.updateData(new RewardItemVo(dropArr[i].ItemType, dropArr[i].ItemId, dropArr[i].ItemNumMin));
                labRewardName.text += Proxy.userProxy.getItemName((protocol.ITEM_TYPE)dropArr[i].ItemType, dropArr[i].ItemId);
                break;
            }
        }
    }

    public override void show()
    {
        init();
        base.show();
        Proxy.openRedpackProxy.BHadPopRedpack = true;

        updateCountDownTxt();
        updateOpenRedpackBtn();
        updateRedpackStatus();
        updateNextGetTimeNotic();
        
    }

    public void updateCountDownTxt()
    {
        Txt_countDown.gameObject.SetActive(false);
        Img_cannotOpenStatus.gameObject.SetActive(false);
        // The countdown shows only while a window is open, the cooldown is running and packets
        // remain.
        if (Proxy.openRedpackProxy.RedpackCurTimeofDuration > 0 && Proxy.openRedpackProxy.OpenRedpackCurCDTime > 0 && Proxy.openRedpackProxy.CanGetRedpackMaxTimes - Proxy.openRedpackProxy.GetCurRedpackTimes > 0)
        {
            Txt_countDown.gameObject.SetActive(true);

            this.Txt_countDown.text = Proxy.openRedpackProxy.OpenRedpackCurCDTime + "秒";

            Img_cannotOpenStatus.gameObject.SetActive(true);
            TweenFill tweenFill = Img_cannotOpenStatus.GetComponent<TweenFill>();
			if (bFirstUpdateTween)
			{
				tweenFill.enabled = false;
				// For example, 30 s left of a 60 s cooldown gives fill 0.5; the 1.0f factor forces
				// float division, since integer division would give 0.
				Img_cannotOpenStatus.fillAmount = 1.0f * Proxy.openRedpackProxy.OpenRedpackCurCDTime / Proxy.openRedpackProxy.OpenRedpackMaxCDTime;
			}
			else
			{
				tweenFill.enabled = true;
				// Restarts the tween from the cover's current fill toward the new fraction, so the
				// cover shrinks smoothly between ticks.
				tweenFill.tweenFactor = 0f;
				tweenFill.from = Img_cannotOpenStatus.fillAmount;
				tweenFill.to = 1.0f * Proxy.openRedpackProxy.OpenRedpackCurCDTime / Proxy.openRedpackProxy.OpenRedpackMaxCDTime;
				tweenFill.PlayForward();

			}
        }
        bFirstUpdateTween = false;
        
        
    }

    public void updateOpenRedpackBtn()
    {
        // The button starts disabled with the cover shown; it is enabled only when the window is
        // open, the cooldown is over and packets remain.
        this.Btn_openRedpack.isEnabled = false;
        Img_cannotOpenStatus.gameObject.SetActive(true);
        if (Proxy.openRedpackProxy.RedpackCurTimeofDuration > 0 && Proxy.openRedpackProxy.OpenRedpackCurCDTime <= 0 && Proxy.openRedpackProxy.CanGetRedpackMaxTimes - Proxy.openRedpackProxy.GetCurRedpackTimes > 0)
        {
            this.Btn_openRedpack.isEnabled = true;
            Img_cannotOpenStatus.gameObject.SetActive(false);
        }
        // With no packets left, the cover is forced full.
        if (Proxy.openRedpackProxy.CanGetRedpackMaxTimes - Proxy.openRedpackProxy.GetCurRedpackTimes <= 0)
        {
            Img_cannotOpenStatus.fillAmount = 1.0f;
        }
    }

    public void updateRedpackStatus()
    {
        Img_bless.gameObject.SetActive(false);
        if (Proxy.openRedpackProxy.RedpackCurTimeofDuration > 0 && Proxy.openRedpackProxy.CanGetRedpackMaxTimes - Proxy.openRedpackProxy.GetCurRedpackTimes > 0)
        {
            // The sprite index is window seconds elapsed divided by seconds per packet, plus 1,
            // plus packets already taken, and any value outside 1..4 becomes 4. For example, a
            // 3600 s window with 900 s per packet, 2400 s left and 1 taken gives 1200 / 900 = 1,
            // then 1 + 1 + 1 = 3, so the sprite is "Img_bless3".
            int index = (Proxy.openRedpackProxy.RedpackMaxTimeofDuration - Proxy.openRedpackProxy.RedpackCurTimeofDuration) / Proxy.openRedpackProxy.RedpackPerTimeofDuration;
            index++;
            index += Proxy.openRedpackProxy.GetCurRedpackTimes;
            if (index < 1 || index > 4)
            {
                index = 4;
            }
            Img_bless.gameObject.SetActive(true);
            Img_bless.spriteName = string.Format("Img_bless{0}", index);
        }
    }

    public void updateNextGetTimeNotic()
    {
        Txt_nextGetNoticBg.SetActive(false);
        Txt_hadClose.gameObject.SetActive(false);
        // The next-time or closed notice shows only when the window is over or no packets remain.
        if (Proxy.openRedpackProxy.RedpackCurTimeofDuration <= 0 || Proxy.openRedpackProxy.CanGetRedpackMaxTimes - Proxy.openRedpackProxy.GetCurRedpackTimes <= 0)
        {
            CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.HOURLY_ACTIVITY);
            if (commonFeatureTime != null)
            {
                DateTime now = Proxy.timeProxy.getNowDateTime();
                // When the next slot is tomorrow, a day is added unless it is already hour 0.
                if (Proxy.openRedpackProxy.bOpenTimeNextDay && now.Hour != 0)
                    now = now.AddDays(1);
                
                int day = now.Day;
                
                // DateTime accepts only hours 0..23, so 24 is built as 00:00 of the date; when the
                // slot is today, the timestamp is then moved on 24 hours to the following
                // midnight.
                DateTime dateTimetmp = new DateTime(now.Year, now.Month, day, Proxy.openRedpackProxy.NextRedpackOpenTime == 24 ? 0 : Proxy.openRedpackProxy.NextRedpackOpenTime, 0, 0);
                long timestamp = Proxy.timeProxy.getTimestamp(dateTimetmp);
				if (Proxy.openRedpackProxy.bOpenTimeNextDay == false && Proxy.openRedpackProxy.NextRedpackOpenTime == 24)
					timestamp += 24 * 3600;
                // A next slot after the feature's end shows the closed label; otherwise the slot
                // hour is shown as "H:00", with 0 written as 24.
                if (timestamp > commonFeatureTime.endTime)
                {
                    Txt_hadClose.gameObject.SetActive(true);
                }
                else
                {
                    Txt_nextGetNoticBg.SetActive(true);
                    Txt_nextGetNotic.text = string.Format("{0}:00", Proxy.openRedpackProxy.NextRedpackOpenTime == 0 ? 24 : Proxy.openRedpackProxy.NextRedpackOpenTime);
                }
            }
            // Outside an open window the cover is held full with its tween stopped.
            TweenFill tweenFill = Img_cannotOpenStatus.GetComponent<TweenFill>();
            tweenFill.enabled = false;
            Img_cannotOpenStatus.fillAmount = 1.0f;
        }
                
    }
}
