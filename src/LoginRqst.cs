/*
 * Builds the login message: all five arguments, including the isReconnect flag, are copied
 * unchanged into a LoginRequest attached under MSG.Login.
 */
using protocol;

/// <summary>
/// 玩家登录
/// </summary>
public class LoginRqst : BaseRqst {
	public LoginRqst(string ptid, int channel, string platformParams, int source, bool isReconnect) : base(MSG.Login) {
		request = new Request();
		LoginRequest realRequest = new LoginRequest();
		realRequest.ptid = ptid;
		realRequest.channel = channel;
		realRequest.platformParams = platformParams;
		realRequest.source = source;
		realRequest.isReconnect = isReconnect;
		request.loginRequest = realRequest;
	}
}
