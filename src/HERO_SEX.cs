/// <summary>
/// Sex column of the hero table: 0 male, 1 female (HeroBuff.GetAddDamageToSex).
/// </summary>
public enum HERO_SEX
{
    SEX_MALE = 0,
    SEX_FEMALE = 1
}
