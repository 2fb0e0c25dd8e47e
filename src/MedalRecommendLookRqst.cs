/*
 * Builds the browse message for the recommendation identified by uid and heroId, wrapped in a
 * MedalRecommendLookRequest under MSG.MedalRecommendLook.
 */
using protocol;

/// <summary>
/// 武魂推荐 浏览
/// </summary>
public class MedalRecommendLookRqst : BaseRqst {
	public MedalRecommendLookRqst(string uid, int heroId) : base(MSG.MedalRecommendLook) {
		request = new Request();
		MedalRecommendLookRequest realRequest = new MedalRecommendLookRequest();
		realRequest.uid = uid;
		realRequest.heroId = heroId;
		request.medalRecommendLookRequest = realRequest;
	}
}
