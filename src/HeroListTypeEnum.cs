/// <summary>
/// Hero-type filters for HeroProxy.getHeroList and getSkinList, which take a plain int; 0 means
/// no filter, so heroList pages through every hero.
/// </summary>
public static class HeroListTypeEnum
{
    public const int heroList = 0;
}
