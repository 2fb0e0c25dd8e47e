/// <summary>
/// Sends one isDrawTenTimes flag under HeroLuckDraw as a HeroLuckDrawRequest on a new
/// protocol.Request.
/// </summary>
public class HeroLuckDrawRqst : BaseRqst
{
	public HeroLuckDrawRqst(bool isDrawTenTimes) : base(protocol.MSG.HeroLuckDraw)
	{
		request = new protocol.Request();
		protocol.HeroLuckDrawRequest heroLuckDrawRequest = new protocol.HeroLuckDrawRequest();
		heroLuckDrawRequest.isDrawTenTimes = isDrawTenTimes;
		request.heroLuckDrawRequest = heroLuckDrawRequest;
	}
}
