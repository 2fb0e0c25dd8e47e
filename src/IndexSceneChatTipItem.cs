/*
 * Renders one entry of the chat action menu and performs its action on the user that the chat
 * row's avatar click stored in Proxy.chatProxy.selectedUid.
 */
using UnityEngine;

public class IndexSceneChatTipItemVo
{
	public int index;
	public string labName;
	
	public IndexSceneChatTipItemVo(int index, string labName)
	{
		this.index = index;
		this.labName = labName;
	}
}

public class IndexSceneChatTipItem : BaseItemRender
{
	public GameObject selected;
	public UILabel labName;
	
	private bool isInit = false;
	private IndexSceneChatTipItemVo indexSceneChatTipItemVo;
	
	private void init()
	{
		if (isInit) { return; }
		isInit = true;
		
		Utils.setUiItemWithSameName(this, new string[]{"labName", "selected"}, string.Empty);
		
		UIEventListener.Get(gameObject).onClick = onClickItem;
		UIEventListener.Get(gameObject).onHover = onHoverItem;
	}

	private void onClickItem(GameObject go)
	{
		// The index matches the keys of the tip panel's label map. The menu closes after any
		// index, even one that has no case.
		switch (indexSceneChatTipItemVo.index)
		{
		case 0: // 加好友
			new FriendApplyRqst(Proxy.chatProxy.selectedUid).send();
			Proxy.textTipProxy.addText("好友请求已经发送");
			break;

		case 1: // 查看信息
			Proxy.userProxy.show(Proxy.chatProxy.selectedUid);
			break;

		case 2: // 私聊
			// Private chat is started with the current lobby tab, not with the selected uid.
			Proxy.chatProxy.startPrivateChat(Proxy.indexSceneProxy.selectedChatTab);
			break;

		case 3: // 举报
			new ChatReportRqst(Proxy.chatProxy.selectedUid, false).send();
			Proxy.textTipProxy.addText("举报成功");
			break;

		case 4: // 屏蔽
			// Blocking passes the whole selected chat info, not just the uid.
			Proxy.chatProxy.addBlack(Proxy.chatProxy.selectedChatInfo);
			break;
		}

		View.indexSceneView.indexSceneChatTipPanel.hide();
	}

	private void onHoverItem(GameObject go, bool isHover)
	{
		// The highlight is shown while the pointer hovers over the entry and hidden when it
		// leaves.
		if (isHover)
		{
			selected.SetActive(true);
		}
		else
		{
			selected.SetActive(false);
		}
	}

	void Awake()
	{
		init();
	}
	
	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		
		indexSceneChatTipItemVo = data as IndexSceneChatTipItemVo;
		
		if (indexSceneChatTipItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		
		gameObject.SetActive(true);
		labName.text = indexSceneChatTipItemVo.labName;
		selected.SetActive(false);
	}
}
