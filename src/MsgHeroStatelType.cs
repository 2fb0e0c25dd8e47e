/// <summary>
/// DmgDetail types of hero state messages: the text is shown to the player.
/// </summary>
public static class MsgHeroStatelType
{
    public const int heroStateXpMessage = DmgDetail.EDetailType.AttacherWarn;
}
