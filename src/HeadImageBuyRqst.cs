/// <summary>
/// Sends one long headImageId under HeadImageBuy as a HeadImageBuyRequest on a new
/// protocol.Request.
/// </summary>
public class HeadImageBuyRqst : BaseRqst
{
	public HeadImageBuyRqst(long headImageId) : base(protocol.MSG.HeadImageBuy)
	{
		request = new protocol.Request();
		protocol.HeadImageBuyRequest headImageBuyRequest = new protocol.HeadImageBuyRequest();
		headImageBuyRequest.headImageId = headImageId;
		request.headImageBuyRequest = headImageBuyRequest;
	}
}
