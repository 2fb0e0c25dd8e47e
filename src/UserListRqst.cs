/*
 * Builds a brief-info query for several players; each uid in uidList is appended to the inner
 * request's list under MSG.UserList.
 */
using protocol;
using System.Collections.Generic;

/// <summary>
/// 获取玩家简易信息
/// </summary>
public class UserListRqst : BaseRqst {
	public UserListRqst(List<string> uidList) : base(MSG.UserList) {
		request = new Request();
		UserListRequest realRequest = new UserListRequest();
		realRequest.uidList.AddRange(uidList);
		request.userListRequest = realRequest;
	}
}
