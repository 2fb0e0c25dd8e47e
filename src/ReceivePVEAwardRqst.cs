/*
 * Builds the sweep-reward claim with only the isTeam flag, the same field PVEAwardInfoRqst queries
 * with.
 */
using protocol;

/// <summary>
/// 领取关卡扫荡奖励
/// </summary>
public class ReceivePVEAwardRqst : BaseRqst {
	public ReceivePVEAwardRqst(bool isTeam) : base(MSG.ReceivePVEAward) {
		request = new Request();
		ReceivePVEAwardRequest realRequest = new ReceivePVEAwardRequest();
		realRequest.isTeam = isTeam;
		request.receivePVEAwardRequest = realRequest;
	}
}
