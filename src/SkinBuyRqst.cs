/*
 * Builds a skin pack purchase keyed by skinId and SHOP_TYPE, tagged MSG.SkinBuy;
 * SkinBuyForFriendRqst adds recipient fields.
 */
using protocol;

/// <summary>
/// 皮肤礼包购买
/// </summary>
public class SkinBuyRqst : BaseRqst {
	public SkinBuyRqst(int skinId, SHOP_TYPE shopType) : base(MSG.SkinBuy) {
		request = new Request();
		SkinBuyRequest realRequest = new SkinBuyRequest();
		realRequest.skinId = skinId;
		realRequest.shopType = shopType;
		request.skinBuyRequest = realRequest;
	}
}
