/*
 * Spectator screen showing both teams and a countdown label. show starts a 29-second countdown and
 * marks the stage as SEL, and startSelectSkin restarts the countdown at 5 seconds. A coroutine
 * ticks the number down once a second. Each redraw rebuilds the team list from battle data.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using protocol;

public class BattleLookView : ModuleBaseView
{
    public UILabel labTime;
    public DataGroup teamGrid;

    private int countdown;
    public List<BattleLookTeamItemVo> teamList = new List<BattleLookTeamItemVo>();

    public BattleLookView()
    {
    }

    private void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[]{
            "labTime",
        }, "time");
        Utils.setUiItemWithSameName(this, new string[]{
            "teamGrid",
        }, string.Empty);

        teamGrid.init(teamList, typeof(BattleLookTeamItem));
    }

    public override void show()
    {
        base.show();

        // Resetting the proxy's stage here lets the next SEL_SKIN message count as a change, which
        // starts the skin countdown.
        Proxy.battleLookProxy.currentStatus = BATTLE_STATUS.SEL;
        countdown = 29;
        startCountdown();
        redraw();
    }

    public override void hide()
    {
        base.hide();
    }

    public void startSelectSkin()
    {
        countdown = 5;
        startCountdown();
    }

    private void startCountdown()
    {
        redrawCountdown();
        // Stops any running countdown first, so only one coroutine decrements countdown.
        StopAllCoroutines();
        StartCoroutine(delayCountdown());
    }

    private IEnumerator delayCountdown()
    {
        // Ticks after each second: starting from 5, the label shows 0:05, 0:04 and so on down to
        // 0:00, and then the loop ends.
        while (true)
        {
            yield return new WaitForSeconds(1);
            countdown--;
            redrawCountdown();

            if (countdown <= 0)
            {
                break;
            }
        }
    }

    public void redraw()
    {
        redrawTeamGrid();
    }

    private void redrawTeamGrid()
    {
        // teamGrid was bound to teamList in Awake, so the list is refilled in place before
        // flushData.
        teamList.Clear();
        teamList.Add(new BattleLookTeamItemVo(1));
        teamList.Add(new BattleLookTeamItemVo(2));
        teamGrid.flushData();
    }

    private void redrawCountdown()
    {
        // Shows two-digit seconds: 29 gives "0:29" and 5 gives "0:05".
        labTime.text = string.Format("0:{0:00}", countdown);
    }
}
