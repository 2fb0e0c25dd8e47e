/*
 * Battle-wide model: the battle type settings, the player maps keyed by uid, the clone-mode data
 * and the owned battle bubbles. initBattleUserVos builds the player maps from the team list at
 * battle start. After that, updateBattleUserVos and updateBattleCloneUserVos refresh existing
 * entries from BattleUser messages and skip players not already in a map. The bubble methods match
 * commonBattleBubbles entries by type and id, and each setTheBattleType overload writes a
 * different subset of the type fields.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary>
/// 战场Vo
/// </summary>
public class BattleVo
{
    public BATTLE_TYPE battleType;
    public BATTLE_TYPE randBattleType; // 随机模式才有的属性
    public TEAM_TYPE teamType;
    public long battleId;
    public bool isObserver;
    public bool isBanPick;
    public string battleMap;
    /// <summary>
    /// Main player map, rebuilt by initBattleUserVos. getBattleUserVo returns null for unknown
    /// uids.
    /// </summary>
    public Dictionary<string, BattleUserVo> uid2BattleUserVo;
    /// <summary>
    /// Clone battle map. It is filled only when battleType is CLONE, with BattleUserVo objects
    /// separate from those in the main map.
    /// </summary>
    public Dictionary<string, BattleUserVo> uid2BattleCloneUserVo;
    public List<int> bossIds = new List<int>();
    public List<MapFieldEntry> cloneList = new List<MapFieldEntry>(); //怪物分身中boss
    public int plunderArmyId; //掠夺的军团
    public string plunderArmyName; //掠夺的军团名字
    public List<CommonBattleBubble> commonBattleBubbles = new List<CommonBattleBubble>();
    public BattleVo()
    {
        uid2BattleUserVo = new Dictionary<string, BattleUserVo>();
        uid2BattleCloneUserVo = new Dictionary<string, BattleUserVo>();
    }

    public void resetBattleBubble(CommonBattleBubble commonBattleBubble)
    {
        // Acts only on a bubble that is not bought and whose expireTime span is negative. It then
        // builds a bought default bubble of the same type from a FightShowToolBaseMap entry with
        // IsDefault 1; if several entries match, the last one in enumeration order wins.
        if (commonBattleBubble.isBuy == false && Proxy.timeProxy.getSpan(commonBattleBubble.expireTime) < 0)
        {
            //时间已经过期,选择默认值
            foreach (FightShowToolBaseVo fightShowToolBaseVo in BaseData.FightShowToolBaseMap.Values)
            {
                if (fightShowToolBaseVo.Type == commonBattleBubble.bubbleType &&
                    fightShowToolBaseVo.IsDefault == 1)
                {
                    commonBattleBubble = new CommonBattleBubble();
                    commonBattleBubble.bubbleType = fightShowToolBaseVo.Type;
                    commonBattleBubble.bubbleId = fightShowToolBaseVo.BubbleId;
                    commonBattleBubble.isBuy = true;
                }
            }

        }
    }

    public void initCommonbattleBubble(List<CommonBattleBubble> commonBattleBubbleList)
    {
        // References from the given list are copied into the existing list, so later updates
        // through updateBattleBubble edit those same objects.
        commonBattleBubbles.Clear();
        foreach (CommonBattleBubble commonBattleBubble in commonBattleBubbleList)
        {
            commonBattleBubbles.Add(commonBattleBubble);
        }
    }

    public List<CommonBattleBubble> getCommonBattleBubblesByType(int type)
    {
        List<CommonBattleBubble> list = new List<CommonBattleBubble>();
        for (int i = 0; i < commonBattleBubbles.Count; i++)
        {
            if (commonBattleBubbles[i].bubbleType == type)
            {
                list.Add(commonBattleBubbles[i]);
            }
        }
        return list;
    }

    public void updateBattleBubble(CommonBattleBubble commonBattleBubble)
    {
        // Matching needs both type and id, so bubbleId never changes on a match and only
        // expireTime and isBuy are refreshed. A bubble with a new id for an existing type is added
        // as another entry.
        CommonBattleBubble sameType = commonBattleBubbles.Find((a) =>
             {
                 return a.bubbleType == commonBattleBubble.bubbleType && a.bubbleId == commonBattleBubble.bubbleId;
             });
        if (sameType == null)
        {
            commonBattleBubbles.Add(commonBattleBubble);
        }
        else
        {
            sameType.bubbleId = commonBattleBubble.bubbleId;
            sameType.expireTime = commonBattleBubble.expireTime;
            sameType.isBuy = commonBattleBubble.isBuy;
        }
    }

    public bool isBattleBubbleWear(int bubbleType, int bubbleId)
    {
        CommonBattleBubble sameType = commonBattleBubbles.Find((a) =>
        {
            return bubbleType == a.bubbleType && bubbleId == a.bubbleId;
        });
        return sameType != null;
    }


    public void initBattleUserVos(List<TeamBattleUser> userList)
    {
        uid2BattleUserVo.Clear();
        for (int i = 0; i < userList.Count; i++)
        {
            BattleUserVo battleUserVo = new BattleUserVo(userList[i]);
            // On a duplicate uid the whole user list is logged and the first entry is kept. The
            // team id check below still runs for the duplicate.
            if (uid2BattleUserVo.ContainsKey(battleUserVo.uid))
            {
                string log = string.Empty;
                foreach (TeamBattleUser user in userList)
                {
                    log += string.Format("{0}\n", Utils.getProtoMessageData(user));
                }
                Debug.LogError(string.Format("战斗用户有相同的uid  ： {0}", log));
            }
            else
            {
                uid2BattleUserVo.Add(battleUserVo.uid, battleUserVo);
            }

            if (AppDelegate.UID.Equals(battleUserVo.uid))
            {
                //要放到uid2BattleUserVo.add后，因为battle会请求下self的数据
                SingtonMgr.gameManager.MyTeamId = battleUserVo.tId;
            }
        }
        // Clone battles get a second map built from the same list with new BattleUserVo objects.
        // cloneList is emptied until updateBattleCloneList fills it, so isCloneMode is false in
        // between.
        if (battleType == BATTLE_TYPE.CLONE)
        {
            uid2BattleCloneUserVo.Clear();
            cloneList.Clear();
            for (int i = 0; i < userList.Count; i++) //第一次更新的分身战场数据
            {

                BattleUserVo battleUserVo = new BattleUserVo(userList[i]);
                if (uid2BattleCloneUserVo.ContainsKey(battleUserVo.uid))
                {
                    string log = string.Empty;
                    foreach (TeamBattleUser user in userList)
                    {
                        log += string.Format("{0}\n", Utils.getProtoMessageData(user));
                    }
                    Debug.LogError(string.Format("战斗用户有相同的uid  ： {0}", log));
                    continue;
                }
                else
                {
                    uid2BattleCloneUserVo.Add(battleUserVo.uid, battleUserVo);
                }
            }
        }
    }

    public BattleUserVo getBattleUserVo(string uid)
    {
        if (uid2BattleUserVo.ContainsKey(uid))
        {
            return uid2BattleUserVo[uid];
        }
        else
        {
            return null;
        }
    }

    public BattleUserVo getBattleCloneUserVo(string uid)
    {
        if (uid2BattleCloneUserVo.ContainsKey(uid))
        {
            return uid2BattleCloneUserVo[uid];
        }
        else
        {
            return null;
        }
    }

    public BattleUserVo getBattleUserVo(int tid, int pos)
    {
        // Linear search. If two players share team and position, whichever the dictionary
        // enumerates first is returned.
        foreach (BattleUserVo battleUserVo in uid2BattleUserVo.Values)
        {
            if (battleUserVo.tId == tid && battleUserVo.pos == pos)
            {
                return battleUserVo;
            }
        }
        return null;
    }

    public void updateBattleUserVos(List<BattleUser> userList)
    {
        for (int i = 0; i < userList.Count; i++)
        {
            BattleUser battleUser = userList[i];
            // When the Constant overrides are non-zero, the incoming BattleUser is changed in
            // place. The local player and all other players have separate hero and skin overrides,
            // and a skin of 0 falls back to the hero's base skin.
            if (battleUser.uid == AppDelegate.UID)
            {
                if (Constant.useHeroIdInnerBattle != 0)
                {
                    battleUser.heroId = (int)Constant.useHeroIdInnerBattle;
                    battleUser.skinId = Constant.useSkinIdInnerBattle;
                    if (battleUser.skinId == 0)
                    {
                        battleUser.skinId = Model.userVo.getBaseSkinId(battleUser.heroId);
                    }
                }
            }
            else
            {
                if (Constant.otherUseHeroIdInnerBattle != 0)
                {
                    battleUser.heroId = (int)Constant.otherUseHeroIdInnerBattle;
                    battleUser.skinId = Constant.otherUseSkinIdInnerBattle;
                    if (battleUser.skinId == 0)
                    {
                        battleUser.skinId = Model.userVo.getBaseSkinId(battleUser.heroId);
                    }
                }
            }
            // Users without an entry from initBattleUserVos are ignored rather than added.
            BattleUserVo battleUserVo = getBattleUserVo(battleUser.uid);
            if (battleUserVo == null)
            {
                continue;
            }
            battleUserVo.update(battleUser);
        }
    }

    /// <summary>
    /// Same refresh as updateBattleUserVos, applied to the clone map and without the hero
    /// overrides.
    /// </summary>
    public void updateBattleCloneUserVos(List<BattleUser> userCloneList)
    {   

        for (int i = 0; i < userCloneList.Count; i++)
        {
            BattleUser battleCloneUser = new BattleUser();
            battleCloneUser = userCloneList[i];

            BattleUserVo battleCloneUserVo = getBattleCloneUserVo(battleCloneUser.uid);
            if (battleCloneUserVo == null)
            {
                continue;
            }
            battleCloneUserVo.update(battleCloneUser);
        }
    }

    public void updateBattleCloneList(List<MapFieldEntry> clonelist)
    {
        // A new list is made from the argument, so later changes to the caller's list do not reach
        // cloneList.
        cloneList = new List<MapFieldEntry>(clonelist);
    }

    /// <summary>
    /// Returns a new list, empty if no clone player is on team tid. The order follows dictionary
    /// enumeration.
    /// </summary>
    public List<BattleUserVo> getBattleCloneUserVos(int tid)
    {
        List<BattleUserVo> battleUserVos = new List<BattleUserVo>();
        foreach (BattleUserVo battleUserVo in uid2BattleCloneUserVo.Values)
        {
            if (battleUserVo.tId == tid)
            {
                battleUserVos.Add(battleUserVo);
            }
        }
        return battleUserVos;

    }

    public List<BattleUserVo> getBattleUserVos(int tid)
    {
        List<BattleUserVo> battleUserVos = new List<BattleUserVo>();
        foreach (BattleUserVo battleUserVo in uid2BattleUserVo.Values)
        {
            if (battleUserVo.tId == tid)
            {
                battleUserVos.Add(battleUserVo);
            }
        }
        return battleUserVos;

    }

    public bool isCloneMode()
    {
        // Both conditions are needed: a CLONE battle is not in clone mode until
        // updateBattleCloneList has supplied entries.
        if (battleType == BATTLE_TYPE.CLONE && cloneList.Count > 0)
        {
            return true;
        }
        return false;


    }
    public void RefreshNewDayData()
    {

        View.battleView.battlePvEPanel.redraw();

    }

    /// <summary>
    /// isBanPick is written on Model.battleVo, not through this, and is true only for MAX_RANK.
    /// randBattleType is left unchanged.
    /// </summary>
    public void setTheBattleType(BATTLE_TYPE battleType, TEAM_TYPE teamType)
    {
        this.battleType = battleType;
        this.teamType = teamType;
        if (battleType == BATTLE_TYPE.MAX_RANK)
        {
            Model.battleVo.isBanPick = true;
        }
        else
        {
            Model.battleVo.isBanPick = false;
        }
    }


    /// <summary>
    /// The only overload that writes battleType, teamType, randBattleType and isBanPick together.
    /// </summary>
    public void setTheBattleType(BATTLE_TYPE battleType, TEAM_TYPE teamType, BATTLE_TYPE rankBattleType, bool isBanPick)
    {
        this.battleType = battleType;
        this.teamType = teamType;
        this.randBattleType = rankBattleType;
        this.isBanPick = isBanPick;
    }

    /// <summary>
    /// Leaves randBattleType unchanged.
    /// </summary>
    public void setTheBattleType(BATTLE_TYPE battleType, TEAM_TYPE teamType, bool isBanPick)
    {
        this.battleType = battleType;
        this.teamType = teamType;
        this.isBanPick = isBanPick;
    }

    /// <summary>
    /// Leaves teamType unchanged.
    /// </summary>
    public void setTheBattleType(BATTLE_TYPE battleType, BATTLE_TYPE rankBattleType, bool isBanPick)
    {
        this.battleType = battleType;
        this.randBattleType = rankBattleType;
        this.isBanPick = isBanPick;
    }
}
