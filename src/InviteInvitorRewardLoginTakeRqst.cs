/*
 * Builds the inviter's login-reward claim for one uid: the string goes into an
 * InviteInvitorRewardLoginTakeRequest, attached under MSG.InviteInvitorRewardLoginTake.
 */
using protocol;

/// <summary>
/// 邀请者领取登录奖励
/// </summary>
public class InviteInvitorRewardLoginTakeRqst : BaseRqst {
	public InviteInvitorRewardLoginTakeRqst(string uid) : base(MSG.InviteInvitorRewardLoginTake) {
		request = new Request();
		InviteInvitorRewardLoginTakeRequest realRequest = new InviteInvitorRewardLoginTakeRequest();
		realRequest.uid = uid;
		request.inviteInvitorRewardLoginTakeRequest = realRequest;
	}
}
