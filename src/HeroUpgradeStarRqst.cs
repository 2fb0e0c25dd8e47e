/*
 * Builds the star-upgrade message for one hero, tagged MSG.HeroUpgradeStar, carrying the hero id
 * and the isUseUniversal flag unchanged.
 */
using protocol;

/// <summary>
/// 武将升星
/// </summary>
public class HeroUpgradeStarRqst : BaseRqst {
	public HeroUpgradeStarRqst(int heroId, bool isUseUniversal) : base(MSG.HeroUpgradeStar) {
		request = new Request();
		HeroUpgradeStarRequest realRequest = new HeroUpgradeStarRequest();
		realRequest.heroId = heroId;
		realRequest.isUseUniversal = isUseUniversal;
		request.heroUpgradeStarRequest = realRequest;
	}
}
