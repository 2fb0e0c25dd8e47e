/*
 * Builds the start-matching message carrying plunderArmyId and plunderDifficulty in a
 * TeamBeginMatchRequest, tagged MSG.TeamBeginMatch.
 */
using protocol;

/// <summary>
/// 开始匹配
/// </summary>
public class TeamBeginMatchRqst : BaseRqst {
	public TeamBeginMatchRqst(int plunderArmyId, int plunderDifficulty) : base(MSG.TeamBeginMatch) {
		request = new Request();
		TeamBeginMatchRequest realRequest = new TeamBeginMatchRequest();
		realRequest.plunderArmyId = plunderArmyId;
		realRequest.plunderDifficulty = plunderDifficulty;
		request.teamBeginMatchRequest = realRequest;
	}
}
