/*
 * Full battle chat window with a tab row that chooses team or all recipients, the message list, a
 * grid of preset quick phrases, and an input with send and clear buttons. Each grid is bound once
 * in init to one of the public lists. The redraw methods clear and refill that list, then call
 * flushData so the grid rebuilds. The selected tab lives on the battle proxy, so the quick-phrase
 * items and the send button read the same value when they build a ChatSendRqst.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleChatPanel : MonoBehaviour
{	
	public UIInput inputInfo;
	public GameObject btnSend;
	public GameObject btnClear;
	public GameObject shortChat;
	
	public DataGroup shortGrid;
	public DataGroup tabGrid;
	public DataGroup infoGrid;
	
	/// <summary>
	/// The grids are initialised with these list instances. Refill them in place and then call
	/// flushData, rather than assigning new lists.
	/// </summary>
	public List<BattleChatTabItemVo> tabList = new List<BattleChatTabItemVo>();
	public List<BattleChatInfoItemVo> infoList = new List<BattleChatInfoItemVo>();
	public List<BattleChatShortItemVo> shortList = new List<BattleChatShortItemVo>();

	private Dictionary<BattleChatTabEnum, string> tabNames = new Dictionary<BattleChatTabEnum, string>()
	{
		{ BattleChatTabEnum.team, "发送给本队" },
		{ BattleChatTabEnum.all, "发送给所有人" },
	};
	
	/// <summary>
	/// Quick phrases used when the all tab is selected; teamShortContents is used for the team tab.
	/// </summary>
	private string[] allShortContents = new string[]
	{
		"可敢一战？",
		"鹿死谁手？",
		"前来受死！",
		"交枪不杀！",
		"我负责1V5",
		"哟，打的不错！",
		"对面只会死守么？",
		"基地？你们保得住？",
	};
	
	private string[] teamShortContents = new string[]
	{
		"注意防守！",
		"团灭对方！",
		"实时交流！",
		"意识，观察全局",
		"集合，准备团战",
		"总部，请求支援",
		"传送点埋伏",
		"争夺物资箱",
	};
	
	private bool isInit = false;
	private string defaultInput;
	
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		
		Utils.setUiItemWithSameName(this, new string[]{"shortGrid"}, "shortChat");
		Utils.setUiItemWithSameName(this, new string[]{"btnSend", "inputInfo"}, "inputInfo");
		Utils.setUiItemWithSameName(this, new string[]{"infoGrid"}, "info/infoItems");

		Utils.setUiItemWithSameName(this, new string[]{"tabGrid", "btnClear", "shortChat"}, string.Empty);
		
		tabGrid.init(tabList, typeof (BattleChatTabItem));
		infoGrid.init(infoList, typeof (BattleChatInfoItem));
		shortGrid.init(shortList, typeof (BattleChatShortItem));

		// The label's initial text is saved so redrawInput can put it back after a send.
		defaultInput = inputInfo.label.text;
		
		// Submitting the input does not send here. It only calls changeChat on the proxy, and
		// sending happens through onClickSend.
		EventDelegate.Add(inputInfo.onSubmit, onInputSubmit);
		UIEventListener.Get(btnSend).onClick = onClickSend;
		UIEventListener.Get(btnClear).onClick = onClickClear;
	}

	private void onInputSubmit()
	{
		Proxy.battleProxy.changeChat();
	}
	
	public void onClickSend(GameObject go)
	{
		var chatContent = inputInfo.value;
		// Empty input is ignored, so neither judgeAbuse nor a request runs. Whitespace-only text
		// still passes this check.
		if (string.IsNullOrEmpty(chatContent))
		{
			return; 
		}
		
		// The raw text is run through judgeAbuse, then sent on the battle channel. The send-to-all
		// flag is true only when the all tab is selected.
		Proxy.battleProxy.judgeAbuse(chatContent);
		//发送聊天
		new ChatSendRqst(protocol.CHAT_Type.BATTLEING_, chatContent, string.Empty, protocol.HORN_Type.NORMAL, Proxy.battleProxy.selectedChatTab == BattleChatTabEnum.all, null).send();
		// After each non-empty send, the typed text is cleared and the placeholder captured in
		// init is restored.
		redrawInput();
	}

	private void onClickClear(GameObject go)
	{
		// Clears the stored battle-channel messages, then rebuilds the list from that cleared
		// store.
		Proxy.chatProxy.clearChatList(protocol.CHAT_Type.BATTLEING_);
		
		redrawInfoGrid();
	}
	
	private void Awake()
	{
		init();
	}

	public void show()
	{
		init();
		gameObject.SetActive(true);

		// OnClickInput is sent with DontRequireReceiver, so nothing fails if no component on the
		// input handles it.
		inputInfo.SendMessage("OnClickInput", inputInfo.gameObject, SendMessageOptions.DontRequireReceiver);

		redraw();
	}

	public void hide()
	{
		gameObject.SetActive(false);	
	}

	public void selectTab(BattleChatTabEnum battleChatTabEnum)
	{
		// Re-selecting the current tab does nothing, which avoids rebuilding both grids.
		if (Proxy.battleProxy.selectedChatTab == battleChatTabEnum)
		{
			return;
		}
		
		Proxy.battleProxy.selectedChatTab = battleChatTabEnum;

		redrawTabGrid();
		// Quick phrases depend on the tab, so they are rebuilt with it; the message list is not.
		redrawShortGrid();
	}
	
	public void redraw()
	{
		redrawTabGrid();
		redrawInfoGrid();
		
		redrawShortChat();
	}

	private void redrawTabGrid()
	{
		// Observers and the ONE_VS_ALL and ONE_VS_ONE modes get no tab row. They are forced to the
		// all tab, so sends from this panel carry the all flag.
		if (Model.battleVo.isObserver == true ||
			SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ONE_VS_ALL || 
			SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ONE_VS_ONE)
		{
			tabGrid.gameObject.SetActive(false);
			Proxy.battleProxy.selectedChatTab = BattleChatTabEnum.all;
			return;
		}
		
		tabGrid.gameObject.SetActive(true);
		
		tabList.Clear();
		// Tabs are built from tabNames in dictionary enumeration order. Each BattleChatTabItemVo
		// marks itself selected when it matches the proxy's current tab.
		var enumerator = tabNames.GetEnumerator();
		while(enumerator.MoveNext())
		{
			var battleChatTabEnum = enumerator.Current.Key;
			var labName = enumerator.Current.Value;
			
			tabList.Add(new BattleChatTabItemVo(labName, battleChatTabEnum));	
		}
		
		tabGrid.flushData();
	}

	private void redrawInfoGrid()
	{
		infoList.Clear();
		var chatInfoVoList = Proxy.chatProxy.getChatInfoList(protocol.CHAT_Type.BATTLEING_);
		if (chatInfoVoList != null)
		{
			for (int i = 0; i < chatInfoVoList.Count; i++)
			{
				var chatInfo = chatInfoVoList[i];
				// Null records are skipped, and user messages whose uid has no BattleUserVo in
				// this battle are dropped. Non-null system messages are always kept.
				if (chatInfo == null)
				{
					continue;
				}
				
				if (chatInfo.infoType == protocol.CHAT_INFO_TYPE.USER)
				{
					var battleUserVo = Model.battleVo.getBattleUserVo(chatInfo.uid);
					if (battleUserVo == null)
					{
						continue;
					}
				}
				
				infoList.Add(new BattleChatInfoItemVo(chatInfoVoList[i]));
			}
		}
		
		infoGrid.flushData();
	}
	
	private void redrawShortChat()
	{
		// The quick-phrase area appears only in RANK_BATTLE. In other modes it is hidden and its
		// grid is not refilled.
		if (SingtonMgr.gameManager.BattleType != protocol.BATTLE_TYPE.RANK_BATTLE)
		{
			shortChat.SetActive(false);
			return;
		}
		
		shortChat.SetActive(true);
		
		redrawShortGrid();
	}
	
	private void redrawShortGrid()
	{
		shortList.Clear();
		
		// For example, with the team tab selected, the eight team phrases are listed.
		var shortContents = Proxy.battleProxy.selectedChatTab == BattleChatTabEnum.all ? allShortContents : teamShortContents;
		foreach(var chatContent in shortContents)
		{
			shortList.Add(new BattleChatShortItemVo(chatContent));
		}
		
		shortGrid.flushData();
	}
	
	private void redrawInput()
	{
		inputInfo.value = string.Empty;
		inputInfo.label.text = defaultInput;
	}
}
