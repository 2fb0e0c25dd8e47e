/// <summary>
/// Sub-buffs of the hefu passive (BaseData.SubBuffBaseMap group 61, whose skill bullet is 106101):
/// the skill's extra damage, the share of it healed back, and the recovery cut put on the target.
/// </summary>
public static class hefuPassive
{
    public const int baofazhishang = 106102;
    public const int baofaxixue = 106103;
    public const int shisuoshipo = 106104;
}
