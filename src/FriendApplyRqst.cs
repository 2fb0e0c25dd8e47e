/// <summary>
/// Sends one friend uid under FriendApply as a FriendApplyRequest on a new protocol.Request.
/// </summary>
public class FriendApplyRqst : BaseRqst
{
	public FriendApplyRqst(string friendUid) : base(protocol.MSG.FriendApply)
	{
		request = new protocol.Request();
		protocol.FriendApplyRequest friendApplyRequest = new protocol.FriendApplyRequest();
		friendApplyRequest.friendUid = friendUid;
		request.friendApplyRequest = friendApplyRequest;
	}
}
