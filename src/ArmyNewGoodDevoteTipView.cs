/*
 * Shows a day-grouped list of army chat messages in a scrollable table. The list is rebuilt from
 * the chat infos held by the army proxy. `show` runs the one-time `init` before `redraw`. `init`
 * wires the table to the shared `armyChatList`, so each redraw only refills that list and calls
 * `flushData`. `onMovingUp` asks the server for more messages. It sets `isResetPosition` so the
 * next `redrawInfoGrid` keeps the scroll position. The grouping state (`Day`, `armyNewTime`) lives
 * on the tip proxy, and both `redrawInfoGrid` and `hide` zero it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class ArmyNewGoodDevoteTipView:UIBaseView
{
    public GameObject btnClose;
    public ScrollViewReset armyItems;
    public DataGroup armyTable;

    private bool isInit;
    public List<ArmyChatItemVo> armyChatList = new List<ArmyChatItemVo>();


    /// <summary>
    /// Runs once per instance, from whichever of `Awake` or `show` comes first. `armyTable` is
    /// looked up under `armyItems`, so `armyItems` must be bound before it.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[]{"btnClose"}, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "armyItems" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "armyTable" }, "armyItems");
        // The table keeps a reference to `armyChatList`, which is why later redraws clear and
        // refill this same list rather than replacing it.
        armyTable.init(armyChatList, typeof(ArmyChatItem));
        UIEventListener.Get(btnClose).onClick = onClickClose;
        armyItems.gameObject.GetComponent<UIScrollView>().onMovingTop = onMovingUp;
    }

    /// <summary>
    /// Raises the requested message count by 10 each time the list is dragged past its top, capped
    /// once it reaches 200. For example, 190 becomes 200 and sends a request, and a further pull at
    /// 200 does nothing.
    /// </summary>
    private void onMovingUp()
    {
        if (Proxy.armyNewProxy.UpItemNum >= 200)
        {
            return;
        }
        // Tells the next `redrawInfoGrid` to keep the current scroll position instead of jumping
        // back.
        Proxy.armyNewProxy.isResetPosition = true;
        Proxy.armyNewProxy.UpItemNum += 10;
        new ArmyChatInfoListRqst(0, Proxy.armyNewProxy.UpItemNum, false).send();
    }

    private void onClickClose(GameObject go)
    {
        Proxy.armyNewGoodDevoteTipProxy.hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        init();
        base.show();
        redraw();
    }

    public void redraw()
    {
        redrawInfoGrid();
    }

    /// <summary>
    /// Walks the chat infos from the last index down to the first and skips system messages. It
    /// inserts a date entry built from `armyNewTime` whenever the day-of-month changes, and once
    /// more after the message at index 0. Example with days 5, 5, 6 at indices 2, 1, 0: the result
    /// is msg2, msg1, date(t2), msg0, date(t0).
    /// </summary>
    public void redrawInfoGrid()
    {
        armyChatList.Clear();
        Proxy.armyNewGoodDevoteTipProxy.Day = 0;
        Proxy.armyNewGoodDevoteTipProxy.armyNewTime = 0;
        List<protocol.ChatInfo> infoList = Proxy.armyNewProxy.armyChatInfos;
        if (infoList != null)
        {
            for (int i = infoList.Count - 1; i >= 0; i--)
            {
                protocol.ChatInfo info = infoList[i];
                if (info.infoType == protocol.CHAT_INFO_TYPE.SYSTEM)
                {
                    continue;
                }
                Debug.Log(Proxy.armyNewGoodDevoteTipProxy.Day + "zz" + Proxy.armyNewGoodDevoteTipProxy.armyNewTime);
                // A `Day` of 0 marks the first kept message, which opens the first group without
                // emitting a date entry.
                if (Proxy.armyNewGoodDevoteTipProxy.Day <= 0)
                {
                    Proxy.armyNewGoodDevoteTipProxy.armyNewTime = info.dateline;
                    Proxy.armyNewGoodDevoteTipProxy.Day = Proxy.timeProxy.getDateTime(info.dateline).Day;
                }
                else if (! Proxy.timeProxy.getDateTime(info.dateline).Day.Equals(Proxy.armyNewGoodDevoteTipProxy.Day))
                {
                    armyChatList.Add(new ArmyChatItemVo(Proxy.armyNewGoodDevoteTipProxy.armyNewTime));
                    Proxy.armyNewGoodDevoteTipProxy.Day = Proxy.timeProxy.getDateTime(info.dateline).Day;
                    Proxy.armyNewGoodDevoteTipProxy.armyNewTime = info.dateline;
                }
                armyChatList.Add(new ArmyChatItemVo(info));
                if (i == 0)
                {
                    armyChatList.Add(new ArmyChatItemVo( Proxy.armyNewGoodDevoteTipProxy.armyNewTime));
                }
            }
        }
        armyTable.flushData();
        // The flag is used once: a load-more redraw clears it and leaves the scroll alone, while
        // any other redraw resets the position.
        if (Proxy.armyNewProxy.isResetPosition)
        {
            Proxy.armyNewProxy.isResetPosition = false;
        }
        else
        {
            armyItems.resetPosition();
        }
    }
    /// <summary>
    /// Day and armyNewTime are cleared on hide so no stale grouping values remain in the proxy.
    /// </summary>
    public override void hide()
    {
        Proxy.armyNewGoodDevoteTipProxy.Day = 0;
        Proxy.armyNewGoodDevoteTipProxy.armyNewTime = 0;
        base.hide();
    }
}
