/*
 * Daily task panel with a sorted task grid, an activity bar and the weekly chests. show rebuilds
 * taskDailyList from the DailyTaskBaseMap config with zero progress. redraw, called by
 * TaskDailyTipProxy after server responses, merges server progress into that list, copies it into
 * taskDailyListCopy in display order, and refreshes the chest grid and the activity label.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class TaskDailyTipView : UIBaseView
{
    bool isInit;

    public GameObject btnClose;

    public UIScrollView taskDailyItems;
    public DataGroup taskDailyGrid;
    public DataGroup treasureGrid;
    public UILabel dailyTaskLabel;
    public UISprite progressSprite;

    /// <summary>
    /// taskDailyList holds one VO per configured task. The grid is bound to taskDailyListCopy,
    /// which is rebuilt from fresh VOs on each redraw.
    /// </summary>
    public List<TaskDailyItemVo> taskDailyList = new List<TaskDailyItemVo>();
    public List<TaskDailyItemVo> taskDailyListCopy = new List<TaskDailyItemVo>();
    public List<TreasureItemVo> treasureList = new List<TreasureItemVo>();

    void init()
    {
        if (isInit == true)
            return;

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        { 
            "taskDailyGrid",
        }, "taskDailyItems");


        Utils.setUiItemWithSameName(this, new string[]
        { 
            "btnClose",
            "taskDailyItems",
            "treasureGrid",
            "dailyTaskLabel",
            "progressSprite"
        }, string.Empty);

        taskDailyGrid.init(taskDailyListCopy, typeof(TaskDailyItem));
        treasureGrid.init(treasureList,typeof(TreasureItem));


        UIEventListener.Get(btnClose).onClick = onClickBack;

        
    }

    void onClickBack(GameObject go)
    {
        Proxy.taskDailyTipProxy.hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        base.show();
        gameObject.SetActive(true);
        // Only resets the master list; nothing is drawn until redraw runs.
        redrawInit();
    }

    void redrawInit()
    {
        taskDailyList.Clear();
        foreach (var vo in BaseData.DailyTaskBaseMap.Values)
            taskDailyList.Add(new TaskDailyItemVo(vo.Id, 0, false));
    }

    public void redraw()
    {
        redrawTaskDailyGrid();
        redrawNumLabel();
        redrawTreasure();
    }

    void redrawTreasure()
    {
        treasureList.Clear();
        // Chests come straight from the proxy's weekly list, each with its claimed flag.
        for (int i = 0; i < Proxy.taskDailyTipProxy.commonTaskWeeklyAc.list.Count; i++)
        {
            treasureList.Add(new TreasureItemVo(Proxy.taskDailyTipProxy.commonTaskWeeklyAc.list[i].id, Proxy.taskDailyTipProxy.commonTaskWeeklyAc.list[i].rewardState));
        }
            
        treasureGrid.flushData();
    }

    void redrawNumLabel()
    {
        dailyTaskLabel.text = Proxy.taskDailyTipProxy.ac.ToString();
        // The bar fills completely at 500 points; for example, 250 points gives 0.5.
        progressSprite.fillAmount = Proxy.taskDailyTipProxy.ac / 500f;
    }

    void redrawTaskDailyGrid()
    {
        if (Proxy.taskDailyTipProxy.commonTaskDailyList.Count != 0)
        {
            for (int i = 0; i < Proxy.taskDailyTipProxy.commonTaskDailyList.Count; i++)
            {
                // Server entries whose id is not in the config are skipped. Matched tasks get
                // their progress and claimed state.
                if (taskDailyList.Find((TaskDailyItemVo x) => { return x.Id == Proxy.taskDailyTipProxy.commonTaskDailyList[i].id; }) != null)
                {
                  
                    taskDailyList.Find((TaskDailyItemVo x) => { return x.Id == Proxy.taskDailyTipProxy.commonTaskDailyList[i].id; }).currentGoalNum = Proxy.taskDailyTipProxy.commonTaskDailyList[i].num;
                    taskDailyList.Find((TaskDailyItemVo x) => { return x.Id == Proxy.taskDailyTipProxy.commonTaskDailyList[i].id; }).rewardState = Proxy.taskDailyTipProxy.commonTaskDailyList[i].rewardState;
                }
                
                
            }
        }

        
        // Three passes order the grid: finished but unclaimed tasks first, then unfinished ones,
        // then claimed ones, each group in config order. The conditions put every task into
        // exactly one group. For example, A at 5/5 unclaimed, B at 2/5 and C claimed give the
        // order A, B, C.
        taskDailyListCopy.Clear();
        for (int i = 0; i < taskDailyList.Count; i++)
            if (taskDailyList[i].currentGoalNum >= taskDailyList[i].ConditionNum && taskDailyList[i].rewardState == false)
                taskDailyListCopy.Add(new TaskDailyItemVo(taskDailyList[i].Id, taskDailyList[i].currentGoalNum, taskDailyList[i].rewardState));

        for (int i = 0; i < taskDailyList.Count; i++)
            if (taskDailyList[i].currentGoalNum < taskDailyList[i].ConditionNum && taskDailyList[i].rewardState == false)
                taskDailyListCopy.Add(new TaskDailyItemVo(taskDailyList[i].Id, taskDailyList[i].currentGoalNum, taskDailyList[i].rewardState));


        for (int i = 0; i < taskDailyList.Count; i++)
            if (taskDailyList[i].rewardState == true)
                taskDailyListCopy.Add(new TaskDailyItemVo(taskDailyList[i].Id, taskDailyList[i].currentGoalNum, taskDailyList[i].rewardState));


        taskDailyGrid.flushData();
        // Scrolls the list back to its start so that the new first rows are visible.
        taskDailyItems.ResetPosition();
    }

}
