/*
 * Builds the sweep-reward query carrying only the isTeam flag; the wrapper property is spelled
 * pVEAwardInfoRequest.
 */
using protocol;

/// <summary>
/// 查询关卡扫荡奖励
/// </summary>
public class PVEAwardInfoRqst : BaseRqst {
	public PVEAwardInfoRqst(bool isTeam) : base(MSG.PVEAwardInfo) {
		request = new Request();
		PVEAwardInfoRequest realRequest = new PVEAwardInfoRequest();
		realRequest.isTeam = isTeam;
		request.pVEAwardInfoRequest = realRequest;
	}
}
