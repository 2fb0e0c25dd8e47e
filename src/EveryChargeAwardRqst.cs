/// <summary>
/// Sends one id under EveryChargeAward as an EveryChargeAwardRequest attached to a new
/// protocol.Request.
/// </summary>
public class EveryChargeAwardRqst : BaseRqst
{
	public EveryChargeAwardRqst(int id) : base(protocol.MSG.EveryChargeAward)
	{
		request = new protocol.Request();
		protocol.EveryChargeAwardRequest everyChargeAwardRequest = new protocol.EveryChargeAwardRequest();
		everyChargeAwardRequest.id = id;
		request.everyChargeAwardRequest = everyChargeAwardRequest;
	}
}
