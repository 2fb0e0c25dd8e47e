/// <summary>
/// Two gift recipient tabs with explicit values: friend is 0 and army is 1.
/// </summary>
public enum ShopTipFriendTabEnum
{
    friend = 0,
    army = 1,
}
