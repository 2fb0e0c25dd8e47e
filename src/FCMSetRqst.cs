/// <summary>
/// Sends a trueName and an idCard string together as an FCMSetRequest on a new protocol.Request.
/// </summary>
public class FCMSetRqst : BaseRqst
{
	public FCMSetRqst(string trueName, string idCard) : base(protocol.MSG.FCMSet)
	{
		request = new protocol.Request();
		protocol.FCMSetRequest fCMSetRequest = new protocol.FCMSetRequest();
		fCMSetRequest.trueName = trueName;
		fCMSetRequest.idCard = idCard;
		request.fCMSetRequest = fCMSetRequest;
	}
}
