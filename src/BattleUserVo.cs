/*
 * Holds one player's battle state. It is built from a TeamBattleUser when the battle starts and
 * refreshed from BattleUser messages through update. It also answers whether the player is in
 * ban/pick, whether a ban/pick step is theirs, and which bubble id to show for a type.
 */
using System.Collections.Generic;
/*************************************************
    功能：战场玩家数据
*************************************************/
using protocol;
using UnityEngine;

public class BattleUserVo
{
    // 玩家唯一标示UID
    public string uid;
    // 是否是机器人
    public bool isRobot;
    // 队伍,1:红方，2：蓝方
    public int tId;
    // 战场状态(占位等)
    public BATTLE_STATUS status;
    // 战场状态显示数据
    public BattleData battleData;
    // 助战英雄
    public int helpHeroId;
    // 队伍位置
    public int pos;
    public BattleUserVo()
    {
    }

    public BattleUserVo(string uid, bool isRobot, int tId, BATTLE_STATUS status, BattleData battleData, int helpHeroId, int pos)
    {
        this.uid = uid;
        this.isRobot = isRobot;
        this.tId = tId;
        this.status = status;
        this.battleData = battleData;
        this.helpHeroId = helpHeroId;
        this.pos = pos;
    }

    /// <summary>
    /// status is not set here and keeps its default until update. battleData comes from
    /// Utils.DeepCopyWithBinarySerialize rather than being the message's own object.
    /// </summary>
    public BattleUserVo(TeamBattleUser user)
    {
        uid = user.uid;
        isRobot = user.isRobot;
        battleData = Utils.DeepCopyWithBinarySerialize(user.battleData);
        tId = user.tId;
        pos = user.pos;
    }

    /// <summary>
    /// battleData must be non-null before this is called, and the parameterless constructor does
    /// not set it. Lists are cleared and refilled. The bubble map is converted entry by entry
    /// because the message and BattleData use different entry types.
    /// </summary>
    public void update(BattleUser battleUser)
    {
        isRobot = battleUser.isRobot;
        tId = battleUser.tId;
        status = battleUser.status;
        pos = battleUser.pos;

        battleData.heroId = battleUser.heroId;
        battleData.skinId = battleUser.skinId;
        battleData.armsSkillIdList.Clear();
        battleData.armsSkillIdList.AddRange(battleUser.armsSkillIdList);
        battleData.commonBattleBubbleMap.Clear();
        foreach (protocol.BattleUser.CommonBattleBubbleMapEntry commonBattleBubbleMapEntry in battleUser.commonBattleBubbleMap)
        {
            protocol.BattleData.CommonBattleBubbleMapEntry entry = new BattleData.CommonBattleBubbleMapEntry();
            entry.key = commonBattleBubbleMapEntry.key;
            entry.value = commonBattleBubbleMapEntry.value;
            battleData.commonBattleBubbleMap.Add(entry);
        }

        helpHeroId = battleUser.helpHeroId;
        // Proficiency, star level, awake level and medal are copied only for non-robot players
        // whose message has isSend false; otherwise the previous values stay.
        if (!isRobot && !battleUser.isSend)
        {
            battleData.proficiency = battleUser.proficiency;
            battleData.starLevel = battleUser.starLevel;
            battleData.awakeLevel = battleUser.awakeLevel;
            battleData.medalInfo = battleUser.medalInfo;
        }
    }

    public bool isBanPick()
    {
        return status == BATTLE_STATUS.SEL;
    }

    public bool isTurn(CommonBanPickStep commonBanPickStep)
    {
        if (commonBanPickStep == null)
        {
            return false;
        }
        // Example: a step with tId 1 and posList {0, 2} is the turn of a team 1 player at pos 2,
        // but not of one at pos 1.
        return commonBanPickStep.tId == tId && commonBanPickStep.posList.Contains(pos);
    }

    public int getBattleBubbleId(int type)
    {
        for (int i = 0; i < battleData.commonBattleBubbleMap.Count; i++)
        {
            if (battleData.commonBattleBubbleMap[i].key == type)
            {
                return battleData.commonBattleBubbleMap[i].value;
            }
        }
        // The first entry with a matching key wins. If none matches, the default show tool's
        // BubbleId for that type is used.
        return Proxy.userProxy.getDefaultShowToolBaseVo(type).BubbleId;
    }
}
