/*
 * Builds a join for an existing team by teamId, with clientVersion, battleType, teamType and
 * isBanPick copied in as well; TeamCreateRqst carries the same four fields.
 */
using protocol;

/// <summary>
/// 加入某个玩家建立的战队
/// </summary>
public class TeamJoinRqst : BaseRqst {
	public TeamJoinRqst(long teamId, string clientVersion, BATTLE_TYPE battleType, TEAM_TYPE teamType, bool isBanPick) : base(MSG.TeamJoin) {
		request = new Request();
		TeamJoinRequest realRequest = new TeamJoinRequest();
		realRequest.teamId = teamId;
		realRequest.clientVersion = clientVersion;
		realRequest.battleType = battleType;
		realRequest.teamType = teamType;
		realRequest.isBanPick = isBanPick;
		request.teamJoinRequest = realRequest;
	}
}
