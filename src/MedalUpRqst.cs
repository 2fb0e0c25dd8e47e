/*
 * Builds a MedalUp message carrying adornId, page and medalId together in one MedalUpRequest.
 */
using protocol;

public class MedalUpRqst : BaseRqst {
	public MedalUpRqst(int adornId, int page, int medalId) : base(MSG.MedalUp) {
		request = new Request();
		MedalUpRequest realRequest = new MedalUpRequest();
		realRequest.adornId = adornId;
		realRequest.page = page;
		realRequest.medalId = medalId;
		request.medalUpRequest = realRequest;
	}
}
