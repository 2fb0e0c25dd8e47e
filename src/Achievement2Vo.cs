/*
 * Keeps the player's achievement records and level records as received, and derives two views from
 * them. updataAchievement stores a copy of the records and immediately rebuilds
 * commonAchievementListCopy through getAchievement2List, so that list is only as fresh as the last
 * update call. setAchievementTipList filters the stored records by the type held in
 * Proxy.achievement2TipProxy, so that type must be set before it is called. Every lookup goes
 * through BaseData.AchievementBaseMap, keyed by achievementId.
 */
using System.Collections.Generic;
using System.Linq;

public class Achievement2Vo
{
    // Fields
    public List<protocol.CommonAchievement> commonAchievementList = new List<protocol.CommonAchievement>();

    public List<protocol.CommonAchievement> commonAchievement3ListCopy = new List<protocol.CommonAchievement>();
    public List<protocol.CommonAchievement> commonAchievementListCopy = new List<protocol.CommonAchievement>();
    public List<protocol.CommonAchievementLevel> commonAchievementLevelList = new List<protocol.CommonAchievementLevel>();

    // Methods
    public void updataAchievement(List<protocol.CommonAchievement> commonAchievementList)
    {
        // Copying the incoming list means later changes to the caller's list do not reach this
        // object; the summary below is built from this copy.
        this.commonAchievementList = new List<protocol.CommonAchievement>(commonAchievementList);
        commonAchievementListCopy = new List<protocol.CommonAchievement>(this.getAchievement2List());
    }

    public void updataAchievementLevel(List<protocol.CommonAchievementLevel> commonAchievementLevelList)
    {
        this.commonAchievementLevelList = new List<protocol.CommonAchievementLevel>(commonAchievementLevelList);
    }

    public void setAchievementTipList()
    {
        commonAchievement3ListCopy = new List<protocol.CommonAchievement>(getAchievementTip(Proxy.achievement2TipProxy.type));
    }

    /// <summary>
    /// Returns the stored records whose base entry has the given Type, in their stored order; empty
    /// when none match.
    /// </summary>
    public List<protocol.CommonAchievement> getAchievementTip(int Type)
    {
        List<protocol.CommonAchievement> tipList = new List<protocol.CommonAchievement>();
        foreach (protocol.CommonAchievement item in this.commonAchievementList)
        {
            if (BaseData.AchievementBaseMap[item.achievementId].Type != Type)
            {
                continue;
            }
            else
            {
                tipList.Add(item);
            }
        }
        return tipList;
    }

    public List<protocol.CommonAchievement> getAchievement2List()
    {
        List<protocol.CommonAchievement> achievement2List = new List<protocol.CommonAchievement>();
        // Types run from 1 to the Type of the map's last enumerated entry, so each type in that
        // range gets one pass, including types with no records.
        for (int i = 1; i <= BaseData.AchievementBaseMap.LastOrDefault().Value.Type; i++)
        {
            protocol.CommonAchievement temp = new protocol.CommonAchievement();
            // An achievementId of -1 marks a type with no records; such entries are dropped before
            // sorting.
            temp.achievementId = -1;
            temp.goalNum = -1;
            foreach (protocol.CommonAchievement item in this.commonAchievementList)
            {
                if (BaseData.AchievementBaseMap[item.achievementId].Type != i)
                {
                    continue;
                }
                else
                {
                    if (temp.achievementId <= 0)
                    {                                                           //赋初值
                        temp.achievementId = item.achievementId;
                        temp.goalNum = item.goalNum;
                        temp.rewardState = item.rewardState;
                    }
                    // Only records whose goalNum has reached the base GoalNum can lower
                    // rewardState or move temp up; the first record seeds temp even when
                    // unreached.
                    if (BaseData.AchievementBaseMap[item.achievementId].GoalNum <= item.goalNum)
                    {
                        if (temp.rewardState)
                        {                                                       //温习优先级
                            if (!item.rewardState)
                            {
                                temp.rewardState = false;
                            }
                        }
                        if (temp.achievementId < item.achievementId)
                        {
                            temp.achievementId = item.achievementId;         //更新temp为到达状态后的最高级
                            temp.goalNum = item.goalNum;
                        }
                    }
                }
            }
            if ((i != 9) && (i != 11))                                          //屏蔽9,11类成就升级提示
            {
                if (temp.achievementId != -1)
                {
                    achievement2List.Add(temp);                                 //结构赋值加入图标显示数组中
                }
            }
        }
        // Icon comparison is weighted by 4 so it outweighs the rewardState comparison: higher Icon
        // sorts first, and on equal Icon a true rewardState comes before false. E.g. Icon 5
        // against Icon 3 gives -4, putting the Icon 5 entry first.
        achievement2List.Sort(delegate(protocol.CommonAchievement x, protocol.CommonAchievement y)
        {
            return -BaseData.AchievementBaseMap[x.achievementId].Icon.CompareTo((BaseData.AchievementBaseMap[y.achievementId].Icon)) * 4 - x.rewardState.CompareTo(y.rewardState);
        });                                                                     //先按照图标排序再按照state
        return achievement2List;
    }

    /// <summary>
    /// True unless id is the key of the last enumerated map entry of its own Type, that is, unless
    /// it is that type's final achievement.
    /// </summary>
    public bool isUpgradeItem(int id)
    {
        int Type = BaseData.AchievementBaseMap[id].Type;
        return !(id == BaseData.AchievementBaseMap.LastOrDefault(x => x.Value.Type == Type).Key);
    }
}
