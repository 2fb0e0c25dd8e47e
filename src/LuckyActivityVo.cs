/*
 * Stores the lucky activity lists received from the server and keeps them in display order. Each
 * update overload is chosen by its argument type and replaces one list. Most overloads copy the
 * incoming list and sort it, while the limit-action and condition overloads keep the caller's list
 * itself. The single-box and single-slot overloads swap one entry and re-sort. The level-award
 * overload also writes a red-point flag onto a limit action, so commonLimitActions has to be set
 * first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LuckyActivityVo
{

    /// <summary>
    /// Holds the caller's list by reference and stays null until its update overload has run.
    /// </summary>
    public List<protocol.CommonLimitAction> commonLimitActions;
    public List<protocol.CommonActionCondition> commonActionConditions;
    public List<protocol.CommonLevelAwardList> commonLevelAwards = new List<protocol.CommonLevelAwardList>();
    public List<protocol.CommonActionBoxSlot> commonActionBoxSlots = new List<protocol.CommonActionBoxSlot>();
    public List<protocol.CommonActionBox> commonActionBoxs = new List<protocol.CommonActionBox>();

    //活动界面更新
    public List<protocol.CommonExclusiveAwardTab> commonQQAwardTabs;
    public List<protocol.CommonQQAwardCondition> commonQQAwardConditions;
    public List<protocol.CommonWeAwardCondition> commonWeAwardConditions;
    public LuckyActivityVo()
    { 
    }

    //活动界面更新方法
    public void update(List<protocol.CommonLimitAction> commonLimitActions)
    {
        this.commonLimitActions = new List<protocol.CommonLimitAction>();
        // The incoming list is kept as it is, so later changes the caller makes to it show up
        // here.
        this.commonLimitActions = commonLimitActions;
    }

    //活动界面更新方法
    public void update(List<protocol.CommonActionCondition> commonActionConditions)
    {
        this.commonActionConditions = new List<protocol.CommonActionCondition>();
        this.commonActionConditions = commonActionConditions;
        // Sorts the caller's list in place. Conditions whose curTakeNum has not reached takeLimit
        // come first, and each group is ordered by ascending subId. The flag term is doubled so it
        // outweighs the subId term: an exhausted x against an open y gives 1*2 - 1 = 1, so x goes
        // after y.
        this.commonActionConditions.Sort((x, y) => ((x.takeLimit == x.curTakeNum).CompareTo(y.takeLimit == y.curTakeNum)) * 2 + x.subId.CompareTo(y.subId));
    }
    //新活动界面更新
    public void update(List<protocol.CommonExclusiveAwardTab> commonLimitActions)
    {
        // These overloads copy the incoming lists, so the caller can reuse its own list
        // afterwards.
        commonQQAwardTabs = new List<protocol.CommonExclusiveAwardTab>(commonLimitActions);
    }
    //新活动界面更新
    public void update(List<protocol.CommonQQAwardCondition> commonActionConditions)
    {
        commonQQAwardConditions = new List<protocol.CommonQQAwardCondition>(commonActionConditions);
    }
    //新活动界面更新
    public void update(List<protocol.CommonWeAwardCondition> commonActionConditions)
    {
        commonWeAwardConditions = new List<protocol.CommonWeAwardCondition>(commonActionConditions);
    }
    //活动界面更新方法
    public void update(List<protocol.CommonLevelAwardList> commonLevelAwardLists)
    {
        
        this.commonLevelAwards = new List<protocol.CommonLevelAwardList>(commonLevelAwardLists);
        // Sets redPoint on the limit action whose actId equals the number of limit actions. It
        // runs after the copy, so isTheLevelGetState sees the new awards.
        this.commonLimitActions.Find(x => x.actId == commonLimitActions.Count).redPoint = isTheLevelGetState();
        // Awards with state false come first, then by ascending level. A state-false x against a
        // state-true y gives -(1)*2 plus or minus 1, which is always negative.
        this.commonLevelAwards.Sort((x, y) => -((!x.state).CompareTo(!y.state)) * 2 + x.level.CompareTo(y.level));
    }
    //活动界面更新方法
    public void update(List<protocol.CommonActionBoxSlot> commonActionBoxSlots)
    {
        this.commonActionBoxSlots = new List<protocol.CommonActionBoxSlot>(commonActionBoxSlots);
        this.commonActionBoxSlots.Sort((x, y) => x.Index.CompareTo(y.Index));
    }
    //活动界面更新方法
    public void update(List<protocol.CommonActionBox> commonActionBoxs)
    {
        this.commonActionBoxs = new List<protocol.CommonActionBox>(commonActionBoxs);
        // Boxes with State 1 come first, then State 0, then any other state, each group by
        // ascending HuoId. The weights 8 and 4 keep the groups apart: State 1 against State 0
        // gives -8 + 4 plus or minus 1, which is -3 or -5.
        this.commonActionBoxs.Sort((x, y) => -((x.State == 1).CompareTo(y.State == 1)) * 8 - ((x.State == 0).CompareTo(y.State == 0)) * 4 + x.HuoId.CompareTo(y.HuoId));
    }
    //活动界面更新方法
    public void update(protocol.CommonActionBox commonActionBoxs)
    {
        // The box must already be stored under the same ActId and HuoId; otherwise FindIndex
        // returns -1 and RemoveAt throws.
        this.commonActionBoxs.RemoveAt(this.commonActionBoxs.FindIndex(x => x.ActId == commonActionBoxs.ActId && x.HuoId == commonActionBoxs.HuoId));
        this.commonActionBoxs.Add(commonActionBoxs);
        this.commonActionBoxs.Sort((x, y) => -((x.State == 1).CompareTo(y.State == 1)) * 8 - ((x.State == 0).CompareTo(y.State == 0)) * 4 + x.HuoId.CompareTo(y.HuoId));
    }

    //活动界面更新方法
    public void update(protocol.CommonActionBoxSlot commonActionBoxs)
    {
        commonActionBoxSlots.RemoveAt(commonActionBoxSlots.FindIndex(x => x.Index == commonActionBoxs.Index));
        commonActionBoxSlots.Add(commonActionBoxs);
        
        for(int i = 0; i < commonActionBoxSlots.Count; i++)
        {
            Debug.Log(commonActionBoxSlots[i].Index);
        }
        // Add appends at the end, so the list is sorted by Index again.
        commonActionBoxSlots.Sort((x, y) => x.Index.CompareTo(y.Index));
    }


    /// <summary>
    /// Returns true when any award has state false and a level at or below the user's level. For
    /// example, user level 10 with a state-false award at level 8 gives true.
    /// </summary>
    public bool isTheLevelGetState()
    {
        if (commonLevelAwards.Count > 0)
        {
            foreach (var level in commonLevelAwards)
            {
                if (level.level <= Model.userVo.commonUser.level && level.state == false)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Uses the same order as the level-award update, for use after award states change in place.
    /// </summary>
    public void resortLevelList()
    {
        this.commonLevelAwards.Sort((x, y) => -((!x.state).CompareTo(!y.state)) * 2 + x.level.CompareTo(y.level));
    }

    public bool ifTheBoxSlotIn(int id)
    {
        if (commonActionBoxs.Find(x => x.SlotIndex == id) == null)
        {
            return false;
        }
        else
        {
            return true;
        }
        
    }

    /// <summary>
    /// Returns the first box whose SlotIndex equals id, or null when there is none.
    /// </summary>
    public protocol.CommonActionBox findTheBoxSlotInItem(int id)
    {
        var box = commonActionBoxs.Find(x => x.SlotIndex == id);
        return box;
    }
}
