/*
 * Shows the remaining time, team 1's score and the current wave in a protect battle. While
 * enabled, it listens to time, wave and score events and redraws only the matching label. show
 * redraws all three after init has bound them.
 */
using UnityEngine;
using System;

public class BattleProtectPanel : MonoBehaviour
{
    public UILabel labWave;
    public UILabel labRecord;
    public UILabel labTime;

    private bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labWave" }, "wave");
        Utils.setUiItemWithSameName(this, new string[] { "labTime", "labRecord" }, "title");
    }

    /// <summary>
    /// Listeners are added here and removed in OnDisable as a matching set. A hidden panel
    /// therefore misses events, and show's redraw catches it up.
    /// </summary>
    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged);
        Model.eventManager.addEventListener(BaseEvent.WaveChange, onWaveChange);
        Model.eventManager.addEventListener(BaseEvent.ScoreChange, onScoreChange);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged);
        Model.eventManager.removeEventListener(BaseEvent.WaveChange, onWaveChange);
        Model.eventManager.removeEventListener(BaseEvent.ScoreChange, onScoreChange);
    }
    
    private void onGameTimeChanged(GameEventArgs e)
    {
        redrawTime();
    }

    private void onWaveChange(GameEventArgs e)
    {
        redrawWave();
    }

    private void onScoreChange(GameEventArgs e)
    {
        redrawRecord();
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
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawTime();
        redrawRecord();
        redrawWave();
    }

    private void redrawTime()
    {
        TimeSpan t = TimeSpan.FromSeconds(SingtonMgr.gameManager.getRemainTime());
        labTime.text = string.Format("{0:D2}:{1:D2}", t.Minutes, t.Seconds);
    }

    private void redrawRecord()
    {
        // Only team 1's score is read; for example, 1200 displays as 分数：1200.
        labRecord.text = string.Format("分数：{0}", SingtonMgr.gameManager.getScore(1));
    }

    private void redrawWave()
    {
        // The manager's wave number goes into the text; for example, 3 displays as 第3波.
        labWave.text = string.Format("第{0}波", SingtonMgr.gameManager.getWaveNum());
    }
}
