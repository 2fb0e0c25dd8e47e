/// <summary>
/// Sends one code string under ExchangeCode, wrapped in its request type on a new protocol.Request.
/// </summary>
public class ExchangeCodeRqst : BaseRqst
{
	public ExchangeCodeRqst(string code) : base(protocol.MSG.ExchangeCode)
	{
		request = new protocol.Request();
		protocol.ExchangeCodeRequest exchangeCodeRequest = new protocol.ExchangeCodeRequest();
		exchangeCodeRequest.code = code;
		request.exchangeCodeRequest = exchangeCodeRequest;
	}
}
