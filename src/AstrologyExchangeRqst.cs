/*
 * Wraps AstrologyId in an AstrologyExchangeRequest and attaches it to a new Request tagged
 * MSG.AstrologyExchange.
 */
using protocol;

public class AstrologyExchangeRqst : BaseRqst
{
    public AstrologyExchangeRqst(int AstrologyId) : base(MSG.AstrologyExchange)
    {
        this.request = new Request();

        AstrologyExchangeRequest requestInfo = new AstrologyExchangeRequest();
		requestInfo.AstrologyId = AstrologyId;
		this.request.astrologyExchangeRequest = requestInfo;
    }

}
