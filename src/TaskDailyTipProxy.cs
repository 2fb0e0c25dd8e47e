/*
 * Holds daily task progress and the weekly activity total, and refreshes TaskDailyTipView when the
 * server answers. init registers three listeners. The task list response replaces the task list,
 * the weekly chest list and the activity total. Both reward responses apply the player update,
 * show the reward tip only if items were added, and redraw the view.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class TaskDailyTipProxy : UIProxy<TaskDailyTipView>
{
    /// <summary>
    /// Weekly activity points. TaskDailyItem adds a task's points here locally on claim, and
    /// TreasureItem compares against this value to unlock chests.
    /// </summary>
    public int ac;

    public List<CommonTaskDaily> commonTaskDailyList = new List<CommonTaskDaily>();

    public CommonTaskWeeklyAc commonTaskWeeklyAc = new CommonTaskWeeklyAc();

    public TaskDailyTipProxy()
    {
        
    }


    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.TaskDailyList, new VelvitroEvent(onTaskDailyListGet));
        MsgManager.Instance.addEventListener(MSG.TaskDailyReward, new VelvitroEvent(onTaskDailyRewardGet));
        MsgManager.Instance.addEventListener(MSG.TaskWeeklyAcReward, new VelvitroEvent(onTaskWeeklyAcRewardGet));

    }

    void onTaskWeeklyAcRewardGet(GameEventArgs e)
    {
        var response = (e.data as Message).response.taskWeeklyAcRewardResponse;
        Model.userVo.update(response.commonUpdate);
        if (response.commonUpdate != null && response.commonUpdate.addItemList != null && response.commonUpdate.addItemList.Count > 0)
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            Proxy.rewardTipProxy.show();
        }
            
        View.taskDailyTipView.redraw();
    }

    void onTaskDailyRewardGet(GameEventArgs e)
    {
        var response = (e.data as Message).response.taskDailyRewardResponse;
        Model.userVo.update(response.commonUpdate);
        if (response.commonUpdate != null && response.commonUpdate.addItemList != null && response.commonUpdate.addItemList.Count > 0)
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            Proxy.rewardTipProxy.show();
        }
            
        View.taskDailyTipView.redraw();
    }

    void onTaskDailyListGet(GameEventArgs e)
    {
        commonTaskDailyList.Clear();
        var response = (e.data as Message).response.taskDailyListResponse;
        // The list reference is replaced by the response's list, so the Clear above empties only
        // the previous list.
        commonTaskDailyList = response.list;
        commonTaskWeeklyAc = response.taskWeeklyAc;

        ac = response.taskWeeklyAc.ac;
        View.taskDailyTipView.redraw();

    }
}
