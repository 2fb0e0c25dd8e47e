/// <summary>
/// UnlockType2 column of the emoticon table; any other non-zero value is paid in diamonds.
/// </summary>
public enum EMOTICON_UNLOCK_TYPE
{
    EMOTICON_UNLOCK_GOLD = 2
}
