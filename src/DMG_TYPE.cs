/// <summary>
/// DmgDetail type of shield added to an ore car.
/// </summary>
public enum DMG_TYPE
{
    HUDUN_VALUE = DmgDetail.EDetailType.DefensorAddMp
}
