/// <summary>
/// DmgDetail types of a refused action: Back shows its text to the player.
/// </summary>
public static class EBattleState
{
    public const int Back = DmgDetail.EDetailType.AttacherWarn;
}
