/// <summary>
/// Holds one preset chat phrase, which BattlePrepareChatShortItem shows and sends.
/// </summary>
public class BattlePrepareChatShortItemVo
{
    public string labContent;

    public BattlePrepareChatShortItemVo(string labContent)
    {
        this.labContent = labContent;
    }
}
