/*
 * Computes the display data for one player card on the loading screen from a BattleUserVo: frame,
 * name, starting percent, proficiency icon, colors and VIP values. The constructor compares the
 * player with the local user and the given team id to choose these. It needs the local user's own
 * entry in Model.battleVo, because it reads that entry's team id.
 */
using System;
using protocol;
using UnityEngine;

public class BattleLoadingItemVo : BaseHeroShowItemVo
{
    public string uid;
    public string bgUserName;
    public string labLoading;
    public string proficiency;
    public string frame;
    public string labUserName;
    public bool isRobot;
    public bool isMyTeamUser;
    public Color heroNameColor;
    public Color userNameColor;
    public Color loadingColor;
    public int vipLevel;
    public BLUE_VIP_TYPE blueVipType;
    public int blueVipLevel;
    public bool isBlueYearVip;

    /// <summary>
    /// tid is the team this card sits under; comparing it with the local user's team marks the card
    /// as friend or enemy.
    /// </summary>
    public BattleLoadingItemVo(int tid, BattleUserVo battleUserVo):base(battleUserVo.battleData.skinId, battleUserVo.battleData.starLevel)
    {
        SkillExpBaseVo skillExpBaseVo = Proxy.heroProxy.getSkillExp(battleUserVo.battleData.heroId, battleUserVo.battleData.proficiency);

        BattleUserVo mineBattleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);

        int rank = battleUserVo.battleData.maxRankId;
        // Rank types missing from the base table fall back to 1.
        int RankType = BaseData.MAxRankBaseMap.ContainsKey(rank) ? BaseData.MAxRankBaseMap[rank].Type : 1;
        uid = battleUserVo.uid;
        bool isMe = uid.Equals(AppDelegate.UID);
        // The local user and same-team players get a rank frame, for example rank type 3 gives
        // "frame_3"; everyone else, and in ONE_VS_ALL all but the local user, get "frame_1".
        frame = (isMe || (SingtonMgr.gameManager.BattleType != BATTLE_TYPE.ONE_VS_ALL && tid == mineBattleUserVo.tId)) ? string.Format("frame_{0}", RankType) : "frame_1";
        labUserName = battleUserVo.battleData.name;
        labLoading = getLoading(0);
        bgUserName = isMe ? "bg_self" : "bg_other";
        proficiency = Proxy.heroProxy.getProficiencyIcon(skillExpBaseVo.Id);
        isMyTeamUser = tid == mineBattleUserVo.tId;
        isRobot = battleUserVo.isRobot;
        // In ONE_VS_ALL every hero name uses the friendly color, since no side counts as the enemy
        // there.
        heroNameColor = SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL || tid == mineBattleUserVo.tId ? Utils.hexToColor("90f546") : Utils.hexToColor("f54646");
        userNameColor = isMe ? Utils.hexToColor("282800") : Utils.hexToColor("ffffff");
        loadingColor = isMe ? Utils.hexToColor("00992f") : Utils.hexToColor("00f0ff");
        initVip(battleUserVo.battleData.vipLevel, battleUserVo.battleData.blueVipType, battleUserVo.battleData.blueVipLevel, battleUserVo.battleData.isBlueYearVip);
    }

    private void initVip(int vipLevel, BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
    {
        this.vipLevel = vipLevel;
        this.blueVipType = blueVipType;
        this.blueVipLevel = blueVipLevel;
        this.isBlueYearVip = isBlueYearVip;
    }

    /// <summary>
    /// Formats a whole percent as text, for example 35 becomes "35%".
    /// </summary>
    public string getLoading(int percent)
    {
        return string.Format("{0}%", percent);
    }
}
