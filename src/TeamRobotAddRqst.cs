/*
 * Builds the add-robot message carrying only tId, wrapped in a TeamRobotAddRequest under
 * MSG.TeamRobotAdd.
 */
using protocol;

/// <summary>
/// 添加机器人进入战队
/// </summary>
public class TeamRobotAddRqst : BaseRqst {
	public TeamRobotAddRqst(int tId) : base(MSG.TeamRobotAdd) {
		request = new Request();
		TeamRobotAddRequest realRequest = new TeamRobotAddRequest();
		realRequest.tId = tId;
		request.teamRobotAddRequest = realRequest;
	}
}
