/// <summary>
/// Sends one friend uid under FriendDeleteRelation, a separate message from FriendDelete, wrapped
/// in its own request type.
/// </summary>
public class FriendDeleteRelationRqst : BaseRqst
{
	public FriendDeleteRelationRqst(string friendUid) : base(protocol.MSG.FriendDeleteRelation)
	{
		request = new protocol.Request();
		protocol.FriendDeleteRelationRequest friendDeleteRelationRequest = new protocol.FriendDeleteRelationRequest();
		friendDeleteRelationRequest.friendUid = friendUid;
		request.friendDeleteRelationRequest = friendDeleteRelationRequest;
	}
}
