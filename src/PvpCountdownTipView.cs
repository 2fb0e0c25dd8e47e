/*
 * Popup that counts down to a competition final. It lists the finalists, shows a minute:second
 * clock, and in the last 30 seconds reveals a dark backdrop with a big seconds counter and
 * go/cancel buttons. redraw starts timeEndCountdown, which ticks each second until the start time
 * passes and then hides via the proxy. With 30 seconds or less left, redraw also starts
 * timeCountdown, which runs 30 ticks and then calls hideCancel. hideCancel hides via the proxy and
 * destroys the object.
 */
using System.Collections;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class PvpCountdownTipView : UIBaseView
{
    public UILabel timeTitle;
    public UILabel matchRoundTitle;
    public UILabel timeBigTitle;
    public GameObject btnCancel;
    public GameObject btnGo;
    public GameObject hideObject;
    public DataGroup userGroup;
    public GameObject bgBlack;

    public List<BaseUserItemVo> userList = new List<BaseUserItemVo>();

    /// <summary>
    /// Number of one-second ticks timeCountdown runs; it is reset to 30 on every redraw.
    /// </summary>
    int countdown = 30;
    /// <summary>
    /// Set by cancel so timeEndCountdown no longer re-shows the last-30-second overlay; cleared on
    /// each show.
    /// </summary>
    public bool clickHide = false;
    bool isInit = false;
    public void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "userGroup", "timeTitle", "hideObject", "bgBlack" }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[] { "btnCancel", "btnGo", "matchRoundTitle", "timeBigTitle" }, "hideObject");

        userGroup.init(userList, typeof(BaseUserItem));
        UIEventListener.Get(btnCancel).onClick = onClickCancel;
        UIEventListener.Get(btnGo).onClick = onClickGo;
    }
    /// <summary>
    /// Battle info is always requested. The go-to-final request is sent only if the start time has
    /// not passed, and then the popup closes.
    /// </summary>
    private void onClickGo(GameObject go)
    {
        new BaseRqst(MSG.CompetitionBattleInfo).send();
        var timeSpan = Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix);
        if (timeSpan.TotalSeconds > 0)
        {
            new GotoCompetitionFinalRqst(Constant.Version).send();
        }
        hideCancel();
    }
    private void onClickCancel(GameObject go)
    {
        clickHide = true;
        hideCancel();
    }

    public override void show()
    {
        base.show();
        gameObject.SetActive(true);

        clickHide = false;
        redraw();

    }
    void redraw()
    {
        redrawTheRoundTitle();
        redrawUser();
        countdown = 30;
        StopCoroutine(timeEndCountdown());
        StartCoroutine(timeEndCountdown());
        // With more than 30 seconds left, only the small clock is visible and timeEndCountdown
        // reveals the overlay later. Otherwise the overlay and the 30-tick countdown start at
        // once.
        if (Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix).TotalSeconds > 30)
        {
            bgBlack.SetActive(false);
            hideObject.SetActive(false);
            StopCoroutine(timeCountdown());
        }
        else
        {
            StopCoroutine(timeCountdown());
            StartCoroutine(timeCountdown());
            
            bgBlack.SetActive(true);
            hideObject.SetActive(true);
        }

    }
    void redrawUser()
    {
        // Each finalist yields one entry, and a player who is not ready gets a placeholder vo, so
        // slots keep their order.
        userList.Clear();
        for (int i = 0; i < Proxy.pvpCountdownTipProxy.infoResponse.finalUserInfoList.Count; i++)
        {
            if (Proxy.pvpCountdownTipProxy.infoResponse.finalUserInfoList[i].ready)
            {
                userList.Add(new BaseUserItemVo(Proxy.pvpCountdownTipProxy.infoResponse.finalUserInfoList[i]));
            }
            else
            {
                userList.Add(new BaseUserItemVo(string.Empty,-1, 0, 0));
            }
        }
        userGroup.flushData();
    }


    /// <summary>
    /// Redraws before each wait, so 30 ticks take about 30 seconds. It then closes whether or not
    /// the start time has been reached.
    /// </summary>
    IEnumerator timeCountdown()
    {
        var time = new WaitForSeconds(1);
        while (countdown > 0)
        {
            redrawTheTime();
            yield return time;
            countdown--;
        }
        hideCancel();

    }
    IEnumerator timeEndCountdown()
    {
        var time = new WaitForSeconds(1);
        // Each tick re-reads the remaining time. Once it is 30 seconds or less and cancel was not
        // pressed, the overlay is re-shown on every tick.
        while (Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix).TotalSeconds>0)
        {
            if (Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix).TotalSeconds <= 30 && !clickHide)
            {
                bgBlack.SetActive(true);
                hideObject.SetActive(true);
                redrawTheTime();
            }
            redrawTheEndTime();
            yield return time;
          
        }
        Proxy.pvpCountdownTipProxy.hide();
    }
    void redrawTheTime()
    {
        var timeSpan = Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix);
        // Only the Seconds component is shown, so 75 seconds left would read 15. At 30 seconds or
        // less, it equals the total.
        timeBigTitle.text = string.Format("{0}", timeSpan.Seconds);
    }
    void redrawTheEndTime()
    {
        var timeSpan = Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix);
        // Shows the Minutes and Seconds components, so 125 seconds reads 02:05 and hours are not
        // displayed.
        timeTitle.text = string.Format("{0:00}:{1:00}", timeSpan.Minutes, timeSpan.Seconds);
    }
    void redrawTheRoundTitle()
    {
        // The round divides 8 for the stage label: round 1 gives 1/8, round 2 gives 1/4, and round
        // 4 gives 1/2.
        matchRoundTitle.text = string.Format("1/{0}比赛", 8 / Proxy.pvpCountdownTipProxy.infoResponse.round);
    }

    /// <summary>
    /// Destroying the GameObject also stops every coroutine running on this view.
    /// </summary>
    public void hideCancel()
    {
        Proxy.pvpCountdownTipProxy.hide();
        Destroy(gameObject);
    }

    void Awake()
    {
        init();
    }
}
