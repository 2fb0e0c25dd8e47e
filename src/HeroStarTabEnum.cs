/// <summary>
/// Two hero star tabs with explicit values: Alone is 0 and Team is 1.
/// </summary>
public enum HeroStarTabEnum 
{
    Alone = 0,
    Team = 1
}
