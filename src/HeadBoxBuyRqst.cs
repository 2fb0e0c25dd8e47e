/// <summary>
/// Sends one id under HeadBoxBuy in a new protocol.Request.
/// </summary>
public class HeadBoxBuyRqst : BaseRqst
{
	public HeadBoxBuyRqst(int id) : base(protocol.MSG.HeadBoxBuy)
	{
		request = new protocol.Request();
		protocol.HeadBoxBuyRequest headBoxBuyRequest = new protocol.HeadBoxBuyRequest();
		headBoxBuyRequest.id = id;
		request.headBoxBuyRequest = headBoxBuyRequest;
	}
}
