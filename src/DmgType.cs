/// <summary>
/// DmgDetail type of hp added to a tower.
/// </summary>
public enum DmgType
{
    HP = DmgDetail.EDetailType.DefensorAddHp
}
