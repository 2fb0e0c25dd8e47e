/*
 * Builds the base-info query for one player uid, wrapped in a UserInfoBaseRequest under
 * MSG.UserInfoBase.
 */
using protocol;

/// <summary>
/// 获取玩家Base
/// </summary>
public class UserInfoBaseRqst : BaseRqst {
	public UserInfoBaseRqst(string uid) : base(MSG.UserInfoBase) {
		request = new Request();
		UserInfoBaseRequest realRequest = new UserInfoBaseRequest();
		realRequest.uid = uid;
		request.userInfoBaseRequest = realRequest;
	}
}
