/*
 * Builds a passport level purchase with count num, wrapped in a PassportBuyLevelRequest under
 * MSG.PassportBuyLevel.
 */
using protocol;

/// <summary>
/// 通行证购买
/// </summary>
public class PassportBuyLevelRqst : BaseRqst {
	public PassportBuyLevelRqst(int num) : base(MSG.PassportBuyLevel) {
		request = new Request();
		PassportBuyLevelRequest realRequest = new PassportBuyLevelRequest();
		realRequest.num = num;
		request.passportBuyLevelRequest = realRequest;
	}
}
