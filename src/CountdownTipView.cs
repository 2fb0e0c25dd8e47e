/*
 * Match-waiting tip: show resets a seconds counter and starts a coroutine that ticks it once per
 * second and redraws the elapsed label as minutes:seconds. At set ticks the coroutine swaps the
 * tip text and toggles the typewriter effect. At 300 seconds it sends a cancel-match request
 * itself. The cancel button stays hidden until the proxy's showCancel turns it on.
 */
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CountdownTipView : UIBaseView
{
    public UILabel labCountdown;
    public UILabel timeTip;
    public GameObject btnCancel;
    public TypewriterEffect te;
    bool isInit = false;
    int countdown;

    public CountdownTipView()
    {
    }

    /// <summary>
    /// Guarded by isInit so binding and click registration happen once, however many times it is
    /// called.
    /// </summary>
    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[]{
            "btnCancel",
            "labCountdown",
            "timeTip"}, string.Empty);
        te = timeTip.gameObject.GetComponent<TypewriterEffect>();


        UIEventListener.Get(btnCancel).onClick = onClickCancel; ;
    }

    void onClickCancel(GameObject go)
    {
        new TeamDelMatchRqst().send();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        // Closes the chat and user panels if they are open, so they are not left visible under the
        // tip.
        if (View.chatView.gameObject.activeInHierarchy)
        {
            Proxy.chatProxy.hide();
        }
        if (View.userView.gameObject.activeInHierarchy)
        {
            Proxy.userProxy.hide();
        }
        base.show();
        // Cancel stays hidden on every show until showCancel is called again.
        btnCancel.SetActive(false);
        countdown = 0;
        startCountdown();
        redraw();
        Proxy.countdownTipProxy.isShow = true;
        te.enabled = false;
        // The int overload of Random.Range excludes the upper bound, so the estimate is 30 to 49
        // and prints as 00:30 to 00:49.
        int rand=UnityEngine.Random.Range(30, 50);
        timeTip.text = string.Format("预计等待时间 00:{0:00}", rand);
    }

    public override void hide()
    {
        StopCoroutine(delayCountdown());
        base.hide();
        Proxy.countdownTipProxy.isShow = false;
    }

    public void showCancel()
    {
        btnCancel.SetActive(true);
    }

    void startCountdown()
    {
        redrawCountdown();
        StartCoroutine(delayCountdown());
    }

    IEnumerator delayCountdown()
    {
        var waits = new WaitForSeconds(1f);
        while (true)
        {
            yield return waits;
            countdown++;
            redrawCountdown();
            // At 40 seconds the tip text is replaced (the term depends on whether the battle type
            // is MAX_RANK) and the typewriter replays it from the start; it is switched off again
            // at 42.
            if (countdown == 40)
            {
                te.enabled = true;
                timeTip.text=string.Format( "您{0}较高，匹配实力相近的玩家还需要一会！", Model.battleVo.battleType == BATTLE_TYPE.MAX_RANK ? "段位" : "军衔");
                te.ResetToBeginning();
            }
            if (countdown == 42)
            {
                te.enabled = false;
            }
            // After 300 seconds of waiting the match is cancelled and the loop ends, so the label
            // stops at 5:00.
            if (countdown >= 300)
            {
                new TeamDelMatchRqst().send();
                break;
            }
        }
    }

    public void redraw()
    {
    }

    void redrawCountdown()
    {
        // Minutes come first in the output although they are argument 1; for example, countdown 75
        // gives "1:15".
        TimeSpan timeSpan = new TimeSpan(0, 0, countdown);
        labCountdown.text = string.Format("{1}:{0:00}", timeSpan.Seconds, timeSpan.Minutes);
    }

}
