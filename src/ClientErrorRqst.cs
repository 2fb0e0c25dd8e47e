/// <summary>
/// Reports a client error code with an error type number (0 when none is given).
/// </summary>
public class ClientErrorRqst : BaseRqst
{
	public ClientErrorRqst(string code, int errorType = 0) : base(protocol.MSG.ClientError)
	{
		request = new protocol.Request();
		protocol.ClientErrorRequest clientErrorRequest = new protocol.ClientErrorRequest();
		clientErrorRequest.code = code;
		clientErrorRequest.errorType = errorType;
		request.clientErrorRequest = clientErrorRequest;
	}
}
