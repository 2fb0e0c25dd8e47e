/// <summary>
/// Five friend tabs with explicit values, recentFriend 0 through addedFriend 4.
/// </summary>
public enum FriendTab
{
    recentFriend =0,
    friendMessage = 1,
    friendList = 2,
    addFriend = 3,
    addedFriend = 4
}
