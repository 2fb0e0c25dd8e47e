/*
 * Builds a sale of one medal by medalId, wrapped in a MedalSellRequest under MSG.MedalSell.
 */
using protocol;

/// <summary>
/// 武魂出售
/// </summary>
public class MedalSellRqst : BaseRqst {
	public MedalSellRqst(int medalId) : base(MSG.MedalSell) {
		request = new Request();
		MedalSellRequest realRequest = new MedalSellRequest();
		realRequest.medalId = medalId;
		request.medalSellRequest = realRequest;
	}
}
