/// <summary>
/// Sends one uid under FriendSendCoin as a FriendSendCoinRequest attached to a new
/// protocol.Request.
/// </summary>
public class FriendSendCoinRqst : BaseRqst
{
	public FriendSendCoinRqst(string uid) : base(protocol.MSG.FriendSendCoin)
	{
		request = new protocol.Request();
		protocol.FriendSendCoinRequest friendSendCoinRequest = new protocol.FriendSendCoinRequest();
		friendSendCoinRequest.uid = uid;
		request.friendSendCoinRequest = friendSendCoinRequest;
	}
}
