/// <summary>
/// Sends one friend uid under FriendDelete as a FriendDeleteRequest on a new protocol.Request.
/// </summary>
public class FriendDeleteRqst : BaseRqst
{
	public FriendDeleteRqst(string friendUid) : base(protocol.MSG.FriendDelete)
	{
		request = new protocol.Request();
		protocol.FriendDeleteRequest friendDeleteRequest = new protocol.FriendDeleteRequest();
		friendDeleteRequest.friendUid = friendUid;
		request.friendDeleteRequest = friendDeleteRequest;
	}
}
