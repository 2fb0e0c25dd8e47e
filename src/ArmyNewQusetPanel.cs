/*
 * Builds the army daily-quest tab: a scrollable list of daily tasks, a row of weekly treasure
 * boxes, an activity count and a progress bar. show() rebuilds taskDailyList from every entry of
 * BaseData.ArmyTaskBaseMap with zero progress. redraw() then overlays progress and claim state
 * from Proxy.armyNewProxy, copies the result into taskDailyListCopy, sorts the copy and refreshes
 * both grids. The grids are bound once in init() to taskDailyListCopy and treasureList, so both
 * lists are cleared and refilled in place rather than replaced.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ArmyNewQusetPanel : MonoBehaviour
{
    public UIScrollView taskDailyItems;
    public DataGroup taskDailyGrid;
    public DataGroup treasureGrid;

    public UILabel activityLevelNum;
    public UISprite progressBar;

    /// <summary>
    /// Master list, rebuilt by redrawInit and updated in place by redrawTaskDailyGrid; the grid
    /// displays taskDailyListCopy, not this list.
    /// </summary>
    public List<ArmyTaskDailyItemVo> taskDailyList = new List<ArmyTaskDailyItemVo>();
    public List<ArmyTaskDailyItemVo> taskDailyListCopy = new List<ArmyTaskDailyItemVo>();
    public List<ArmyQusetTreasureItemVo> treasureList = new List<ArmyQusetTreasureItemVo>();

    private bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "taskDailyGrid" }, "taskDailyItems");

        Utils.setUiItemWithSameName(this, new string[] { "taskDailyItems", "treasureGrid" });
        Utils.setUiItemWithSameName(this, new string[] { "activityLevelNum" }, "activityLevel");
        Utils.setUiItemWithSameName(this, new string[] { "progressBar" }, "progress");

        // Binding happens only once; later redraws refill these same list instances and then call
        // flushData.
        taskDailyGrid.init(taskDailyListCopy, typeof(ArmyTaskDailyItem));
        treasureGrid.init(treasureList, typeof(ArmyQusetTreasureItem));
    }

    private void Awake()
    {
        init();

    }

    public void show()
    {
        gameObject.SetActive(true);
        redrawInit();
    }

    private void redrawInit()
    {

        taskDailyList.Clear();
        foreach (ArmyTaskBaseVo vo in BaseData.ArmyTaskBaseMap.Values)
        {
            taskDailyList.Add(new ArmyTaskDailyItemVo(vo.Id, 0, false));
        }
    }

    public void redraw()
    {
        redrawTaskDailyGrid();
        redrawNumLabel();
        redrawTreasure();

    }

    private void redrawTreasure()
    {
        treasureList.Clear();
        for (int i = 0; i < Proxy.armyNewProxy.commonTaskWeeklyAc.list.Count; i++)
        {
            treasureList.Add(new ArmyQusetTreasureItemVo(Proxy.armyNewProxy.commonTaskWeeklyAc.list[i].id, Proxy.armyNewProxy.commonTaskWeeklyAc.list[i].rewardState));
        }
        treasureGrid.flushData();

    }

    private void redrawNumLabel()
    {
        activityLevelNum.text = Proxy.armyNewProxy.ac.ToString();
        // Activity above 300 fills the bar over a span of 900: ac 750 gives 450/900 = 0.5, and any
        // ac of 300 or less gives 0.
        float num = Proxy.armyNewProxy.ac - 300 <= 0 ? 0 : Proxy.armyNewProxy.ac - 300;
        progressBar.fillAmount = num / 900;
    }

    private void redrawTaskDailyGrid()
    {
        if (Proxy.armyNewProxy.commonTaskDailyList.Count != 0)
        {
            for (int i = 0; i < Proxy.armyNewProxy.commonTaskDailyList.Count; i++)
            {
                // Server entries whose id has no row in the base-table list are skipped.
                if (taskDailyList.Find(x => x.Id == Proxy.armyNewProxy.commonTaskDailyList[i].id) == null)
                    continue;
                taskDailyList.Find(x => x.Id == Proxy.armyNewProxy.commonTaskDailyList[i].id).currentGoalNum = Proxy.armyNewProxy.commonTaskDailyList[i].num;
                taskDailyList.Find(x => x.Id == Proxy.armyNewProxy.commonTaskDailyList[i].id).rewardState = Proxy.armyNewProxy.commonTaskDailyList[i].rewardState;
            }
        }

        // The displayed copy is built from new vo objects on each redraw, so sorting it never
        // reorders taskDailyList.
        taskDailyListCopy.Clear();
        for (int i = 0; i < taskDailyList.Count; i++)
        {
            taskDailyListCopy.Add(new ArmyTaskDailyItemVo(taskDailyList[i].Id, taskDailyList[i].currentGoalNum, taskDailyList[i].rewardState));
        }

        // Unclaimed tasks sort before claimed ones because false compares lower. Within the same
        // claim state, tasks whose progress has reached ConditionNum come first, and then
        // ascending Sort from the base table decides. For example, an unclaimed finished task
        // precedes an unclaimed unfinished one, and both precede any claimed task.
        taskDailyListCopy.Sort((a, b) =>
        {
            if (!a.rewardState.Equals(b.rewardState))
                return a.rewardState.CompareTo(b.rewardState);

            bool aIget = a.currentGoalNum >= a.ConditionNum;
            bool bIget = b.currentGoalNum >= b.ConditionNum;
            if (!aIget.Equals(bIget))
                return bIget.CompareTo(aIget);

            ArmyTaskBaseVo aVo = BaseData.ArmyTaskBaseMap[a.Id];
            ArmyTaskBaseVo bVo = BaseData.ArmyTaskBaseMap[b.Id];
            if (!aVo.Sort.Equals(bVo.Sort))
                return aVo.Sort.CompareTo(bVo.Sort);

            return 0;
        });
        taskDailyGrid.flushData();
        // Scroll back to the start, since the order may have changed.
        taskDailyItems.ResetPosition();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
