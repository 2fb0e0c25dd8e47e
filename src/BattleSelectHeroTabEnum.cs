/// <summary>
/// Two hero selection tabs with explicit values: hero is 0 and skin is 1.
/// </summary>
public enum BattleSelectHeroTabEnum
{
    hero = 0,
    skin = 1
}
