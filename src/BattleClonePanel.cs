/*
 * Vote window driven by clone-selection events. It has a 30-second draining bar, agree and
 * disagree buttons that send the local player's vote with their team id, and a grid with one cell
 * per received vote state. States arrive through the CloneSelectState event and build up in
 * voteFromListenList. That list is cleared each time the panel is enabled and is capped at five
 * entries. The buttons hide after either is clicked and reappear on the next show.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleClonePanel : MonoBehaviour
{
    public GameObject agreeBtn;
    public GameObject disagreeBtn;
    public UISprite progressBar;
    public UILabel heroName;
    public DataGroup voteGrid;

    public List<CloneVoteItemVo> voteList = new List<CloneVoteItemVo>();

    /// <summary>
    /// Vote states in arrival order. The list is cleared in OnEnable, so votes from an earlier
    /// opening are not shown again.
    /// </summary>
    public List<bool> voteFromListenList = new List<bool>();

    private bool isInit = false;

    private void init()
    {
        if (isInit == true)
        {
            return;
        }

        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "agreeBtn", "disagreeBtn" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "voteGrid" }, "votePanel");
        Utils.setUiItemWithSameName(this, new string[] { "progressBar" }, "progress");
        Utils.setUiItemWithSameName(this, new string[] { "heroName" }, "voteLabel");

        voteGrid.init(voteList, typeof(CloneVoteItem));

        UIEventListener.Get(agreeBtn).onClick = onClickAgree;
        UIEventListener.Get(disagreeBtn).onClick = onClickDisagree;
    }

    void OnEnable()
    {
        voteFromListenList.Clear();

        Model.eventManager.addEventListener(BaseEvent.CloneSelectState, onCloneSelectState, 0);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.CloneSelectState, onCloneSelectState);
    }

    private void onCloneSelectState(GameEventArgs e)
    {
        var state = (bool)e.data;
        // Only the first five states are kept. Later events still trigger a redraw, which shows
        // the same five.
        if (voteFromListenList.Count < 5)
        {
            voteFromListenList.Add(state);
        }
        redraw();
    }

    private void onClickDisagree(GameObject go)
    {
        // Sends 0 for disagree (and onClickAgree sends 1), each with the local team id cast to
        // int.
        SingtonMgr.gameManager.sendTouPiao(0, (int)SingtonMgr.gameManager.MyTeamId);
        // Hiding both buttons limits each show to one vote from this panel.
        hideButton();
    }

    private void onClickAgree(GameObject go)
    {
        SingtonMgr.gameManager.sendTouPiao(1, (int)SingtonMgr.gameManager.MyTeamId);
        hideButton();
    }

    private void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);

        redraw();
        redrawProgressBar();

        redrawHeroName();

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

    private void redrawHeroName()
    {
        // The name label is cleared on every show, and nothing in this panel sets it again.
        heroName.text = string.Empty;
    }

    private void redraw()
    {
        redrawVoteGrid();
    }

    private void redrawProgressBar()
    {
        StopAllCoroutines();
        StartCoroutine(progressCountdown());
    }

    private IEnumerator progressCountdown()
    {
        // Counts from 30 down to 0 with a one-second wait after each step, so the bar goes 1.0,
        // 0.967 and on to 0 after 30 seconds. A new show restarts it because StopAllCoroutines
        // runs first.
        for (int i = 30; i >= 0; i--)
        {
            progressBar.fillAmount = i / 30.0f;
            //延时1s
            yield return new WaitForSeconds(1);
        }
    }


    private void redrawVoteGrid()
    {
        voteList.Clear();
        for (int i = 0; i < voteFromListenList.Count; i++)
        {
            voteList.Add(new CloneVoteItemVo(voteFromListenList[i]));
        }

        voteGrid.flushData();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

}
