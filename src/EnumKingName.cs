/// <summary>
/// Hero ids whose first shape gets a ground group of their own (as HeroController gives heroes
/// 29, 40 and 75).
/// </summary>
public enum EnumKingName
{
    MENGDEERA = 29,
    NAKEDMAN = 40,
    YONGXIN = 75
}
