/*
 * Builds the top-recommendation query for one heroId, wrapped in a MedalRecommendFirstRequest
 * under MSG.MedalRecommendFirst.
 */
using protocol;

/// <summary>
/// 武魂推荐夺冠方案
/// </summary>
public class MedalRecommendFirstRqst : BaseRqst {
	public MedalRecommendFirstRqst(int heroId) : base(MSG.MedalRecommendFirst) {
		request = new Request();
		MedalRecommendFirstRequest realRequest = new MedalRecommendFirstRequest();
		realRequest.heroId = heroId;
		request.medalRecommendFirstRequest = realRequest;
	}
}
