/*
 * Builds a team join application: byApplyUid and teamId name the target, while battleType,
 * teamType and isBanPick describe the mode; all five fields are copied unchanged under
 * MSG.TeamApply.
 */
using protocol;

/// <summary>
/// 发送加入战队的申请
/// </summary>
public class TeamApplyRqst : BaseRqst {
	public TeamApplyRqst(string byApplyUid, long teamId, BATTLE_TYPE battleType, TEAM_TYPE teamType, bool isBanPick) : base(MSG.TeamApply) {
		request = new Request();
		TeamApplyRequest realRequest = new TeamApplyRequest();
		realRequest.byApplyUid = byApplyUid;
		realRequest.teamId = teamId;
		realRequest.battleType = battleType;
		realRequest.teamType = teamType;
		realRequest.isBanPick = isBanPick;
		request.teamApplyRequest = realRequest;
	}
}
