/// <summary>
/// Sends a friend uid and an isAgree flag under FriendReply as a FriendReplyRequest on a new
/// protocol.Request.
/// </summary>
public class FriendReplyRqst : BaseRqst
{
	public FriendReplyRqst(string friendUid, bool isAgree) : base(protocol.MSG.FriendReply)
	{
		request = new protocol.Request();
		protocol.FriendReplyRequest friendReplyRequest = new protocol.FriendReplyRequest();
		friendReplyRequest.friendUid = friendUid;
		friendReplyRequest.isAgree = isAgree;
		request.friendReplyRequest = friendReplyRequest;
	}
}
