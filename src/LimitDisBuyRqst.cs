/*
 * Builds a limited-time discount purchase for one id, wrapped in a LimitDisBuyRequest under
 * MSG.LimitDisBuy.
 */
using protocol;

/// <summary>
/// 限时折扣购买
/// </summary>
public class LimitDisBuyRqst : BaseRqst {
	public LimitDisBuyRqst(int id) : base(MSG.LimitDisBuy) {
		request = new Request();
		LimitDisBuyRequest realRequest = new LimitDisBuyRequest();
		realRequest.id = id;
		request.limitDisBuyRequest = realRequest;
	}
}
