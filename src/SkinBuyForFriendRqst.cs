/*
 * Builds a gift purchase for a friend: skinId and SHOP_TYPE choose the item, friendUid the
 * recipient, and text goes along unchanged, under MSG.SkinBuyForFriend.
 */
using protocol;

/// <summary>
/// 代购好友礼包
/// </summary>
public class SkinBuyForFriendRqst : BaseRqst {
	public SkinBuyForFriendRqst(int skinId, string friendUid, string text, SHOP_TYPE shopType) : base(MSG.SkinBuyForFriend) {
		request = new Request();
		SkinBuyForFriendRequest realRequest = new SkinBuyForFriendRequest();
		realRequest.skinId = skinId;
		realRequest.friendUid = friendUid;
		realRequest.text = text;
		realRequest.shopType = shopType;
		request.skinBuyForFriendRequest = realRequest;
	}
}
