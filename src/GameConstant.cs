/// <summary>
/// Battle constants compared with ints in the battle code.
/// </summary>
public static class GameConstant
{
    /// <summary>
    /// The player's side is team 1 (the escape battle's limited lives and the small map's
    /// "friend" marker go with team 1).
    /// </summary>
    public enum TEAM_ID
    {
        SELF = 1
    }
}
