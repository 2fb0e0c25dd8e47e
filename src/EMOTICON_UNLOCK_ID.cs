/// <summary>
/// Emoticon set ids; the gift set is the free first set.
/// </summary>
public enum EMOTICON_UNLOCK_ID
{
    EMOTICON_GIFT_TYPE = 1
}
