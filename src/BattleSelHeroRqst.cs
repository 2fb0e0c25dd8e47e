/// <summary>
/// Puts a hero id and a skin id into a BattleSelHeroRequest and attaches it to a new
/// protocol.Request.
/// </summary>
public class BattleSelHeroRqst : BaseRqst
{
	public BattleSelHeroRqst(int heroId, int skinId) : base(protocol.MSG.BattleSelHero)
	{
		request = new protocol.Request();
		protocol.BattleSelHeroRequest battleSelHeroRequest = new protocol.BattleSelHeroRequest();
		battleSelHeroRequest.heroId = heroId;
		battleSelHeroRequest.skinId = skinId;
		request.battleSelHeroRequest = battleSelHeroRequest;
	}
}
