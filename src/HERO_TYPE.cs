/// <summary>
/// HeroType column of the hero table (HeroProxy.heroTypeDescList: 1 突击, 2 回复, 3 防御, 4 控场).
/// </summary>
public enum HERO_TYPE
{
    HERO_TYPE_FIGHTER = 1,
    HERO_TYPE_PRIME_MINISTER = 4
}
