/// <summary>
/// Tab data whose selected flag is fixed at construction by comparing its tab with the proxy's
/// current selection.
/// </summary>
public class BattleChatTabItemVo : BaseTabItemVo
{
	public BattleChatTabEnum battleChatTabEnum;
	
	public BattleChatTabItemVo(string labName, BattleChatTabEnum battleChatTabEnum): base(labName, battleChatTabEnum == Proxy.battleProxy.selectedChatTab, 0)
	{
		this.battleChatTabEnum = battleChatTabEnum;
	}
}
