/*
 * Compact team chat overlay showing up to five messages from the chat proxy's team list. The
 * message area appears on show or onChatAsyc and hides itself 10 seconds later. Each call restarts
 * that timer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattlePrepareChatSimplePanel : MonoBehaviour
{
    public DataGroup infoGrid;
    public GameObject infoItems;

    private bool isInit;
    public System.Collections.Generic.List<BattlePrepareChatInfoItemVo> infoList = new System.Collections.Generic.List<BattlePrepareChatInfoItemVo>();

    public BattlePrepareChatSimplePanel()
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
            "infoItems",
        }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[]
        {
            "infoGrid",
        }, "infoItems");

        infoGrid.init(infoList, typeof(BattlePrepareChatInfoItem));


    }

    private void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        infoItems.SetActive(true);
        // Stopping first discards any earlier hide timer, so the 10 seconds count from now.
        StopAllCoroutines();
        StartCoroutine(delayHide());

        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Called when chat changes: shows the area again, redraws it and restarts the timer.
    /// </summary>
    public void onChatAsyc()
    {
        StopAllCoroutines();
        infoItems.SetActive(true);
        redraw();
        StartCoroutine(delayHide());
    }

    private IEnumerator delayHide()
    {
        yield return new WaitForSeconds(10);
        // Only the message area is hidden; the panel itself stays active.
        infoItems.SetActive(false);
    }

    public void redraw()
    {
        redrawInfoGrid();
    }

    private void redrawInfoGrid()
    {
        infoList.Clear();
        var activeList = Proxy.chatProxy.getChatInfoList(protocol.CHAT_Type.TEAM);
        if (activeList != null)
        {
            // Reads indexes 0 to 4 only: with 8 messages the first five are shown, and with 3
            // messages all three are shown.
            for (int i = 0; i < 5; i++)
            {
                if (activeList.Count > i)
                {
                    infoList.Add(new BattlePrepareChatInfoItemVo(activeList[i]));
                }
            }
        }
        infoGrid.flushData();
    }
}
