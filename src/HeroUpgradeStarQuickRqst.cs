/// <summary>
/// Sends a hero id and an isUseUniversal flag under HeroUpgradeStarQuick; the awake level-up
/// request carries the same pair plus an IsQuick flag.
/// </summary>
public class HeroUpgradeStarQuickRqst : BaseRqst
{
	public HeroUpgradeStarQuickRqst(int heroId, bool isUseUniversal) : base(protocol.MSG.HeroUpgradeStarQuick)
	{
		request = new protocol.Request();
		protocol.HeroUpgradeStarQuickRequest heroUpgradeStarQuickRequest = new protocol.HeroUpgradeStarQuickRequest();
		heroUpgradeStarQuickRequest.heroId = heroId;
		heroUpgradeStarQuickRequest.isUseUniversal = isUseUniversal;
		request.heroUpgradeStarQuickRequest = heroUpgradeStarQuickRequest;
	}
}
