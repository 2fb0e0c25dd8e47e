/// <summary>
/// Sends one COST_SURPRISES_TYPE value as the type field of a CostSurprisesAwardRequest attached to
/// a new protocol.Request.
/// </summary>
public class CostSurprisesAwardRqst : BaseRqst
{
	public CostSurprisesAwardRqst(protocol.COST_SURPRISES_TYPE type) : base(protocol.MSG.CostSurprisesAward)
	{
		request = new protocol.Request();
		protocol.CostSurprisesAwardRequest costSurprisesAwardRequest = new protocol.CostSurprisesAwardRequest();
		costSurprisesAwardRequest.type = type;
		request.costSurprisesAwardRequest = costSurprisesAwardRequest;
	}
}
