/*
 * In-battle chat box with one record line and an input field. Submitting the input and pressing
 * send share one path, which sends a battle chat message and then resets the input. redrawRecord
 * shows the first entry of the battle chat list with the sender's battle name. In ESCAPE battles
 * show replaces that line afterwards with a team objective tip.
 */
using UnityEngine;

public class BattleSelectChatPanel : UnityEngine.MonoBehaviour
{
	#region UI显示对象

	public UILabel labRecord;

    public UIInput inputInfo;

	public GameObject btnSend;

    #endregion

    #region 字段

    private bool isInit;

    /// <summary>
    /// Placeholder text read from the input label during init, so redrawInput can restore it after
    /// each send.
    /// </summary>
    private string defaultInput;

    #endregion

    #region 函数

    private void init()
    {
		//不重复初始化
		if (isInit) 
		{
			return;
		}
		isInit = true;

		//管理UI对象引用和事件监听
		Utils.setUiItemWithSameName(this, new [] 
		{
			"labRecord"
		}, "record");
        Utils.setUiItemWithSameName(this, new [] 
		{
            "inputInfo"
        }, "input");
		Utils.setUiItemWithSameName(this, new [] 
		{
			"btnSend"
		}, string.Empty);

        // Read before any typing, so this captures the label's initial prefab text.
        defaultInput = inputInfo.label.text;
        EventDelegate.Add(inputInfo.onSubmit, onInputInfo);
        UIEventListener.Get(btnSend).onClick = onClickSend;
    }

    /// <summary>
    /// The submit handler reuses the send path; the null sender is fine because onClickSend does
    /// not use it.
    /// </summary>
    void onInputInfo()
    {
        onClickSend(null);
    }
	//点击按钮发送消息
	void onClickSend(GameObject go)
    {
        var text = inputInfo.value;
        // Empty input is ignored, and the field is left as it is.
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        new ChatSendRqst(protocol.CHAT_Type.BATTLEING_, text, string.Empty, protocol.HORN_Type.NORMAL, false, null).send();
        // Sending does not update labRecord; the line changes only when redrawRecord runs again.
        this.redrawInput();
    }

	void Awake()
	{
		init();
	}

    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        this.redraw();
		// Runs after redraw so that in ESCAPE battles the objective tip overwrites the chat line.
		this.initEscape();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

	void initEscape()
	{
		if (Model.battleVo.battleType == protocol.BATTLE_TYPE.ESCAPE) 
		{
			var battleUserVo = Model.battleVo.getBattleUserVo (Model.userVo.uid);
			// Team id 1 gets one role's objective text, and every other team id gets the other.
			this.labRecord.text = battleUserVo.tId == 1 ? "[6ebeff]逃匿者：[-]占领3个据点，突破大门，逃离追猎者的魔爪！" : "[6ebeff]追猎者：[-]阻止对方逃匿者占领3个据点，防止他们突破大门！";
		}

	}

    public void redraw()
    {
        this.redrawInput();
        this.redrawRecord();
    }

    public void redrawRecord()
    {
        var text = string.Empty;
        var chatInfos = Proxy.chatProxy.getChatInfoList(protocol.CHAT_Type.BATTLEING_);
        if (chatInfos != null && chatInfos.Count > 0)
        {
            var chatInfo = chatInfos[0];
            if (chatInfo != null)
            {
                // The sender must be in the current battle, since battleData is read from the
                // lookup result.
                var battleUserVo = Model.battleVo.getBattleUserVo(chatInfo.uid);
                text = string.Format("[6ebeff]{0}：[-]{1}", battleUserVo.battleData.name, chatInfo.text);
            }
        }
        this.labRecord.text = text;
    }

    void redrawInput()
    {
        this.inputInfo.value = string.Empty;
        this.inputInfo.label.text = this.defaultInput;
    }

    #endregion
}
