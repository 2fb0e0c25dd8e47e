/*
 * Lists both teams of the ban/pick screen by building a BattleBanTeamItemVo for team ids 1 and 2
 * on every redraw and feeding them to a grid of BattleBanTeamItem rows. show binds the grid once,
 * activates the panel and rebuilds the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleBanUserPanel : MonoBehaviour
{
    public DataGroup teamGrid;

    public List<BattleBanTeamItemVo> teamList = new List<BattleBanTeamItemVo>();
    bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        else
        {
            isInit = true;
            Utils.setUiItemWithSameName(this, new string[] { "teamGrid" });
            teamGrid.init(teamList, typeof(BattleBanTeamItem));
        }
    }

    void Awake()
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
        redrawTeamGrid();
    }

    private void redrawTeamGrid()
    {
        // The list is cleared and refilled rather than replaced, so the grid keeps the instance it
        // got in init.
        teamList.Clear();

		teamList.Add(new BattleBanTeamItemVo(1));
		teamList.Add(new BattleBanTeamItemVo(2));

        teamGrid.flushData();
    }
}
