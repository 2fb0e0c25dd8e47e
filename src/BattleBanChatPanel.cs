/*
 * Chat input for the ban/pick screen. Pressing submit or the Send button sends the typed text as a
 * battle chat message and then clears the field. defaultInput keeps the label's initial text so
 * that clearing restores it.
 */
using System;
using protocol;
using UnityEngine;

public class BattleBanChatPanel : MonoBehaviour
{
	/* 自动生成代码，请勿修改 start */
	public UIInput inputInfo;
	public GameObject btnSend;
	/* 自动生成代码，请勿修改 end */

	private Boolean isInit = false;

	private String defaultInput;

	private void init()
	{
		if (isInit)
		{
			return;
        }
		isInit = true;
		/* 自动生成代码，请勿修改 start */
		this.setUiItemWithSameName(new String[] { "inputInfo" }, "input");
        this.setUiItemWithSameName(new String[] { "btnSend" }, "");

		// Captured once in init, before any typing changes the label.
		defaultInput = inputInfo.label.text;
		EventDelegate.Add(inputInfo.onSubmit, onInputInfo);

		UIEventListener.Get(btnSend).onClick = onClickSend;
		/* 自动生成代码，请勿修改 end */

	}





	private void onInputInfo()
	{
		onClickSend(null);
	}

	private void onClickSend(GameObject go)
	{
		String info = inputInfo.value;
		// Empty input sends nothing and leaves the field as it is.
		if (String.IsNullOrEmpty(info))
		{
			return;
		}
		new ChatSendRqst(CHAT_Type.BATTLEING_, info).send();
		redrawInput();
	}

	private void Awake()
	{
		init();
	}

    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
		redrawInput();
	}

	private void redrawInput()
	{
		inputInfo.value = String.Empty;
		inputInfo.label.text = defaultInput;
	}

}
