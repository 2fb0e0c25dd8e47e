/*
 * Builds a team creation message: battleType, teamType and isBanPick set the team mode, and
 * clientVersion is passed along as given, under MSG.TeamCreate.
 */
using protocol;

/// <summary>
/// 建立PVP战队
/// </summary>
public class TeamCreateRqst : BaseRqst {
	public TeamCreateRqst(BATTLE_TYPE battleType, TEAM_TYPE teamType, string clientVersion, bool isBanPick) : base(MSG.TeamCreate) {
		request = new Request();
		TeamCreateRequest realRequest = new TeamCreateRequest();
		realRequest.battleType = battleType;
		realRequest.teamType = teamType;
		realRequest.clientVersion = clientVersion;
		realRequest.isBanPick = isBanPick;
		request.teamCreateRequest = realRequest;
	}
}
