/// <summary>
/// UnlockType1 column of the emoticon table: what UnlockCount1 counts.
/// </summary>
public enum BASE_VALUE_TYPE
{
    VIP = 1
}
