/// <summary>
/// Two medal hero tabs with implicit values: adorn is 0 and recommend is 1.
/// </summary>
public enum MedalHeroEnum
{
    adorn,
    recommend,
}
