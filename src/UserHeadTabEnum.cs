/// <summary>
/// Three head picker tabs with implicit values, normal 0 through skin 2.
/// </summary>
public enum UserHeadTabEnum
{
    normal,
    hero,
    skin
}
