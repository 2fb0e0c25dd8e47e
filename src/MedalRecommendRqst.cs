/*
 * Builds the recommendation query for one heroId, wrapped in a MedalRecommendRequest under
 * MSG.MedalRecommend.
 */
using protocol;

/// <summary>
/// 武魂推荐
/// </summary>
public class MedalRecommendRqst : BaseRqst {
	public MedalRecommendRqst(int heroId) : base(MSG.MedalRecommend) {
		request = new Request();
		MedalRecommendRequest realRequest = new MedalRecommendRequest();
		realRequest.heroId = heroId;
		request.medalRecommendRequest = realRequest;
	}
}
