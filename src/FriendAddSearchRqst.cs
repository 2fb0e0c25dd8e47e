/// <summary>
/// Sends one search keyword under FriendAddSearch as a FriendAddSearchRequest attached to a new
/// protocol.Request.
/// </summary>
public class FriendAddSearchRqst : BaseRqst
{
	public FriendAddSearchRqst(string keyword) : base(protocol.MSG.FriendAddSearch)
	{
		request = new protocol.Request();
		protocol.FriendAddSearchRequest friendAddSearchRequest = new protocol.FriendAddSearchRequest();
		friendAddSearchRequest.keyword = keyword;
		request.friendAddSearchRequest = friendAddSearchRequest;
	}
}
