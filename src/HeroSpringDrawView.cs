/*
 * Spring draw screen showing the current prize model and name, recent draw logs, luck value,
 * activity dates and a refresh countdown. All of its data comes from Proxy.heroSpringDrawProxy,
 * and redraw repaints every part from it. The countdown coroutine sends SpringDrawInfo either when
 * the refresh time passes or after four ticks. The info reply then calls redraw, which restarts
 * the countdown, so while the screen stays open the data is re-polled roughly every four seconds.
 * Hiding destroys the whole object.
 */
using protocol;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class HeroSpringDrawView : ModuleBaseView {
    public GameObject btnBack;
    public GameObject btnDraw;
    //model
    public HeroModelItem heroModelItem;
    //grid item
    public DataGroup springLuckBagGroup;
    public UIScrollView luckBagScrollView;
    public UILabel nameTitle;
    public UILabel timeTitle;
    public UILabel probabilityTitle;
    public UILabel timeLabel;
    /// <summary>
    /// Remaining time until refresh, recomputed on each coroutine tick and formatted by
    /// redrawCountdown.
    /// </summary>
    private TimeSpan nowTime;
    /// <summary>
    /// Skin of the model currently shown; redrawHero compares against it to avoid reloading the
    /// same model, and show resets it to 0 to force one load.
    /// </summary>
    private int skinId = 0;

    private bool isInit = false;

    #region list
    public List<SpringLuckBagNameItemVo> springLuckBagNameList = new List<SpringLuckBagNameItemVo>();
    #endregion

    private void init()
    {
        if (isInit)
            return;
        isInit = true;
        // heroModelItem is attached as a component, unlike the other fields, which are bound by
        // name.
        Utils.addUIItemComponent(this, new string[] { "heroModelItem" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "btnBack", "btnDraw", "nameTitle", "luckBagScrollView", "timeTitle", "probabilityTitle" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "springLuckBagGroup" }, "luckBagScrollView");
        // The time label is found under a child named bgGrid.
        Utils.setUiItemWithSameName(this, new string[] { "timeLabel" }, "bgGrid");
        springLuckBagGroup.init(springLuckBagNameList, typeof(SpringLuckBagNameItem));

        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(btnDraw).onClick = onClickDraw;
    }

    private void onClickDraw(GameObject go)
    {
        // Drawing costs 30 diamonds; when userProxy reports too few, no request is sent.
        if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, 0, 30, true))
        {
            return;
        }
        new BaseRqst(MSG.SpringDraw).send();
    }

    private void onClickBack(GameObject go)
    {
        Proxy.heroSpringDrawProxy.hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        base.show();
        Proxy.userMoneyProxy.show();
        // Clearing skinId makes the next redrawHero reload the model even if the prize is
        // unchanged.
        skinId = 0;
        redraw();
    }

    public void redraw()
    {
        redrawHero();
        redrawHeroName();
        redrawSpringLuckBagScroll();
        startCountdown();
        redrawProbability();
        redrawTheTimeGrid();
    }

    private void redrawProbability()
    {
        // The luck value is 50 plus probability times 10000; for example, a probability of 0.0025
        // shows 75.
        probabilityTitle.text = string.Format("当前幸运值： {0}", (50 + Proxy.heroSpringDrawProxy.probability*10000));
    }

    //名将重置倒计时
    private void startCountdown()
    {
        // Stopping every coroutine first means repeated redraws never leave two countdowns
        // ticking, which would double the info requests.
        StopAllCoroutines();
        // The first draw uses the last computed nowTime, which is zero before any tick, until the
        // coroutine updates it one second later.
        redrawCountdown();
        StartCoroutine(delayCountdownHeroSpringDraw());
    }

    private IEnumerator delayCountdownHeroSpringDraw()
    {
        var wait = new WaitForSeconds(1);
        int times = 0;
        while (true)
        {
            yield return wait;
            // times reaches 4 on the fourth tick, so the times > 3 branch sends an info request
            // about every four seconds even when the refresh time has not passed.
            times++;
            nowTime = Proxy.timeProxy.getTimeSpan(Proxy.heroSpringDrawProxy.time);
            redrawCountdown();
            // Once the refresh time has passed, the loop requests new info and stops, and the
            // reply's redraw starts a fresh countdown.
            if (nowTime <= TimeSpan.Zero)
            {
                Debug.Log("是否执行");
                new BaseRqst(MSG.SpringDrawInfo).send();
                StopAllCoroutines();
                break;
            }
            if (times > 3)
            {
                new BaseRqst(MSG.SpringDrawInfo).send();
                times = 0;
                StopAllCoroutines();
                break;
            }
        }

    }


    private void redrawCountdown()
    {
        // Hours, minutes and seconds are printed without zero padding, so 1:5:9 stands for one
        // hour, five minutes and nine seconds.
        timeTitle.text = string.Format("展品更新：{0}:{1}:{2}", nowTime.Hours, nowTime.Minutes, nowTime.Seconds);
    }

    private void redrawSpringLuckBagScroll()
    {
        springLuckBagNameList.Clear();
        Debug.Log(Proxy.heroSpringDrawProxy.commonGrabRedPacketLogList.Count+"这个时候的个数");
        for (int i = 0; i < Proxy.heroSpringDrawProxy.commonGrabRedPacketLogList.Count; i++)
        {
            springLuckBagNameList.Add(new SpringLuckBagNameItemVo(Proxy.heroSpringDrawProxy.commonGrabRedPacketLogList[i]));

        }
        springLuckBagGroup.flushData();
        luckBagScrollView.ResetPosition();
    }
    private void redrawHeroName()
    {
        nameTitle.text = string.Format("当前奖品：{0}", Proxy.userProxy.getItemName(Proxy.heroSpringDrawProxy.item));
    }

    private void redrawTheTimeGrid()
    {
        // Activity begin and end times are converted to dates, and only month and day are shown.
        CommonFeatureTime time = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.SPRING_DRAW);
        DateTime startDateTime = Proxy.timeProxy.getDateTime(time.beginTime);
        DateTime endDateTime = Proxy.timeProxy.getDateTime(time.endTime);
        timeLabel.text = string.Format("1.活动时间：{0}月{1}日至{2}月{3}日", startDateTime.Month, startDateTime.Day, endDateTime.Month, endDateTime.Day);
    }

    private void redrawHero()
    {
        // For a hero prize, the hero id is mapped to its base skin; a skin prize uses its id
        // directly. Any other item type leaves skinId unchanged and re-shows that model.
        if (Proxy.heroSpringDrawProxy.item.ItemType == ITEM_TYPE.HERO)
        {
            if (skinId == Model.userVo.getBaseSkinId(Proxy.heroSpringDrawProxy.item.ItemId))
            {
                return;
            }
            skinId = Model.userVo.getBaseSkinId(Proxy.heroSpringDrawProxy.item.ItemId);

        }
        else if (Proxy.heroSpringDrawProxy.item.ItemType == ITEM_TYPE.SKIN)
        {
            if (skinId == Proxy.heroSpringDrawProxy.item.ItemId)

            {
                return;
            }
            skinId = Proxy.heroSpringDrawProxy.item.ItemId;
        }

        heroModelItem.show(new HeroModelItemVo(skinId));

    }

    /// <summary>
    /// The money bar and model are hidden before the object is destroyed, and the next show builds
    /// a new view.
    /// </summary>
    public override void hide()
    {
        Proxy.userMoneyProxy.hide();
        if (heroModelItem != null)
        {
            heroModelItem.hide();
        }
        Destroy(gameObject);
    }


}
