/// <summary>
/// Type column of the limited offer box table; the box image is "box" plus the type.
/// </summary>
public enum LIMITED_OFFER_BOX_TYPE
{
    HERO_CRYSTAL_BOX = 2,
    ALREADY_FINISHED_BOX = 3
}
