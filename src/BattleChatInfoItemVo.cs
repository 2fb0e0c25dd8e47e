/// <summary>
/// Builds the colour-tagged display text for one chat message from its protocol record.
/// </summary>
public class BattleChatInfoItemVo
{
	public string labContent;
	
	public BattleChatInfoItemVo(protocol.ChatInfo chatInfo)
	{
		if (chatInfo.infoType == protocol.CHAT_INFO_TYPE.USER)
		{			
			HeroController sender = HeroManger.Instance.getHeroById(chatInfo.uid);
			// Only a sender found on the local player's team gets the team colour. An unknown
			// sender or another team always gets the other colour and the everyone prefix. Any
			// infoType besides USER and SYSTEM leaves labContent null.
			if (sender != null && sender.TeamId == SingtonMgr.gameManager.MyTeamId)
			{
				if (chatInfo.isSendToAll == true)
				{
					labContent = string.Format("[00d2ff][所有人]{0}:[-]{1}", chatInfo.name, chatInfo.text);
				}
				else
				{			
					labContent = string.Format("[00d2ff]{0}:[-]{1}", chatInfo.name, chatInfo.text);
				}
			}
			else
			{
				labContent = string.Format("[ff2525][所有人]{0}:[-]{1}", chatInfo.name, chatInfo.text);
			}
		}
		else if (chatInfo.infoType == protocol.CHAT_INFO_TYPE.SYSTEM)
		{
			labContent = string.Format("[fffc00]{0}[-]", chatInfo.text);
		}
	}
}
