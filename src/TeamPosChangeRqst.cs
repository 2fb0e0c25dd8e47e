/*
 * Builds a position change carrying tId and the new pos, wrapped in a TeamPosChangeRequest under
 * MSG.TeamPosChange.
 */
using protocol;

/// <summary>
/// 更换战队位置
/// </summary>
public class TeamPosChangeRqst : BaseRqst {
	public TeamPosChangeRqst(int tId, int pos) : base(MSG.TeamPosChange) {
		request = new Request();
		TeamPosChangeRequest realRequest = new TeamPosChangeRequest();
		realRequest.tId = tId;
		realRequest.pos = pos;
		request.teamPosChangeRequest = realRequest;
	}
}
