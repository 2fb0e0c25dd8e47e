/// <summary>
/// Six user sub-tabs with implicit values, battleInfo 0 through defeatEffect 5.
/// </summary>
public enum UserTabSubEnum
{
    battleInfo,
    battleHistory,
    setGame,
    setPerformance,
    battleData,
    defeatEffect,
}
