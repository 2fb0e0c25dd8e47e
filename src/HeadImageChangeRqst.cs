/// <summary>
/// Sends one long id under HeadImageChange; its field is named id, not headImageId as in the buy
/// request.
/// </summary>
public class HeadImageChangeRqst : BaseRqst
{
	public HeadImageChangeRqst(long id) : base(protocol.MSG.HeadImageChange)
	{
		request = new protocol.Request();
		protocol.HeadImageChangeRequest headImageChangeRequest = new protocol.HeadImageChangeRequest();
		headImageChangeRequest.id = id;
		request.headImageChangeRequest = headImageChangeRequest;
	}
}
