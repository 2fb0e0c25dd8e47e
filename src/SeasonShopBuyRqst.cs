/*
 * Builds a season shop purchase of num units of item id, wrapped in a SeasonShopBuyRequest under
 * MSG.SeasonShopBuy.
 */
using protocol;

/// <summary>
/// 赛季商城购买
/// </summary>
public class SeasonShopBuyRqst : BaseRqst {
	public SeasonShopBuyRqst(int id, int num) : base(MSG.SeasonShopBuy) {
		request = new Request();
		SeasonShopBuyRequest realRequest = new SeasonShopBuyRequest();
		realRequest.id = id;
		realRequest.num = num;
		request.seasonShopBuyRequest = realRequest;
	}
}
