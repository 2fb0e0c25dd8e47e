/// <summary>
/// Sub-buffs of meiZi's first skill (BaseData.SubBuffBaseMap group 122, next to 112202 and 112203):
/// the heal a teammate gets from her bullet.
/// </summary>
public static class MeizidiyiSkill
{
    public const int wancongyuechimigonghuo = 112201;
}
