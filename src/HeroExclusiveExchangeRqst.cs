/// <summary>
/// Sends one id under HeroExclusiveExchange as a HeroExclusiveExchangeRequest attached to a new
/// protocol.Request.
/// </summary>
public class HeroExclusiveExchangeRqst : BaseRqst
{
	public HeroExclusiveExchangeRqst(int id) : base(protocol.MSG.HeroExclusiveExchange)
	{
		request = new protocol.Request();
		protocol.HeroExclusiveExchangeRequest heroExclusiveExchangeRequest = new protocol.HeroExclusiveExchangeRequest();
		heroExclusiveExchangeRequest.id = id;
		request.heroExclusiveExchangeRequest = heroExclusiveExchangeRequest;
	}
}
