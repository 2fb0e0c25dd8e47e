/*
 * Shows the local player's remaining battle time and, in hero-challenge battles, the revives left.
 * The time label refreshes on each GameTimeChanged event while the panel is enabled. The revive
 * label refreshes on show or when the battle proxy calls redrawRevive after a kill.
 */
using UnityEngine;
using System;

public class BattlePersonalPanel : MonoBehaviour
{
    public UILabel labPersonalTime;
    public UILabel labRevive;

    private bool isInit = false;
    
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]{"labPersonalTime", "labRevive"}, "record");
    }

    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged);
    }
    
    private void onGameTimeChanged(GameEventArgs e)
    {
        redrawPersonalTime();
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
        redrawPersonalTime();
        redrawRevive();
    }

    public void redrawRevive()
    {
        labRevive.gameObject.SetActive(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.HERO_CHALLENGE);
        KillData kt = SingtonMgr.gameData.getKillData(AppDelegate.UID);
        // Revives left are variable entry 65 minus the player's deaths; for example, 3 with 1
        // death shows 2. The text is written even when the label is hidden.
        int maxTimes = BaseData.VariableBaseMap[65].intValue;
        labRevive.text = string.Format("剩余复活次数：{0}", maxTimes - kt.deadNum);
    }

    private void redrawPersonalTime()
    {
        TimeSpan t = TimeSpan.FromSeconds(SingtonMgr.gameManager.getRemainTime());
        // Only minutes and seconds are shown. For example, 3725 seconds displays as 02:05, with
        // the hour dropped.
        labPersonalTime.text = string.Format("{0:D2}:{1:D2}", t.Minutes, t.Seconds);
    }
}
