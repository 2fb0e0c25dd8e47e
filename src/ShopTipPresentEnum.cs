/// <summary>
/// Two present modes with explicit values: friend is 0 and love is 1.
/// </summary>
public enum ShopTipPresentEnum
{
    friend = 0,
    love = 1,
}
