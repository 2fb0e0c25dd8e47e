/// <summary>
/// Attribute-side enums of the battle.
/// </summary>
public static class AttrEnums
{
    /// <summary>
    /// Buff ids; 10009 is the "cannot be seen" buff beside stealth (10011) and fog (10017).
    /// </summary>
    public enum BuffType
    {
        INVISIBLE = 10009
    }
}
