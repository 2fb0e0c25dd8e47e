using System.Collections.Generic;
using protocol;

/// <summary>
/// The team invitation popup. Its fields hold the invitation shown (set by BattlePrepareProxy on
/// MSG.TeamByApply, or by a chat line's join button); teamTipItemList keeps the last five received.
/// </summary>
public class TeamTipProxy : UIProxy<TeamTipView>
{
    public long teamId;
    public string applyUid;
    public string playerInviteName;
    public long headImage;
    public int headBoxId;
    public int vipLevel;
    public int rankId;
    public int maxRankId;
    public bool isBanPick;
    public BATTLE_TYPE battleType;
    public TEAM_TYPE teamType;

    public List<teamTipItem> teamTipItemList = new List<teamTipItem>();

    /// <summary>
    /// Drops the invitation shown from the list and shows the newest one left, or closes the
    /// popup when none is left.
    /// </summary>
    public void showNext()
    {
        teamTipItemList.RemoveAll((teamTipItem x) => x.teamId == teamId && x.applyUid == applyUid);
        if (teamTipItemList.Count == 0)
        {
            hide();
            return;
        }
        teamTipItem item = teamTipItemList[teamTipItemList.Count - 1];
        teamId = item.teamId;
        applyUid = item.applyUid;
        playerInviteName = item.playerInviteName;
        headImage = item.headImage;
        headBoxId = item.headBoxId;
        vipLevel = item.vipLevel;
        rankId = item.rankId;
        maxRankId = item.maxRankId;
        isBanPick = item.isBanPick;
        battleType = item.battleType;
        teamType = item.teamType;
        show();
    }
}
