/// <summary>
/// Sends one friend uid under FriendConfirmRefuseRelationship; like the other single-uid friend
/// requests, only its message type and request field name set it apart.
/// </summary>
public class FriendConfirmRefuseRelationshipRqst : BaseRqst
{
	public FriendConfirmRefuseRelationshipRqst(string friendUid) : base(protocol.MSG.FriendConfirmRefuseRelationship)
	{
		request = new protocol.Request();
		protocol.FriendConfirmRefuseRelationshipRequest friendConfirmRefuseRelationshipRequest = new protocol.FriendConfirmRefuseRelationshipRequest();
		friendConfirmRefuseRelationshipRequest.friendUid = friendUid;
		request.friendConfirmRefuseRelationshipRequest = friendConfirmRefuseRelationshipRequest;
	}
}
