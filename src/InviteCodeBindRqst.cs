/*
 * Builds the invite-code binding message: the code string goes unchanged into an
 * InviteCodeBindRequest, tagged MSG.InviteCodeBind.
 */
using protocol;

/// <summary>
/// 绑定邀请码
/// </summary>
public class InviteCodeBindRqst : BaseRqst {
	public InviteCodeBindRqst(string inviteCode) : base(MSG.InviteCodeBind) {
		request = new Request();
		InviteCodeBindRequest realRequest = new InviteCodeBindRequest();
		realRequest.inviteCode = inviteCode;
		request.inviteCodeBindRequest = realRequest;
	}
}
