/*
 * Renders one chat tab and marks it with a red dot when a message of a shown info type arrives for
 * its chat type while another tab is selected.
 */
using UnityEngine;

public class IndexSceneChatTabItemVo : BaseTabItemVo
{
	public protocol.CHAT_Type chatType;

	/// <summary>
	/// The selected flag is fixed when the value object is built, from the tab that is selected at
	/// that moment.
	/// </summary>
	public IndexSceneChatTabItemVo(string labName, protocol.CHAT_Type chatType) 
		: base(labName, chatType == Proxy.indexSceneProxy.selectedChatTab)
	{
		this.chatType = chatType;
	}
}

public class IndexSceneChatTabItem : BaseTabItem
{
	public GameObject red;
	private IndexSceneChatTabItemVo indexSceneChatTabItemVo;
	
	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]{"red"}, string.Empty);
	}
	
	protected override void onClickItem(GameObject go)
	{
		View.indexSceneView.indexSceneChatPanel.selectTab(indexSceneChatTabItemVo.chatType);
	}

	#region IndexSceneChatTabItem ChatAsyn
	
	/// <summary>
	/// The listener is registered only while the tab is enabled, so a disabled tab gets no red dot.
	/// </summary>
	void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.ChatAsyn, onChatAsyn);
	}
	
	void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.ChatAsyn, onChatAsyn);
	}
	
	private void onChatAsyn(GameEventArgs e)
	{
		protocol.ChatAsynResponse response = e.data as protocol.ChatAsynResponse;
		
		if (indexSceneChatTabItemVo.chatType != response.chatType) { return; }
		if (indexSceneChatTabItemVo.selected) { return; }
		if (!Proxy.indexSceneProxy.showInfoTypes.Contains(response.chatInfo.infoType)) { return; }
		red.SetActive(true);
	}
	#endregion

	public override void updateData(object data)
	{
		base.updateData(data);
		init();

		indexSceneChatTabItemVo = data as IndexSceneChatTabItemVo;
		
		if (indexSceneChatTabItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);
		// Every redraw clears the red dot, including the redraw that follows selecting a tab.
		red.SetActive(false);
	}
}
