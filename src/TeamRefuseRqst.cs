/*
 * Builds a refusal of one applicant, identified by applyUid within teamId, wrapped in a
 * TeamRefuseRequest under MSG.TeamRefuse.
 */
using protocol;

/// <summary>
/// 拒绝加入申请
/// </summary>
public class TeamRefuseRqst : BaseRqst {
	public TeamRefuseRqst(string applyUid, long teamId) : base(MSG.TeamRefuse) {
		request = new Request();
		TeamRefuseRequest realRequest = new TeamRefuseRequest();
		realRequest.applyUid = applyUid;
		realRequest.teamId = teamId;
		request.teamRefuseRequest = realRequest;
	}
}
