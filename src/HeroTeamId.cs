/// <summary>
/// Sides of a HERO_CHALLENGE battle: team 2 defends (HeroFactory and HeroController compare
/// TeamId with 2).
/// </summary>
public static class HeroTeamId
{
    public const int Defend = 2;
}
