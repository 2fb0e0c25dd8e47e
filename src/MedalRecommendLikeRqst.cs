/*
 * Builds a like on a recommendation identified by both uid and heroId, tagged
 * MSG.MedalRecommendLike; MedalRecommendUnlikeRqst carries the same two fields.
 */
using protocol;

/// <summary>
/// 武魂推荐 点赞
/// </summary>
public class MedalRecommendLikeRqst : BaseRqst {
	public MedalRecommendLikeRqst(string uid, int heroId) : base(MSG.MedalRecommendLike) {
		request = new Request();
		MedalRecommendLikeRequest realRequest = new MedalRecommendLikeRequest();
		realRequest.uid = uid;
		realRequest.heroId = heroId;
		request.medalRecommendLikeRequest = realRequest;
	}
}
