/// <summary>
/// DmgDetail types of healing: Heal shows the amount, Cure a hint text.
/// </summary>
public static class eDmgType
{
    public const int Heal = DmgDetail.EDetailType.AttacherCure;
    public const int Cure = DmgDetail.EDetailType.AttacherWarn;
}
