/*
 * Builds a limited-time box purchase carrying both the box id and its boxType, tagged
 * MSG.LimitBoxBuy.
 */
using protocol;

/// <summary>
/// 限时充能宝箱购买
/// </summary>
public class LimitBoxBuyRqst : BaseRqst {
	public LimitBoxBuyRqst(int id, int boxType) : base(MSG.LimitBoxBuy) {
		request = new Request();
		LimitBoxBuyRequest realRequest = new LimitBoxBuyRequest();
		realRequest.id = id;
		realRequest.boxType = boxType;
		request.limitBoxBuyRequest = realRequest;
	}
}
