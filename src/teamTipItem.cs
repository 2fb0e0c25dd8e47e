using protocol;

/// <summary>
/// One team invitation received (MSG.TeamByApply); TeamTipProxy keeps the last five.
/// </summary>
public class teamTipItem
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

    /// <summary>
    /// Copies every field out of the response, so the item holds no reference to it and can be
    /// refilled for each new invitation.
    /// </summary>
    public void setValue(TeamByApplyResponse response)
    {
        teamId = response.teamId;
        applyUid = response.uid;
        playerInviteName = response.name;
        headImage = response.headImage;
        headBoxId = response.headBoxId;
        vipLevel = response.vipLevel;
        rankId = response.rankId;
        maxRankId = response.maxRankId;
        isBanPick = response.isBanPick;
        battleType = response.battleType;
        teamType = response.teamType;
    }
}
