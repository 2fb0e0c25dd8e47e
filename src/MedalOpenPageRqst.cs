/*
 * Builds a page query for one hero, keyed by ITEM_TYPE and heroId, wrapped in a
 * MedalOpenPageRequest under MSG.MedalOpenPage.
 */
using protocol;

/// <summary>
/// 请求武将武魂
/// </summary>
public class MedalOpenPageRqst : BaseRqst {
	public MedalOpenPageRqst(ITEM_TYPE itemType, int heroId) : base(MSG.MedalOpenPage) {
		request = new Request();
		MedalOpenPageRequest realRequest = new MedalOpenPageRequest();
		realRequest.itemType = itemType;
		realRequest.heroId = heroId;
		request.medalOpenPageRequest = realRequest;
	}
}
