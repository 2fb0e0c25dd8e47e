/*
 * Builds a reward claim identified by a single id, wrapped in an InviteRechargeBackTakeRequest and
 * tagged MSG.InviteRechargeBackTake.
 */
using protocol;

/// <summary>
/// 被邀请者领取邀请者奖励
/// </summary>
public class InviteRechargeBackTakeRqst : BaseRqst {
	public InviteRechargeBackTakeRqst(int id) : base(MSG.InviteRechargeBackTake) {
		request = new Request();
		InviteRechargeBackTakeRequest realRequest = new InviteRechargeBackTakeRequest();
		realRequest.id = id;
		request.inviteRechargeBackTakeRequest = realRequest;
	}
}
