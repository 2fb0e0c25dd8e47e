/*
 * Client-side store of the player's army state, filled from server responses. ArmyInfoResponse
 * sets the army id, role, army list, free count, devote totals and sign-in time.
 * ArmySignInResponse refreshes the devote totals and rank, and ArmyDevoteInfoResponse sets the
 * weekly devote value and reward states. List setters copy incoming lists into new ones, and
 * updateArmyUserList sorts the members and also rebuilds armyUsers as the subset with commander 2.
 */
using System;
using System.Collections.Generic;
using protocol;

public class ArmyVo
{
    public int armyId;
    public int myCommander;
    public CommonArmy myCommonArmy;
    public int freeCount;
    public long lastSignInUnix;     // 签到时间

    public int weekDeviteValue;     // 个人本周供献值
    public int armyWeekDevoteValue; // 军团本周供献值
    public int armyRank;            // 军团本周排行

    public int surveyArmyRank;      // 个人总排名
    public int surveyAllDevoteValue;    // 个人总供献
    public int surVeyWeekDevoteValue;   // 个人周供献
    public List<CommonArmy> armyMemberInfos = new List<CommonArmy>();

    public List<CommonArmyUser> menberInfos = new List<CommonArmyUser>(); // 成员信息 
    public List<CommonArmyUser> armyUsers = new List<CommonArmyUser>();

    public List<CommonDevoteRewardState> rewardStateList = new List<CommonDevoteRewardState>();    // 活动状态
    public List<CommonDevoteNum> devoteNumList = new List<CommonDevoteNum>();           // 物资次数

    public void updateArmyDevote(ArmyDevoteInfoResponse response)
    {
        weekDeviteValue = response.weekDevoteValue;
        // The response list is copied before sorting, so the response's own list keeps its order.
        // The reward states end up in ascending id order.
        rewardStateList = new List<CommonDevoteRewardState>(response.rewardStateList);
        rewardStateList.Sort((x, y) =>
            {
                return x.id.CompareTo(y.id);
            }
            );
        devoteNumList = new List<CommonDevoteNum>(response.numList);

        armyWeekDevoteValue = response.armyWeekDevoteValue;
        armyRank = response.armyRank;
    }

    public void update(ArmyInfoResponse armyInfoResponse)
    {
        updateMyCommander(armyInfoResponse.myCommander);
        // Order matters here. updateMyCommonArmy runs after updateArmyId and, when army is not
        // null, overwrites armyId with army.id, so the army object's id wins over the response's
        // armyId field.
        updateArmyId(armyInfoResponse.armyId);
        updateArmyList(armyInfoResponse.armyList);
        updateMyCommonArmy(armyInfoResponse.army);
        freeCount = armyInfoResponse.freeCount;

        surveyAllDevoteValue = armyInfoResponse.allDevoteValue;
        surVeyWeekDevoteValue = armyInfoResponse.weekDevoteValue;

        armyWeekDevoteValue = armyInfoResponse.weekDevoteValue;

        surveyArmyRank = armyInfoResponse.rank;

        lastSignInUnix = armyInfoResponse.lastSignInUnix;

    }

    public void update(long lastSignInUnix)
    {
        this.lastSignInUnix = lastSignInUnix;
    }

    public void update(ArmySignInResponse response)
    {
        surveyAllDevoteValue = response.allDevoteValue;
        surVeyWeekDevoteValue = response.weekDevoteValue;

        armyWeekDevoteValue = response.weekDevoteValue;

        surveyArmyRank = response.rank;
    }

    public void updateMyCommonArmy(CommonArmy myCommonArmy)
    {
        this.myCommonArmy = myCommonArmy;
        if (this.myCommonArmy != null)
        {
            updateArmyId(this.myCommonArmy.id);
        }
    }

    public void updateMyCommander(int myCommander)
    {
        this.myCommander = myCommander;
    }

    public void updateArmyId(int armyId)
    {
        this.armyId = armyId;
    }

    public void updateArmyList(List<CommonArmy> armyList)
    {
        // A null list becomes an empty list, so readers can iterate armyMemberInfos without a null
        // check.
        if (armyList == null)
        {
            armyMemberInfos = new List<CommonArmy>();
        }
        else
        {
            armyMemberInfos = new List<CommonArmy>(armyList);
        }
    }

    public void updateArmyUserList(List<CommonArmyUser> armyUserList)
    {
        if (armyUserList == null)
        {
            menberInfos = new List<CommonArmyUser>();
        }
        else
        {
            menberInfos.Clear();
            // sortArmyUsers sorts the given list in place and returns that same list, so
            // menberInfos becomes the caller's list rather than a copy.
            menberInfos = sortArmyUsers(armyUserList);
        }
    }

    // 某种排序
    public List<CommonArmyUser> sortArmyUsers(List<CommonArmyUser> armyUsers)
    {
        // Weighted comparison: when each CompareTo gives -1, 0 or 1, the commander term (±4)
        // outweighs the other two combined (at most 3). Members therefore order by commander
        // ascending, then by weekDevoteValue descending, then by uid. Example: x with commander 1
        // and y with commander 2 gives -4 plus at most 3, so x comes first whatever the devote
        // values.
        armyUsers.Sort(
            (x, y) =>
            {
                return
                    x.commander.CompareTo(y.commander) * 4 +
                    -x.weekDevoteValue.CompareTo(y.weekDevoteValue) * 2 +
                    x.uid.CompareTo(y.uid)
                ;
            }
        );

        // armyUsers is replaced by the members whose commander is 2, taken from the now-sorted
        // list.
        this.armyUsers = new List<CommonArmyUser>();
        this.armyUsers = armyUsers.FindAll((x) => {
            return x.commander == 2;
        });
        return armyUsers;
    }

    public Boolean isSignToday()
    {
        // Compares only the day-of-month of the last sign-in time with that of now: it returns
        // false when they match and true when they differ.
        DateTime sighInDateTime = Proxy.timeProxy.getDateTime(lastSignInUnix);
        int day = sighInDateTime.Day;
        int nowDay = Proxy.timeProxy.getNowDateTime().Day;
        if (day.Equals(nowDay))
        {
            return false;
        }
        return true;
    }
}
