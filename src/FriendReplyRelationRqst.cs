/// <summary>
/// Sends a friend uid and an isAgree flag under FriendReplyRelation, the relation counterpart of
/// FriendReply, in a new protocol.Request.
/// </summary>
public class FriendReplyRelationRqst : BaseRqst
{
	public FriendReplyRelationRqst(string friendUid, bool isAgree) : base(protocol.MSG.FriendReplyRelation)
	{
		request = new protocol.Request();
		protocol.FriendReplyRelationRequest friendReplyRelationRequest = new protocol.FriendReplyRelationRequest();
		friendReplyRelationRequest.friendUid = friendUid;
		friendReplyRelationRequest.isAgree = isAgree;
		request.friendReplyRelationRequest = friendReplyRelationRequest;
	}
}
