/// <summary>
/// Sends one isDND flag as a DNDSetRequest on a new protocol.Request.
/// </summary>
public class DNDSetRqst : BaseRqst
{
	public DNDSetRqst(bool isDND) : base(protocol.MSG.DNDSet)
	{
		request = new protocol.Request();
		protocol.DNDSetRequest dNDSetRequest = new protocol.DNDSetRequest();
		dNDSetRequest.isDND = isDND;
		request.dNDSetRequest = dNDSetRequest;
	}
}
