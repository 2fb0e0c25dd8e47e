/*
 * Drives a private-chat window: the left grid lists recent chat partners, the right grid shows
 * messages with the partner whose uid is held in Proxy.chatProxy.selectedUid, and buttons add,
 * delete, inspect or block that partner. Awake binds child objects by path, binds both DataGroup
 * grids to userList and infoList, and wires the buttons. show clears the partner's unread mark,
 * asks for the private chat list and redraws. Each redraw clears and refills the two lists from
 * chat proxy state, then calls flushData.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;
public class ChatView : UIBaseView
{
	public UILabel labInfoName;
	public UIInput inputInfo;
	public GameObject btnSend;
	public GameObject btnClose;
	public GameObject btnBlack;
	public GameObject btnLook;
	public GameObject btnAdd;
	public GameObject btnDelete;
	public DataGroup userGrid;
	public DataGroup infoGrid;
	public UIGrid btnGrid;
	public ScrollViewReset infoItems;
	public UIScrollView userItems;
	/// <summary>
	/// Placeholder text read from the input label in Awake and written back after each send.
	/// </summary>
	private string defaultInput;
	/// <summary>
	/// Bound to userGrid in Awake, so the list instance must be kept: redraws Clear and refill it
	/// rather than replacing it.
	/// </summary>
	public List<ChatUserItemVo> userList = new List<ChatUserItemVo>();
	public List<ChatInfoItemVo> infoList = new List<ChatInfoItemVo>();
	private void Awake()
	{
		// Each call finds the named children under the given path and assigns them to the fields
		// of the same name; the grid, button and input fields are first used further down in
		// Awake.
		Utils.setUiItemWithSameName(this, new string[]
		{
			"userItems"
		}, "user");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"userGrid"
		}, "user/userItems");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"inputInfo"
		}, "input/inputInfo");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnSend"
		}, "input");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"infoGrid"
		}, "info/infoItems");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"labInfoName",
			"infoItems",
			"btnGrid"
		}, "info");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnClose"
		}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnDelete",
			"btnAdd",
			"btnLook",
			"btnBlack"
		}, "info/btnGrid");
		this.userGrid.init(this.userList, typeof(ChatUserItem));
		this.infoGrid.init(this.infoList, typeof(ChatInfoItem));
		// Captured before the player types, so it still holds the original placeholder.
		this.defaultInput = this.inputInfo.label.text;
		UIEventListener.Get(this.btnAdd).onClick = new UIEventListener.VoidDelegate(this.onClickAdd);
		UIEventListener.Get(this.btnDelete).onClick = new UIEventListener.VoidDelegate(this.onClickDelete);
		UIEventListener.Get(this.btnLook).onClick = new UIEventListener.VoidDelegate(this.onClickLook);
		UIEventListener.Get(this.btnBlack).onClick = new UIEventListener.VoidDelegate(this.onClickBlack);
		// Pressing submit in the input takes the same path as the send button.
		EventDelegate.Add(this.inputInfo.onSubmit, new EventDelegate.Callback(this.onInputInfo));
		UIEventListener.Get(this.btnSend).onClick = new UIEventListener.VoidDelegate(this.onClickSend);
		UIEventListener.Get(this.btnClose).onClick = new UIEventListener.VoidDelegate(this.onClickClose);
	}
	private void onClickAdd(GameObject go)
	{
		new FriendApplyRqst(Proxy.chatProxy.selectedUid).send();
		Proxy.textTipProxy.addText("好友请求已经发送");
	}
	private void onClickDelete(GameObject go)
	{
		CommonFriend selectChatUser = Proxy.chatProxy.getSelectChatUser();
		if (selectChatUser != null)
		{
			// Asks for confirmation first; the second delegate is empty, so cancelling changes
			// nothing.
			Proxy.errorcodeTipProxy.show(string.Format("确定删除{0}?", selectChatUser.name), delegate
			{
				new FriendDeleteRqst(selectChatUser.uid).send();
				// Local cleanup runs straight after the request is sent, without waiting for a
				// server reply.
				this.afterDelete();
			}, delegate
			{
			});
		}
	}
	private void afterDelete()
	{
		Proxy.textTipProxy.addText("删除成功");
		// Find returns null when the uid is absent, and List.Remove(null) then returns false, so a
		// partner missing from either list is skipped quietly.
		Model.friendVo.friendInfos.Remove(Model.friendVo.friendInfos.Find((FriendInfoVo x) => x.uid == Proxy.chatProxy.selectedUid));
		Model.friendVo.JustForFriendsList.Remove(Model.friendVo.JustForFriendsList.Find((CommonFriend x) => x.uid == Proxy.chatProxy.selectedUid));
		// Only the friend-tip view for the module now open gets its delete list redrawn.
		if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
		{
			View.friendTip2View.battlePrepareFriendPanel.redrawDeleteFriendList();
		}
		else
		{
			View.friendTipView.battlePrepareFriendPanel.redrawDeleteFriendList();
		}
		// Redrawing swaps the delete button back to add, because the partner is no longer in
		// JustForFriendsList.
		this.redraw();
	}
	private void onClickLook(GameObject go)
	{
		Proxy.userProxy.show(Proxy.chatProxy.selectedUid);
	}
	private void onClickBlack(GameObject go)
	{
		Proxy.chatProxy.addBlack(Proxy.chatProxy.selectedUid);
	}
	private void onInputInfo()
	{
		this.onClickSend(null);
	}
	private void onClickSend(GameObject go)
	{
		string value = this.inputInfo.value;
		// Null or empty input sends nothing; whitespace-only text is still sent.
		if (string.IsNullOrEmpty(value))
		{
			return;
		}
		new ChatSendRqst(CHAT_Type.PRIVATE, value, Proxy.chatProxy.selectedUid, HORN_Type.NORMAL, false, null).send();
		// Clears the field and restores the placeholder; the message list is not redrawn here.
		this.redrawInput();
	}
	private void onClickClose(GameObject go)
	{
		this.hide();
	}
	public override void show()
	{
		base.show();
		// This is the proxy's own list, so the Remove below changes shared unread state.
		List<string> newChatList = Proxy.chatProxy.newChatList;
		if (newChatList.Contains(Proxy.chatProxy.selectedUid))
		{
			newChatList.Remove(Proxy.chatProxy.selectedUid);
			// Friend tips are only updated when the selected partner had been marked unread.
			this.removeFriendTip(newChatList);
		}
		Proxy.chatProxy.rqstChatList(CHAT_Type.PRIVATE);
		this.redraw();
		this.userItems.ResetPosition();
		// Runs even when the selected partner had no unread mark.
		this.sendMessageToFriendTip(newChatList);
	}
	private void sendMessageToFriendTip(List<string> newChatList)
	{
		// Returns at the first unread uid that belongs to a friend; FriendListRebTip is sent only
		// when no remaining unread uid is a friend. For unread ["a", "b"] with "b" a friend,
		// nothing is sent; for an empty list, the event is sent.
		for (int i = 0; i < newChatList.Count; i++)
		{
			if (Model.friendVo.JustForFriendsList.Find((CommonFriend x) => x.uid == newChatList[i]) != null)
			{
				return;
			}
		}
		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.FriendListRebTip, null));
	}
	private void removeFriendTip(List<string> newChatList)
	{
		if (View.friendTip2View.gameObject.activeInHierarchy)
		{
			Proxy.friendTip2Proxy.RemoveRedTip();
		}
		if (View.friendTipView.gameObject.activeInHierarchy)
		{
			Proxy.friendTipProxy.RemoveRedTip();
		}
		// Once no unread chats remain, FriendMessageRebTip is sent.
		if (newChatList.Count == 0)
		{
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.FriendMessageRebTip, null));
		}
	}
	public override void hide()
	{
		base.hide();
	}
	public void redraw()
	{
		this.redrawBtn();
		this.redrawUser();
		this.redrawInfoGrid();
	}
	private void redrawBtn()
	{
		// Being in JustForFriendsList shows delete and hides add; otherwise it is the reverse.
		// Reposition closes the gap left by the hidden button.
		bool flag = Model.friendVo.JustForFriendsList.Find((CommonFriend x) => x.uid == Proxy.chatProxy.selectedUid) != null;
		this.btnDelete.SetActive(flag);
		this.btnAdd.SetActive(!flag);
		this.btnGrid.Reposition();
	}
	public void redrawUser()
	{
		this.redrawUserGrid();
		this.redrawUserName();
	}
	private void redrawUserGrid()
	{
		this.userList.Clear();
		List<CommonFriend> privateRecentList = Proxy.chatProxy.privateRecentList;
		if (privateRecentList != null)
		{
			foreach (CommonFriend current in privateRecentList)
			{
				// Null entries and blocked uids are left out of the displayed partners.
				if (current == null)
				{
					continue;
				}
				if (Proxy.chatProxy.isBlack(current.uid))
				{
					continue;
				}
				this.userList.Add(new ChatUserItemVo(current));
			}
		}
		this.userGrid.flushData();
	}
	private void redrawUserName()
	{
		CommonFriend selectChatUser = Proxy.chatProxy.getSelectChatUser();
		// With no selected partner the name label keeps its previous text.
		if (selectChatUser != null)
		{
			this.labInfoName.text = selectChatUser.name;
		}
	}
	public void redrawInfoGrid()
	{
		this.infoList.Clear();
		List<ChatInfo> chatInfoList = Proxy.chatProxy.getChatInfoList(CHAT_Type.PRIVATE);
		if (chatInfoList != null)
		{
			// Walks the proxy's list from its end, so infoList holds messages in reverse order,
			// with SYSTEM entries left out.
			for (int i = chatInfoList.Count - 1; i >= 0; i--)
			{
				ChatInfo chatInfo = chatInfoList[i];
				if (chatInfo.infoType != CHAT_INFO_TYPE.SYSTEM)
				{
					this.infoList.Add(new ChatInfoItemVo(chatInfo));
				}
			}
		}
		this.infoGrid.flushData();
		if (this.infoList.Count <= 3)
		{
			this.infoItems.reset();
		}
		else
		{
			this.infoItems.resetPosition();
		}
		// After flushData every rendered row is set to the same local x, keeping its y and z.
		for (int j = 0; j < this.infoGrid.views.Length; j++)
		{
			Transform transform = this.infoGrid.views[j].transform;
			transform.localPosition = new Vector3(262f, transform.localPosition.y, transform.localPosition.z);
		}
	}
	private void redrawInput()
	{
		this.inputInfo.value = string.Empty;
		this.inputInfo.label.text = this.defaultInput;
	}
}
