/*
 * Builds the remove-robot message naming tId and the pos to clear, wrapped in a
 * TeamRobotRemoveRequest under MSG.TeamRobotRemove.
 */
using protocol;

/// <summary>
/// 从战队移除机器人
/// </summary>
public class TeamRobotRemoveRqst : BaseRqst {
	public TeamRobotRemoveRqst(int tId, int pos) : base(MSG.TeamRobotRemove) {
		request = new Request();
		TeamRobotRemoveRequest realRequest = new TeamRobotRemoveRequest();
		realRequest.tId = tId;
		realRequest.pos = pos;
		request.teamRobotRemoveRequest = realRequest;
	}
}
