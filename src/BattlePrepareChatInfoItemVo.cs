/*
 * Formats a chat message with NGUI color tags.
 */
using protocol;

public class BattlePrepareChatInfoItemVo
{
    public string labContent;

    public BattlePrepareChatInfoItemVo(ChatInfo chatInfo)
    {
        if (chatInfo.infoType == CHAT_INFO_TYPE.PLAYER) {
            // Player messages show a colored name, a colon and then the text, while system
            // messages are colored whole. Other types leave labContent null.
            labContent = string.Format("[00d2ff]{0}:[-]{1}", chatInfo.name, chatInfo.text);
        }
        else if (chatInfo.infoType == CHAT_INFO_TYPE.SYSTEM) {
            labContent = string.Format("[fffc00]{0}[-]", chatInfo.text);
        }
    }
}
