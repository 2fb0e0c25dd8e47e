/// <summary>
/// Two battle chat tabs with explicit values: team is 0 and all is 1.
/// </summary>
public enum BattleChatTabEnum
{
    team = 0,
    all = 1,
}
