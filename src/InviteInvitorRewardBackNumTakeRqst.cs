/*
 * Builds the inviter's returning-count reward claim: num is stored unchecked in an
 * InviteInvitorRewardBackNumTakeRequest, attached to a new Request under
 * MSG.InviteInvitorRewardBackNumTake.
 */
using protocol;

/// <summary>
/// 邀请者领取回归人数奖励
/// </summary>
public class InviteInvitorRewardBackNumTakeRqst : BaseRqst {
	public InviteInvitorRewardBackNumTakeRqst(int num) : base(MSG.InviteInvitorRewardBackNumTake) {
		request = new Request();
		InviteInvitorRewardBackNumTakeRequest realRequest = new InviteInvitorRewardBackNumTakeRequest();
		realRequest.num = num;
		request.inviteInvitorRewardBackNumTakeRequest = realRequest;
	}
}
