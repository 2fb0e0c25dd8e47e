/*
 * Builds a month-card purchase on behalf of a friend, identified only by friendUid, tagged
 * MSG.MonthCardBuyForFriend.
 */
using protocol;

/// <summary>
/// 代购好友的月卡
/// </summary>
public class MonthCardBuyForFriendRqst : BaseRqst {
	public MonthCardBuyForFriendRqst(string friendUid) : base(MSG.MonthCardBuyForFriend) {
		request = new Request();
		MonthCardBuyForFriendRequest realRequest = new MonthCardBuyForFriendRequest();
		realRequest.friendUid = friendUid;
		request.monthCardBuyForFriendRequest = realRequest;
	}
}
