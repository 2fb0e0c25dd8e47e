/*
 * Builds an adorn purchase message carrying adornId, page and ITEM_TYPE together in a
 * MedalAdornBuyRequest under MSG.MedalAdornBuy.
 */
using protocol;

public class MedalAdornBuyRqst : BaseRqst {
	public MedalAdornBuyRqst(int adornId, int page, ITEM_TYPE itemType) : base(MSG.MedalAdornBuy) {
		request = new Request();
		MedalAdornBuyRequest realRequest = new MedalAdornBuyRequest();
		realRequest.adornId = adornId;
		realRequest.page = page;
		realRequest.itemType = itemType;
		request.medalAdornBuyRequest = realRequest;
	}
}
