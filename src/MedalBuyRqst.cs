/*
 * Builds a medal purchase for one id, wrapped in a MedalBuyRequest under MSG.MedalBuy.
 */
using protocol;

/// <summary>
/// 购买武魂
/// </summary>
public class MedalBuyRqst : BaseRqst {
	public MedalBuyRqst(int id) : base(MSG.MedalBuy) {
		request = new Request();
		MedalBuyRequest realRequest = new MedalBuyRequest();
		realRequest.id = id;
		request.medalBuyRequest = realRequest;
	}
}
