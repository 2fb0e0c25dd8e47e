/// <summary>
/// Sends a friend uid with a plain int relation value under FriendApplyRelation; the int is copied
/// unchanged into a FriendApplyRelationRequest on a new protocol.Request.
/// </summary>
public class FriendApplyRelationRqst : BaseRqst
{
	public FriendApplyRelationRqst(string friendUid, int relation) : base(protocol.MSG.FriendApplyRelation)
	{
		request = new protocol.Request();
		protocol.FriendApplyRelationRequest friendApplyRelationRequest = new protocol.FriendApplyRelationRequest();
		friendApplyRelationRequest.friendUid = friendUid;
		friendApplyRelationRequest.relation = relation;
		request.friendApplyRelationRequest = friendApplyRelationRequest;
	}
}
