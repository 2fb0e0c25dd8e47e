/*
 * Builds a passport shop purchase of num units of item id, tagged MSG.PassportShopBuy; num is not
 * checked for zero or negatives.
 */
using protocol;

/// <summary>
/// 通行证商城购买
/// </summary>
public class PassportShopBuyRqst : BaseRqst {
	public PassportShopBuyRqst(int id, int num) : base(MSG.PassportShopBuy) {
		request = new Request();
		PassportShopBuyRequest realRequest = new PassportShopBuyRequest();
		realRequest.id = id;
		realRequest.num = num;
		request.passportShopBuyRequest = realRequest;
	}
}
