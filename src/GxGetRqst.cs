/// <summary>
/// Sends one channel int under GxGet in a new protocol.Request.
/// </summary>
public class GxGetRqst : BaseRqst
{
	public GxGetRqst(int channel) : base(protocol.MSG.GxGet)
	{
		request = new protocol.Request();
		protocol.GxGetRequest gxGetRequest = new protocol.GxGetRequest();
		gxGetRequest.channel = channel;
		request.gxGetRequest = gxGetRequest;
	}
}
