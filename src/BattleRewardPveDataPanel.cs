/*
 * PvE result panel. The title shows the best win time from the battle end response. The grid lists
 * three lines: elapsed game time, the local player's death count and damage dealt. init binds the
 * grid to stringLists once, and each redraw clears and refills that list before flushData.
 */
using System;
using System.Collections.Generic;
using protocol;

using UnityEngine;

public class BattleRewardPveDataPanel : MonoBehaviour
{
    public UILabel title;
    public DataGroup stringGrid;

    bool isInit = false;

    public List<StringItemVo> stringLists = new List<StringItemVo>();

    void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { 
		                "title",
						"stringGrid",                   
		            }, string.Empty);

        stringGrid.init(stringLists, typeof(StringItem));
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

    public void redraw()
    {
        redrawTheTitle();

        redrawTheStringGrid();
    }

    void redrawTheStringGrid()
    {
        KillData killData = SingtonMgr.gameData.getKillData(Model.userVo.uid);
        // GameTime is cut to whole seconds, so 3725.6 gives 1 h 2 min 5 s, shown as "01:02:05".
        TimeSpan diff = new TimeSpan(0, 0, (int)SingtonMgr.gameManager.GameTime);

        stringLists.Clear();
        stringLists.Add(new StringItemVo(string.Format("战斗时长：{0:00}:{1:00}:{2:00}", diff.Hours, diff.Minutes, diff.Seconds)));
        stringLists.Add(new StringItemVo(string.Format("死亡次数: {0}", killData.deadNum)));
        stringLists.Add(new StringItemVo(string.Format("造成伤害: {0}", killData.damageNum)));

        stringGrid.flushData();
    }

    void redrawTheTitle()
    {
        // Reads battleEndResponse directly, so BattleRewardProxy must have received it before
        // show.
        TimeSpan diff = new TimeSpan(0, 0, Proxy.battleRewardProxy.battleEndResponse.minWinDuration);
        title.text = string.Format("历史最佳时间：{0:00}:{1:00}:{2:00}", diff.Hours, diff.Minutes, diff.Seconds);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
