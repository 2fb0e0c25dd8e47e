/*
 * Runs the PvE battle HUD: a countdown, a collapsible quest list built from the special task table
 * with each task's state, a boss HP panel and a quit vote panel. Listeners added on enable drive
 * it. Time changes redraw the countdown, and stage changes and added tasks rebuild the quest list.
 * A stage change that moves the task state to 5 shows the boss panel, and a move to any other new
 * state hides it. show resets the stored state, hides the vote panel and expands the list before
 * redrawing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BattlePvEPanel : MonoBehaviour
{
    public UILabel labTime;

    public UISprite showBg;
    public UISprite showBgGrid;

    public GameObject btnShow;
    public DataGroup questGrid;

    public BattleBossHpPanel BossHpPanel;

    public BattlePveVotePanel votePanel;

    private bool isHide;
    private bool isInit = false;

    /// <summary>
    /// Holds the last task state seen. show resets it to 0, so after showing, any nonzero state
    /// counts as new.
    /// </summary>
    public int waveIdState = 0;

    private List<OfficeQuestItemVo> questList = new List<OfficeQuestItemVo>();

    public List<int> waveIdList = new List<int>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "labTime" }, "title");
        Utils.setUiItemWithSameName(this, new string[] { "showBgGrid", "questGrid" }, "officialQuest");
        Utils.setUiItemWithSameName(this, new string[] { "btnShow" }, "officialQuest/title");
        Utils.setUiItemWithSameName(this, new string[] { "showBg" }, "officialQuest/title/btnShow");
        Utils.addUIItemComponent(this, new string[] { "BossHpPanel", "votePanel" });
        questGrid.init(questList, typeof(OfficeQuestItem));
        UIEventListener.Get(btnShow).onClick = onClickShow;
    }

    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged);
        Model.eventManager.addEventListener(BaseEvent.SpecialStageChange, onWaveChange);
        Model.eventManager.addEventListener(BaseEvent.SpecialTaskAdd, onSpecialTaskAdd);

        Model.eventManager.addEventListener(BaseEvent.PvpQuitVotePanelShow, onPvpQuitVotePanelShow);
        Model.eventManager.addEventListener(BaseEvent.PveQuitVote, onPveQuitVote);
    }

    /// <summary>
    /// A vote request that arrives while the vote panel is already open is ignored.
    /// </summary>
    private void onPveQuitVote(GameEventArgs e)
    {
        if (votePanel.gameObject.activeInHierarchy)
        {
            return;
        }
        votePanel.showByVote();
    }

    /// <summary>
    /// The panel is shown and onClickAgree is called at once, as if the agree button had been
    /// pressed.
    /// </summary>
    private void onPvpQuitVotePanelShow(GameEventArgs e)
    {
        votePanel.show();
        votePanel.onClickAgree();
    }

    private void onSpecialTaskAdd(GameEventArgs e)
    {
        redrawGrid();
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged);
        Model.eventManager.removeEventListener(BaseEvent.SpecialTaskAdd, onSpecialTaskAdd);
        Model.eventManager.removeEventListener(BaseEvent.SpecialStageChange, onWaveChange);
        Model.eventManager.removeEventListener(BaseEvent.PvpQuitVotePanelShow, onPvpQuitVotePanelShow);
        Model.eventManager.removeEventListener(BaseEvent.PveQuitVote, onPveQuitVote);
    }

    private void onGameTimeChanged(GameEventArgs e)
    {
        redrawTime();
    }

    private void onWaveChange(GameEventArgs e)
    {
        redrawGrid();
        redrawTheTitle();

        // Only a change of task state reaches the tip and the boss panel. For example, going from
        // state 4 to 5 dispatches the new-task tip and shows the boss panel; a repeated 5 does
        // neither.
        if (waveIdState != SingtonMgr.gameManager.getTaskState())
        {
            waveIdState = SingtonMgr.gameManager.getTaskState();

            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PveTipRewardShow, string.Format("新的任务已经生成", new object[0])));
            if (waveIdState == 5)
            {
                BossHpPanel.show();
            }
            else
            {
                BossHpPanel.hide();
            }
        }
    }

    private void Awake()
    {
        init();
    }

    private void onClickShow(GameObject go)
    {
        // Toggles between collapsed and expanded. redrawTheHide then swaps the arrow sprite and
        // shows or hides the grid and its background together.
        isHide = !isHide;
        redrawTheHide();
    }

    public void show()
    {
        init();
        waveIdState = 0;
        gameObject.SetActive(true);
        votePanel.hide();
        isHide = false;
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
        waveIdList.Clear();
    }

    public void redraw()
    {
        redrawTheTitle();
        redrawGrid();
        redrawTheHide();
    }

    private void redrawTheHide()
    {
        showBg.spriteName = isHide ? "official_battleDown" : "official_battleUp";
        showBgGrid.gameObject.SetActive(!isHide);
        questGrid.gameObject.SetActive(!isHide);
    }

    private void redrawTheTitle()
    {
        redrawTime();
    }

    public void redrawGrid()
    {
        // questGrid received this list at init, so it is refilled in place before flushData
        // redraws it.
        questList.Clear();
        foreach (SpecialTaskBaseVo stbv in BaseData.SpecialTaskBaseMap.Values)
        {
            int taskId = stbv.Id;
            // The task states are looked up by task id, so they need an entry for every id in the
            // special task table.
            int taskState = SingtonMgr.gameManager.getTaskStates()[stbv.Id];
            questList.Add(new OfficeQuestItemVo(taskId, taskState));
        }
        questGrid.flushData();
    }

    private void redrawTime()
    {
        TimeSpan t = TimeSpan.FromSeconds(SingtonMgr.gameManager.getRemainTime());
        // Only minutes and seconds are shown, so any whole hours are dropped from the display.
        labTime.text = string.Format("{0:D2}:{1:D2}", t.Minutes, t.Seconds);
    }
}
