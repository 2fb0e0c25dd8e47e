/*
 * Army chat tab. It rebuilds the chat grid from armyProxy.armyChatInfos, sends typed text as army
 * chat, opens the lucky bag and supply request dialogs, and runs a one-second countdown that gates
 * the supply request button. Scrolling to the top asks the server for ten more messages. The
 * isResetPosition flag on armyProxy then tells the next redraw to keep the scroll position instead
 * of resetting it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using protocol;
using System.Collections;

public class ChatPanel : MonoBehaviour
{
    public UIInput inputID;
    public ScrollViewReset armyItems;
    public DataGroup armyTable;
    string defaultInput;
    public long countdown;
    public TimeSpan nowTime;
    public UILabel timeLabel;
    public GameObject btnSend;
    public GameObject btnLuckyBagSend;
    public GameObject btnGoodSend;
    public ArmyGxPanel armyGxPanel;
    public List<ArmyChatItemVo> armyChatList = new List<ArmyChatItemVo>();

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { "inputID" }, "inputChatBox");
        Utils.setUiItemWithSameName(this, new string[] { "btnSend", "btnLuckyBagSend", "btnGoodSend" }, "inputChatBox");
        Utils.setUiItemWithSameName(this, new string[] { "armyItems" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "armyTable" }, "armyItems");
        Utils.setUiItemWithSameName(this, new string[] { "armyItems" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "timeLabel" }, "inputChatBox/btnGoodSend");
        Utils.addUIItemComponent(this, new string[] { "armyGxPanel" }, "");
        // The grid is bound to armyChatList itself, so redrawInfoGrid refills that same list and
        // calls flushData instead of binding a new one.
        armyTable.init(armyChatList, typeof(ArmyChatItem));
        // Stores the label's starting text so redrawInput can restore it after a message is sent.
        defaultInput = inputID.label.text;
        EventDelegate.Add(inputID.onSubmit, onInputInfo);
        UIEventListener.Get(btnSend).onClick = onClickSend;
        UIEventListener.Get(btnLuckyBagSend).onClick = onClickLuckyBag;
        UIEventListener.Get(btnGoodSend).onClick = onClickGoodSend;

        armyItems.gameObject.GetComponent<UIScrollView>().onMovingTop = onMovingUp;
    }

    void onMovingUp()
    {
        // Loading stops once 200 messages have been requested. For example, 190 rises to 200 and
        // is sent, and the next pull to the top does nothing.
        if (Proxy.armyProxy.UpItemNum >= 200)
            return;
        // The flag is set before the request, so the redraw that follows skips resetPosition and
        // the list stays where the user scrolled.
        Proxy.armyProxy.isResetPosition = true;
        Proxy.armyProxy.UpItemNum = Proxy.armyProxy.UpItemNum + 10;
        new ArmyChatInfoListRqst(0, Proxy.armyProxy.UpItemNum, false).send();
    }

    void onClickGoodSend(GameObject go)
    {
        // nowTime stays above zero until the countdown ends, so the supply request dialog opens
        // only after that.
        if (nowTime > TimeSpan.Zero)
        {
            Proxy.textTipProxy.addText("物资请求协助上交时间间隔过短!");
        }
        else
        {
            Proxy.armyGoodTipProxy.show();
        }
    }

    void onClickLuckyBag(GameObject go)
    {
        Proxy.luckyBagSendTipProxy.show();
    }

    void onInputInfo()
    {
        // Submitting the input sends the same way as the button; the GameObject argument is not
        // used.
        onClickSend(null);
    }
    void onClickSend(GameObject go)
    {
        string input = inputID.value;
        if (string.IsNullOrEmpty(input))
        {
            return;
        }
        new ChatSendRqst(CHAT_Type.ARMY_, input, string.Empty, HORN_Type.NORMAL, false, null).send();
        redrawInput();
    }

    void redrawInput()
    {
        inputID.value = string.Empty;
        inputID.label.text = defaultInput;
    }

    public void show()
    {
        gameObject.SetActive(true);
        armyGxPanel.show();
        redraw();
    }

    // 重新绘制。
    public void redraw()
    {
        redrawInfoGrid();
        redrawTheRestOfTime();
    }

    void redrawTheRestOfTime()
    {
        // The deadline is armyProxy.armyGoodRequest plus 28800; startCountdown turns it into the
        // remaining time through getTimeSpan.
        countdown = Proxy.armyProxy.armyGoodRequest + 28800;
        startCountdown();
    }

    // 绘制信息。
    public void redrawInfoGrid()
    {
        armyChatList.Clear();
        List<ChatInfo> chatList = Proxy.armyProxy.armyChatInfos;
        if (chatList != null)
        {
            // The proxy list is walked backwards, so armyChatList holds the messages in reverse
            // order, and SYSTEM messages are skipped.
            for (int i = chatList.Count - 1; i >= 0; i--)
            {
                ChatInfo chatInfo = chatList[i];
                if (chatInfo.infoType == CHAT_INFO_TYPE.SYSTEM)
                    continue;
                armyChatList.Add(new ArmyChatItemVo(chatInfo));
            }
        }
        armyTable.flushData();
        // The flag is consumed here: a redraw after an older-message load keeps the scroll
        // position, while any other redraw snaps the list back with resetPosition.
        if (Proxy.armyProxy.isResetPosition)
            Proxy.armyProxy.isResetPosition = false;
        else
            armyItems.resetPosition();

        // After flushData, every item view is moved to x 262, keeping its y and z.
        for (int i = 0; i < armyTable.views.Length; i++)
        {
            var tra = armyTable.views[i].transform;
            tra.localPosition = new Vector3(262, tra.localPosition.y, tra.localPosition.z);
        }
    }

    public void hide()
    {
        gameObject.SetActive(false);
        armyGxPanel.hide();
    }

    void startCountdown()
    {
        // The label is shown only while time remains. redrawCountdown fills it at once, and the
        // coroutine then refreshes it each second.
        nowTime = Proxy.timeProxy.getTimeSpan(countdown);
        if (nowTime <= TimeSpan.Zero)
        {
            timeLabel.gameObject.SetActive(false);
        }
        else
        {
            timeLabel.gameObject.SetActive(true);
        }
        redrawCountdown();
        StartCoroutine(delayCountdown());
    }

    IEnumerator delayCountdown()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            nowTime = Proxy.timeProxy.getTimeSpan(countdown);
            // On reaching zero the label is hidden and the loop ends, which also lets
            // onClickGoodSend open its dialog.
            if (nowTime <= TimeSpan.Zero)
            {
                timeLabel.gameObject.SetActive(false);
                break;
            }
            redrawCountdown();
        }
    }

    void redrawCountdown()
    {
        // Only the Hours and Minutes parts are shown; for 2 h 35 m 50 s the label reads 2小时35分后刷新.
        timeLabel.text = string.Format("{0}小时{1}分后刷新", nowTime.Hours, nowTime.Minutes);
    }
}
