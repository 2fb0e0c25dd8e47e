/*
 * Full team chat panel for battle preparation, with the message list, a row of preset phrases, and
 * an input box with send and clear buttons. Messages go out as TEAM chat requests. The list is
 * rebuilt from the chat proxy's team list on show and after clearing. init captures the input's
 * starting label text, and each send restores it so the box returns to its placeholder.
 */
using UnityEngine;

public class BattlePrepareChatPanel : MonoBehaviour
{
    public UIInput inputInfo;
    public GameObject btnSend;
    public GameObject btnClear;
    public DataGroup infoGrid;
    public DataGroup shortGrid;

    private bool isInit;
    private string defaultInput;
    public System.Collections.Generic.List<BattlePrepareChatInfoItemVo> infoList = new System.Collections.Generic.List<BattlePrepareChatInfoItemVo>();
    public System.Collections.Generic.List<BattlePrepareChatShortItemVo> shortList = new System.Collections.Generic.List<BattlePrepareChatShortItemVo>();
    /// <summary>
    /// Preset phrases that redrawShortGrid turns into clickable short items, in this order.
    /// </summary>
    private string[] shortContents = new string[]
    {
        "我邀请别人",
        "司机，快开车",
        "准备好了么？",
        "拉好友，一起嘿",
        "你们玩，我溜了",
        "请稍等一下",
        "带你上分，带你飞",
    };

    public BattlePrepareChatPanel()
    {
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        {
            "shortGrid",
        }, "shortChat");
        Utils.setUiItemWithSameName(this, new string[]
        {
            "infoGrid",
        }, "info/infoItems");
        Utils.setUiItemWithSameName(this, new string[]
        {
            "btnSend",
            "inputInfo",
        }, "inputInfo");
        Utils.setUiItemWithSameName(this, new string[]
        {
            "btnClear",
        }, string.Empty);

        infoGrid.init(infoList, typeof(BattlePrepareChatInfoItem));
        shortGrid.init(shortList, typeof(BattlePrepareChatShortItem));

        // Read before anything is typed, so it holds the placeholder text.
        defaultInput = inputInfo.label.text;
        // Pressing submit in the input calls the proxy's changeChat rather than sending a message.
        EventDelegate.Add(inputInfo.onSubmit, new EventDelegate.Callback(onInputSubmit));
        UIEventListener.Get(btnSend).onClick = new UIEventListener.VoidDelegate(onClickSend);
        UIEventListener.Get(btnClear).onClick = new UIEventListener.VoidDelegate(onClickClear);
    }

    private void onInputSubmit()
    {
        Proxy.battlePrepareProxy.changeChat();
    }

    public void onClickSend(GameObject go)
    {
        if (inputInfo != null)
        {
            var title = inputInfo.value;
            // Empty or null input sends nothing and leaves the box as it is.
            if (string.IsNullOrEmpty(title))
            {
                return;
            }
            // Sent on the TEAM channel with the normal horn type.
            new ChatSendRqst(protocol.CHAT_Type.TEAM, title, string.Empty, protocol.HORN_Type.NORMAL, false, null).send();

            redrawInput();
        }
    }
    private void onClickClear(GameObject go)
    {
        // Removes the stored team messages in the chat proxy, and then the list is redrawn empty.
        Proxy.chatProxy.clearChatList(protocol.CHAT_Type.TEAM);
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
        // DontRequireReceiver means nothing fails when no component handles OnClickInput.
        inputInfo.SendMessage("OnClickInput", inputInfo.gameObject, SendMessageOptions.DontRequireReceiver);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }


    public void redraw()
    {
        redrawInfoGrid();
        redrawShortGrid();
    }

    private void redrawInfoGrid()
    {
        infoList.Clear();
        var activeList = Proxy.chatProxy.getChatInfoList(protocol.CHAT_Type.TEAM);
        // A null team list leaves the grid empty.
        if (activeList != null)
        {
            for (int i = 0; i < activeList.Count; i++)
            {
                infoList.Add(new BattlePrepareChatInfoItemVo(activeList[i]));
            }
        }
        infoGrid.flushData();
    }

    private void redrawShortGrid()
    {
        shortList.Clear();
        foreach (string shortContent in shortContents)
        {
            shortList.Add(new BattlePrepareChatShortItemVo(shortContent));
        }
        shortGrid.flushData();
    }

    private void redrawInput()
    {
        // Clears the value and sets the label back to the placeholder captured in init.
        inputInfo.value = string.Empty;
        inputInfo.label.text = defaultInput;
    }
}
