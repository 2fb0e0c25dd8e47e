/*
 * Drives the lobby chat panel: the tab row, the message list, an input box with a send cooldown,
 * the horn banner and an expand/collapse tween. Messages come from Proxy.chatProxy for the tab
 * stored in Proxy.indexSceneProxy.selectedChatTab. They are filtered by showInfoTypes and fed to
 * infoGrid through infoList, and tabs are rebuilt the same way through tabList. Sending starts a
 * three-second countdown coroutine that shows the remaining seconds in the input placeholder and
 * blocks the input until it ends. The up and down buttons play the tween forward or back, and when
 * it finishes redrawState resizes the list clip and scrollbar.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class IndexSceneChatPanel : MonoBehaviour
{
    /// <summary>
    /// Both lists are handed to their grids in init and are only cleared and refilled afterwards,
    /// so each grid keeps reading the same list object.
    /// </summary>
    public List<IndexSceneChatInfoItemVo> infoList = new List<IndexSceneChatInfoItemVo>();
    public List<IndexSceneChatTabItemVo> tabList = new List<IndexSceneChatTabItemVo>();

	public UISprite fgProgress;
	public UISprite bgProgress;
	public UIInput inputInfo;
	public GameObject btnSend;
	public GameObject btnHorn;
	public GameObject btnDown;
	public GameObject btnUp;
	public GameObject thumb;
    public GameObject btnEmoji;
	public TweenPosition info;
	public UISlider progressbar;
	public ScrollViewReset infoItems;
	public IndexSceneChatHornItem indexSceneChatHornItem;
	public DataGroup infoGrid;
	public DataGroup tabGrid;
	
	private bool isInit = false;
	private string defaultInput;

	/// <summary>
	/// Set by ChatPanelUp and ChatPanelDown and read by redrawState once the tween finishes.
	/// </summary>
	private IndexSceneChatState currentState;
	private bool hasRqstItem = false;
	private UILabel Txt_QQLabel;

	/// <summary>
	/// Runs only once; Awake and show both call it, so the widgets are bound whichever of the two
	/// comes first.
	/// </summary>
	private void init()
	{
		if(isInit){ return; }
		isInit = true;
		Utils.addUIItemComponent(this, new string[]{"indexSceneChatHornItem"}, "info");

		Utils.setUiItemWithSameName(this, 
		                            new string[]{"btnSend", "btnHorn", "inputInfo","btnEmoji"},
		                            "inputInfo");

		Utils.setUiItemWithSameName(this,
		                            new string[]{"bgProgress", "fgProgress", "thumb"},
		                            "info/progressbar");

		Utils.setUiItemWithSameName(this, new string[]{"infoGrid"}, "info/infoItems");

		Utils.setUiItemWithSameName(this, 
		                            new string[]{"infoItems", "btnUp", "indexSceneChatHornItem", "btnDown", "progressbar", "tabGrid"},
		                            "info");
        Utils.setUiItemWithSameName(this, new string[] { "info" }, string.Empty);
		Txt_QQLabel = Utils.FindChildByType<UILabel>(transform, "Txt_QQLabel");

		infoGrid.init(this.infoList, typeof(IndexSceneChatInfoItem));
		tabGrid.init(this.tabList, typeof(IndexSceneChatTabItem));
		// The placeholder text is captured before redrawInput overwrites it, so it can be restored
		// when no cooldown is running.
		defaultInput = inputInfo.label.text;

		btnUp.SetActive(true);
		btnDown.SetActive(false);

		inputInfo.onSubmit.Add(new EventDelegate(onInputInfo));
		info.onFinished.Add(new EventDelegate(onInfoFinish));

		UIEventListener.Get(btnSend).onClick = onClickSend;
		UIEventListener.Get(btnHorn).onClick = onClickHorn;
		UIEventListener.Get(btnUp).onClick = onClickUp;
		UIEventListener.Get(btnDown).onClick = onClickDown;
        UIEventListener.Get(btnEmoji).onClick = delegate(GameObject go)
        {
            if (Proxy.indexSceneProxy.view.indexSceneEmojiChatPanel.gameObject.activeInHierarchy)
            {
                Proxy.indexSceneProxy.view.indexSceneEmojiChatPanel.hide();
            }
            else
            {
                Proxy.indexSceneProxy.view.indexSceneEmojiChatPanel.show();
            }
        };
	}
    /// <summary>
    /// Cooldown length in seconds. inputDuration counts it down and stays above zero while sending
    /// is blocked.
    /// </summary>
    private const int INPUT_DURATION = 3;
    private int inputDuration = 0;
	private void onClickSend(GameObject go)
	{
        if (inputDuration > 0)
        {
            Proxy.errorcodeTipProxy.show(BaseData.ErrorBaseMap[246].Text);
            return;
        }
        
		string text = inputInfo.value;
		if (!string.IsNullOrEmpty(text))
		{
			// Line breaks are removed before the emptiness check, so input made only of line
			// breaks is not sent.
			text = text.Replace("\n", string.Empty);
		}

		if (string.IsNullOrEmpty(text))
		{
			return;
		}

        new ChatSendRqst(Proxy.indexSceneProxy.selectedChatTab, text, string.Empty, protocol.HORN_Type.NORMAL, false).send();

        // Disables the input label's collider, sets the countdown and shows it in the placeholder
        // before the coroutine starts ticking.
        setInputInfoState(false);
        inputDuration = INPUT_DURATION;
        redrawInput();
        StopCoroutine(delayInput());
        StartCoroutine(delayInput());

        // The currently selected input, if there is one, is deselected at
        // this point.
        if (UIInput.selection != null)
        {
            UIInput.selection.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
        }
        redrawInput();
	}

	private void onInputInfo()
	{
		onClickSend(null);
	}

	private void onClickHorn(GameObject go)
	{
		View.indexSceneView.indexSceneHornPanel.show();
	}

	private void onClickUp(GameObject go)
	{
		ChatPanelUp();
	}

	public void ChatPanelUp() {
		View.indexSceneView.indexSceneChatTipPanel.hide();
		info.PlayForward();
		currentState = IndexSceneChatState.normal;
	}

	private void onClickDown(GameObject go)
	{
		ChatPanelDown();
	}

	public void ChatPanelDown() {
		View.indexSceneView.indexSceneChatTipPanel.hide();
		info.PlayReverse();
		currentState = IndexSceneChatState.simple;
	}

	private void onInfoFinish()
	{
		redrawState();
	}

	/// <summary>
	/// Ticks once a second. Starting from 3, the placeholder shows 2, then 1; at 0 the collider is
	/// re-enabled, the input is reselected and the loop ends.
	/// </summary>
	IEnumerator delayInput()
	{
		while(true)
		{
			yield return new WaitForSeconds(1);
			inputDuration--;
			redrawInput();
			if (inputDuration <= 0)
			{
				setInputInfoState(true);
				inputInfo.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
				break;
			}
		}
	}

    /// <summary>
    /// The input label must carry a BoxCollider, because the component is used without a null
    /// check.
    /// </summary>
    void setInputInfoState(bool state) {
        var comp = inputInfo.label.GetComponent<BoxCollider>();
        comp.enabled = state;
    }

	void Awake()
	{
		init();
	}

	public void show()
	{
		init();
		// The emoticon item list is requested only on the first show of this panel.
		if (!hasRqstItem)
		{
			new ItemNumListRqst(protocol.ITEM_TYPE.EMOTICON).send();
			hasRqstItem = true;
		}

		gameObject.SetActive(true);
		indexSceneChatHornItem.updateData(null);
		// Showing the panel resets the cooldown and unblocks the input, whatever countdown was
		// left.
		inputDuration = 0;
		setInputInfoState(true);

		Proxy.chatProxy.rqstChatList(Proxy.indexSceneProxy.selectedChatTab);
		// Disabling the tween component keeps it from playing on show; it plays again only through
		// ChatPanelUp or ChatPanelDown.
		info.enabled = false;
		this.redraw();
		resetInfoGrid();
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}

	public void selectTab(protocol.CHAT_Type chatType)
	{
		if (Proxy.indexSceneProxy.selectedChatTab == chatType) { return; }

		var infoList = Proxy.chatProxy.getChatInfoList(chatType);
		// When the tab has no cached list, only a request is sent and the current tab stays
		// selected.
		if (infoList == null)
		{
			Proxy.chatProxy.rqstChatList(chatType);
		}
		else
		{
			// The selection changes before redraw because each tab value object reads
			// selectedChatTab when it is built.
			Proxy.indexSceneProxy.selectedChatTab = chatType;

			this.redraw();
			resetInfoGrid();
		}
	}

	public void showHorn(protocol.ChatInfo chatInfo)
	{
		indexSceneChatHornItem.updateData(new IndexSceneChatHornItemVo(chatInfo));
	}
	
	public void redraw()
	{
		redrawTabGrid();
		redrawInfoGrid();
	}
	
	private void redrawTabGrid()
	{
		this.tabList.Clear();
		foreach (var item in Proxy.indexSceneProxy.chatTabNames)
		{
			protocol.CHAT_Type chatType = item.Key;
			string name = item.Value;
			this.tabList.Add(new IndexSceneChatTabItemVo(name, chatType));
		}
		
		this.tabGrid.flushData();
	}
	
	private void redrawState()
	{
		bool state = false;
		Vector4 rect = Vector4.zero;
		int barHeight = 0;
        Vector3 thumbPos = Vector3.zero;

        // Normal is the expanded layout with btnDown shown, and simple is the collapsed layout
        // with btnUp shown. Each state sets its own list clip region, scrollbar height and thumb
        // position.
        switch (currentState)
        {
            case IndexSceneChatState.normal:
                state = true;
                rect = new Vector4(-0.8f, -40, 390, 444);
                thumbPos = new Vector3(3, -486, 0);
                barHeight = 451;
                break;

            case IndexSceneChatState.simple:
                state = false;
                rect = new Vector4(-0.8f, 163, 390, 54);
                thumbPos = new Vector3(3, -89, 0);
                barHeight = 54;
                break;
        }


		
		btnDown.SetActive(state);
		btnUp.SetActive(!state);
		UIPanel scrollPanel = infoItems.GetComponent<UIPanel>();
		scrollPanel.baseClipRegion = rect;
		fgProgress.height = barHeight;
		bgProgress.height = barHeight;
		// After the clip region changes, the list position is reset and the scrollbar is set to 1.
		infoItems.resetPosition();

		progressbar.value = 1;
		thumb.transform.localPosition = thumbPos;
	}

	public void redrawInfo()
	{
		redrawInfoGrid();
		resetInfoGrid();
	}

	public void redrawInfoGrid()
	{
		this.infoList.Clear();
		var chatList = Proxy.chatProxy.getChatInfoList(Proxy.indexSceneProxy.selectedChatTab);
		
		// A missing chat list leaves the grid empty. Otherwise only messages whose info type is in
		// showInfoTypes are added.
		if (chatList != null)
		{
			foreach (protocol.ChatInfo chatInfo in chatList)
			{
				if (!Proxy.indexSceneProxy.showInfoTypes.Contains(chatInfo.infoType)) { continue; }
				infoList.Add(new IndexSceneChatInfoItemVo(chatInfo));
			}
		}

		infoGrid.flushData();

		// After flushing, every row view is moved to the same x while keeping its y and z.
		for (int i = 0; i < infoGrid.views.Length; i++)
        {
			Transform t = infoGrid.views[i].transform;
			t.localPosition = new Vector3(200.5f, t.localPosition.y, t.localPosition.z);
		}
	}

	public void resetInfoGrid()
	{
		infoItems.resetPosition();
	}

	private void redrawInput()
	{
		inputInfo.value = string.Empty;
        // With 2 seconds left the placeholder shows the countdown text with 2; at 0 the original
        // placeholder returns.
        inputInfo.label.text = inputDuration > 0 ? string.Format("{0}秒后可再次发送", inputDuration) : defaultInput;
    }

	/// <summary>
	/// Shows only the first common notice, and leaves the label unchanged when the list is empty.
	/// </summary>
	public void updateQQInfoStr() {
		if (Proxy.indexSceneProxy.commonNoticeGgList.Count > 0) {
			Txt_QQLabel.text = Proxy.indexSceneProxy.commonNoticeGgList [0].text;
		}
	}
}
