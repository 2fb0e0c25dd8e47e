/// <summary>
/// Battle object kinds and states compared with ints in the battle code.
/// </summary>
public static class GameModel
{
    /// <summary>
    /// HeroBase.heroType: 1 the player's hero, 2 a copy, 3 an npc.
    /// </summary>
    public enum HeroType
    {
        BATTLE = 1
    }

    /// <summary>
    /// JiGuan.type; type 2 gives the larger reward.
    /// </summary>
    public enum JiGuanType
    {
        Cangen = 1
    }

    /// <summary>
    /// JiGuan.curState: a point becomes 1 once taken and then takes no more collectors.
    /// </summary>
    public enum JiGuanState
    {
        closed = 1
    }
}
