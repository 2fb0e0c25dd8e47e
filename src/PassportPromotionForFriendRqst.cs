/*
 * Builds a passport purchase on behalf of another player, identified solely by targetUid, wrapped
 * in a PassportPromotionForFriendRequest under MSG.PassportPromotionForFriend.
 */
using protocol;

/// <summary>
/// 代购好友的通行证
/// </summary>
public class PassportPromotionForFriendRqst : BaseRqst {
	public PassportPromotionForFriendRqst(string targetUid) : base(MSG.PassportPromotionForFriend) {
		request = new Request();
		PassportPromotionForFriendRequest realRequest = new PassportPromotionForFriendRequest();
		realRequest.targetUid = targetUid;
		request.passportPromotionForFriendRequest = realRequest;
	}
}
