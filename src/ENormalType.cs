/// <summary>
/// DmgDetail type of a normal hit.
/// </summary>
public enum ENormalType
{
    NORMAL = DmgDetail.EDetailType.DefensorNormal
}
