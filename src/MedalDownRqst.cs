/*
 * Builds a down message naming both the adornId and its page, tagged MSG.MedalDown.
 */
using protocol;

public class MedalDownRqst : BaseRqst {
	public MedalDownRqst(int adornId, int page) : base(MSG.MedalDown) {
		request = new Request();
		MedalDownRequest realRequest = new MedalDownRequest();
		realRequest.adornId = adornId;
		realRequest.page = page;
		request.medalDownRequest = realRequest;
	}
}
