/*
 * One tappable quick-chat phrase in the short-phrase grid. updateData stores the phrase data and
 * shows it. A click on the label sends that phrase at once on the battle channel, using the
 * proxy's selected tab for the send-to-all flag.
 */
using UnityEngine;

public class BattleChatShortItem : BaseItemRender
{
	public UILabel labContent;
	
	private bool isInit = false;
	private BattleChatShortItemVo battleChatShortItemVo;
	
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"labContent"}, string.Empty);
		
		UIEventListener.Get(labContent.gameObject).onClick = onClickItem;
	}

	private void onClickItem(GameObject go)
	{
		//发送聊天
		new ChatSendRqst(protocol.CHAT_Type.BATTLEING_, battleChatShortItemVo.labContent, string.Empty, protocol.HORN_Type.NORMAL, Proxy.battleProxy.selectedChatTab == BattleChatTabEnum.all, null).send();
		// After sending, changeChat is called and the UI camera's selection is cleared.
		Proxy.battleProxy.changeChat();
		UICamera.selectedObject = null;
	}

	private void Awake()
	{
		init();
	}

	public override void updateData(System.Object data)
	{
		base.updateData(data);
		init();

		// Stored in a field because onClickItem sends this phrase later.
		battleChatShortItemVo = data as BattleChatShortItemVo;
		if (battleChatShortItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);
		labContent.text = battleChatShortItemVo.labContent;
	}
}
