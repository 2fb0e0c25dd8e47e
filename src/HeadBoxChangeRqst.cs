/// <summary>
/// Sends one headBoxId under HeadBoxChange as a HeadBoxChangeRequest on a new protocol.Request.
/// </summary>
public class HeadBoxChangeRqst : BaseRqst
{
	public HeadBoxChangeRqst(int headBoxId) : base(protocol.MSG.HeadBoxChange)
	{
		request = new protocol.Request();
		protocol.HeadBoxChangeRequest headBoxChangeRequest = new protocol.HeadBoxChangeRequest();
		headBoxChangeRequest.headBoxId = headBoxId;
		request.headBoxChangeRequest = headBoxChangeRequest;
	}
}
