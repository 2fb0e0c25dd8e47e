/*
 * Builds an unlike for the recommendation identified by uid and heroId, the same pair
 * MedalRecommendLikeRqst carries, tagged MSG.MedalRecommendUnlike.
 */
using protocol;

/// <summary>
/// 武魂推荐 取消点赞
/// </summary>
public class MedalRecommendUnlikeRqst : BaseRqst {
	public MedalRecommendUnlikeRqst(string uid, int heroId) : base(MSG.MedalRecommendUnlike) {
		request = new Request();
		MedalRecommendUnlikeRequest realRequest = new MedalRecommendUnlikeRequest();
		realRequest.uid = uid;
		realRequest.heroId = heroId;
		request.medalRecommendUnlikeRequest = realRequest;
	}
}
