/*
 * Shows the battle statistics board as two team columns. init runs once, from Awake or from show.
 * It binds the child widgets, wires the close button to hide and hands teamList to the teamGrid
 * DataGroup. Each redraw sets the title bars by battle type, then rebuilds teamList with new team
 * 1 and team 2 entries and flushes the grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleDataPanel : MonoBehaviour
{
    public GameObject btnClose;
    public UISprite titleRightBg;
    public UISprite titleLeftBg;
    public DataGroup teamGrid;
    private bool isInit;
    public List<BattleDataTeamItemVo> teamList = new List<BattleDataTeamItemVo>();

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "teamGrid", "btnClose" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "titleRightBg" }, "titleGrid/right");
        Utils.setUiItemWithSameName(this, new string[] { "titleLeftBg" }, "titleGrid/left");
        // teamList is passed here only once, and redrawDataGrid later refills this same list and
        // calls flushData with no arguments.
        this.teamGrid.init(this.teamList, typeof(BattleDataTeamItem));
        UIEventListener.Get(this.btnClose).onClick = new UIEventListener.VoidDelegate(this.onClickClose);
    }

    private void onClickClose(GameObject go)
    {
        this.hide();
    }

    private void Awake()
    {
        this.init();
    }

    public void show()
    {
        this.init();
        base.gameObject.SetActive(true);
        this.redraw();
    }

    public void hide()
    {
        base.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawTitle();
        this.redrawDataGrid();
    }

    private void redrawDataGrid()
    {
        teamList.Clear();
        // The team ids 1 and 2 are fixed. Each BattleDataTeamItemVo gathers its players' rows in
        // its constructor, so the stats are read at redraw time.
        teamList.Add(new BattleDataTeamItemVo(1));
        teamList.Add(new BattleDataTeamItemVo(2));
        this.teamGrid.flushData();
    }

    private void redrawTitle()
    {
        switch (SingtonMgr.gameManager.BattleType)
        {
            case protocol.BATTLE_TYPE.ONE_VS_ALL:
                titleLeftBg.spriteName = "score_bar_data";
                titleRightBg.spriteName = "score_bar_data";
                // In ONE_VS_ALL both bars use the same sprite, so the right bar is turned 180
                // degrees about Y to mirror the left one; the default branch resets that rotation.
                titleRightBg.transform.localEulerAngles = new Vector3(0, 180, 0);
                break;

            default:
                titleLeftBg.spriteName = "score_bar_blue";
                titleRightBg.spriteName = "score_bar_red";
                titleRightBg.transform.localEulerAngles = new Vector3(0, 0, 0);
                break;
        }
    }
}
