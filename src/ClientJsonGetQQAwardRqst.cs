/// <summary>
/// Sends a single isBlueVip flag in its award request type, wrapped in a new protocol.Request; no
/// other field is set.
/// </summary>
public class ClientJsonGetQQAwardRqst : BaseRqst
{
	public ClientJsonGetQQAwardRqst(bool isBlueVip) : base(protocol.MSG.ClientJsonGetQQAward)
	{
		request = new protocol.Request();
		protocol.ClientJsonGetQQAwardRequest clientJsonGetQQAwardRequest = new protocol.ClientJsonGetQQAwardRequest();
		clientJsonGetQQAwardRequest.isBlueVip = isBlueVip;
		request.clientJsonGetQQAwardRequest = clientJsonGetQQAwardRequest;
	}
}
