/*
 * Builds a mid-run shop purchase for one id, wrapped in a SuiShopBuyRequest under MSG.SuiShopBuy.
 */
using protocol;

/// <summary>
/// 中途商店的购买
/// </summary>
public class SuiShopBuyRqst : BaseRqst {
	public SuiShopBuyRqst(int id) : base(MSG.SuiShopBuy) {
		request = new Request();
		SuiShopBuyRequest realRequest = new SuiShopBuyRequest();
		realRequest.id = id;
		request.suiShopBuyRequest = realRequest;
	}
}
