/// <summary>
/// Sends an id and a num count under FriendShopBuy, both copied unchanged into a new
/// protocol.Request.
/// </summary>
public class FriendShopBuyRqst : BaseRqst
{
	public FriendShopBuyRqst(int id, int num) : base(protocol.MSG.FriendShopBuy)
	{
		request = new protocol.Request();
		protocol.FriendShopBuyRequest friendShopBuyRequest = new protocol.FriendShopBuyRequest();
		friendShopBuyRequest.id = id;
		friendShopBuyRequest.num = num;
		request.friendShopBuyRequest = friendShopBuyRequest;
	}
}
