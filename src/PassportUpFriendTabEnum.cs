/// <summary>
/// Two passport friend tabs with explicit values: friend is 0 and army is 1.
/// </summary>
public enum PassportUpFriendTabEnum
{
    friend = 0,
    army = 1
}
