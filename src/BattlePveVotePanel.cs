/*
 * Runs a 60-second quit vote panel. show or showByVote starts a countdown coroutine and shows the
 * agree and disagree buttons. PveQuitVote events add votes to voteFromListenList, which redraw
 * copies into the grid. Pressing a button sends the vote and hides both buttons. The countdown
 * ends the vote early once agree votes pass half the hero count. Otherwise, when time runs out, it
 * decides by the majority of votes received and then hides the panel.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class BattlePveVotePanel : MonoBehaviour
{
    public GameObject agreeBtn;
    public GameObject disagreeBtn;
    public UISprite progressBar;
    public DataGroup voteGrid;

    private bool isInit = false;
    public List<CloneVoteItemVo> voteList = new List<CloneVoteItemVo>();
    /// <summary>
    /// Holds one entry per received vote, true for agree. It is cleared on every enable, so each
    /// opening starts fresh.
    /// </summary>
    public List<bool> voteFromListenList = new List<bool>();
    private int time = 60;
    private Coroutine countdownCoroutine;


    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "agreeBtn", "disagreeBtn" });
        Utils.setUiItemWithSameName(this, new string[] { "voteGrid" }, "voteGroup");
        Utils.setUiItemWithSameName(this, new string[] { "progressBar" }, "progress");

        voteGrid.init(voteList, typeof(CloneVoteItem));

        UIEventListener.Get(agreeBtn).onClick = onClickAgree;
        UIEventListener.Get(disagreeBtn).onClick = onClickDisagree;
    }


    private void OnEnable()
    {
        voteFromListenList.Clear();
        Model.eventManager.addEventListener(BaseEvent.PveQuitVote, onPveQuitVote);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.PveQuitVote, onPveQuitVote);
    }


    private void onPveQuitVote(GameEventArgs e)
    {
        Debug.Log("是否有发送消息过来");
        bool isAgree = (bool)e.data;
        // The bound is checked before adding, so the list can reach 11 entries.
        if (voteFromListenList.Count <= 10)
        {
            voteFromListenList.Add(isAgree);
        }
        redraw();
    }

    // 点击不同意
    private void onClickDisagree(GameObject go)
    {
        SingtonMgr.gameManager.sendTouxiang(0, SingtonMgr.gameManager.MyTeamId);
        hideButton();
    }

    // 点击同意
    private void onClickAgree(GameObject go)
    {
        SingtonMgr.gameManager.sendTouxiang(1, SingtonMgr.gameManager.MyTeamId);
        hideButton();
    }

    /// <summary>
    /// Parameterless form of the agree action, for callers without a GameObject.
    /// </summary>
    public void onClickAgree()
    {
        SingtonMgr.gameManager.sendTouxiang(1, SingtonMgr.gameManager.MyTeamId);
        hideButton();
    }


    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        redraw();
        time = 60;
        redrawProgressBar();
        redrawTheButton();
    }

    public void showByVote()
    {
        init();
        this.gameObject.SetActive(true);
        // Opening through a vote counts one agree vote before drawing.
        voteFromListenList.Add(true);
        redraw();
        time = 60;
        redrawProgressBar();
        redrawTheButton();
    }

    private void redrawTheButton()
    {
        agreeBtn.SetActive(true);
        disagreeBtn.SetActive(true);
    }

    private void hideButton()
    {
        agreeBtn.SetActive(false);
        disagreeBtn.SetActive(false);
    }



    private void redraw()
    {
        redrawVoteGrid();

    }

    private void redrawProgressBar()
    {
        // Stops any earlier countdown, so two loops never decrement time at the same moment.
        if (countdownCoroutine != null)
        {
            StopCoroutine(countdownCoroutine);
        }
        countdownCoroutine = StartCoroutine(progressCountdown());
    }

    IEnumerator progressCountdown()
    {
        // Counts time from 60 down to 0 inclusive, so there are 61 ticks of one second. The fill
        // is time/60, e.g. 30 gives 0.5.
        while (time >= 0)
        {
            progressBar.fillAmount = (float)time / 60;
            yield return new WaitForSeconds(1f);
            // 在60秒时如果超过次数的一半 同意退出

            if (voteFromListenList.FindAll((x) => x == true).Count > HeroManger.Instance.heroMaps.Count / 2.0f)
            {
                SingtonMgr.gameManager.resetTouxiangNum();
                SingtonMgr.gameManager.preEndGame = true;
                hide();
            }
            time--;
        }
        // Final decision by the votes received: 2 agree out of 3 passes because 2 > 1.5. With no
        // votes, 0 > 0 fails and the game continues.
        if (voteFromListenList.FindAll(x => x == true).Count > voteFromListenList.Count / 2.0f)
        {
            SingtonMgr.gameManager.resetTouxiangNum();
            SingtonMgr.gameManager.preEndGame = true;
            hide();
        }
        else
        {
            SingtonMgr.gameManager.resetTouxiangNum();
            hide();
        }

       
    }

    private void redrawVoteGrid()
    {
        // The grid holds this list from init, so the list is rebuilt in place before flushing.
        voteList.Clear();

        for (int i = 0; i < voteFromListenList.Count; i++)
        {
            voteList.Add(new CloneVoteItemVo(voteFromListenList[i]));
        }
        voteGrid.flushData();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }
}
