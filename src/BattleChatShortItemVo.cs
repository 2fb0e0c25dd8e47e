/// <summary>
/// Holds the text of one quick-chat phrase for BattleChatShortItem to display and send.
/// </summary>
public class BattleChatShortItemVo
{
	public string labContent;
	
	public BattleChatShortItemVo(string labContent)
	{
		this.labContent = labContent;
	}
}
