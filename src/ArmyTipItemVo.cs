/*
 * Formats a chat entry as a zero-padded time plus its text, e.g. 9:05:03 becomes "09:05:03  text".
 */
using protocol;

public class ArmyTipItemVo
{
	public string label;
	public string color;
	public ArmyTipItemVo (ChatInfo chatInfo)
	{
		System.DateTime now = Proxy.timeProxy.getDateTime (chatInfo.dateline);
		label = string.Format ("{0:00}:{1:00}:{2:00}  {3}" , now.Hour , now.Minute , now.Second , chatInfo.text);
		// EXIT and KICK use the exit sprite; every other type uses the join sprite.
		color = chatInfo.armyType == CHAT_ARMY_TYPE.EXIT ? "army_menberExitTip" : chatInfo.armyType == CHAT_ARMY_TYPE.KICK ? "army_menberExitTip" : chatInfo.armyType == CHAT_ARMY_TYPE.DEVOTE ? "army_menberJoinTip" : "army_menberJoinTip";
	}
}
