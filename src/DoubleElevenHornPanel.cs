/*
 * Runs a rotating notice ticker for the Double Eleven event. DoubleElevenHornPanel requests notice
 * logs, receives them through showLogs, and on Timing events feeds one log at a time into a
 * DataDynamic grid as a DoubleElevenItemVo. Each DoubleElevenItem shows that text and deactivates
 * itself when its position tween finishes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

public class DoubleElevenItemVo
{
    public string labContent;
    public DoubleElevenItemVo(CommonEventNoticeLog log)
    {
        // Pieces of the IsNotice template, split on '|', get {player} and {item} replaced with the
        // coloured name and item name, then are joined with no separator, so the '|' characters
        // drop out.
        string[] str = BaseData.EventTaskBaseMap[log.eventTaskId].IsNotice.Split('|');
        for (int i = 0; i < str.Length; i++)
        {
            str[i] = str[i].Replace("{player}", "[eaff00]" + log.name + "[-]");
            str[i] = str[i].Replace("{item}", "[f6ff04]" + Proxy.userProxy.getItemName(log.itemType, log.itemId) + "[-]");
            labContent += str[i];
        }
    }
}
public class DoubleElevenItem : BaseItemRender
{
    public UILabel labContent;
    public TweenPosition tweenPosition;
    bool isInit = false;
    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        tweenPosition = GetComponent<TweenPosition>();
        Utils.setUiItemWithSameName(this, new string[] {"labContent"}, string.Empty);
        EventDelegate.Add(tweenPosition.onFinished, onFinish);
    }

    void onFinish()
    {
        gameObject.SetActive(false);
    }

    void Awake()
    {
        init();
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        DoubleElevenItemVo itemVo = data as DoubleElevenItemVo;
        // Data that is not a DoubleElevenItemVo hides the row instead of leaving old text visible.
        if (itemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
        }

        labContent.text = itemVo.labContent;
    }
}
public class DoubleElevenHornPanel : MonoBehaviour
{
    public DataDynamic hornGrid;
    bool isInit = false;

    /// <summary>
    /// currentTime counts Timing ticks toward re-requesting logs at 24; currentLogTime counts ticks
    /// toward showing the next log at 6.
    /// </summary>
    int currentTime = 0;

    int currentLogTime = 6;
    int showIndex = 0;
    List<CommonEventNoticeLog> list = null;

    void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "hornGrid" }, "info");
        hornGrid.init(typeof(DoubleElevenItem));
    }

    void Awake()
    {
        init();
    }

    void OnEnable()
    {
        // Listening only while enabled stops both counters whenever the panel is inactive.
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }
    void onTiming(GameEventArgs e)
    {
        delayRqstLog();
        delayShowLog(true);
    }

    void delayRqstLog()
    {
        currentTime++;
        if (currentTime >= 24)
        {
            currentTime = 0;
            new EventNoticeLogRqst(FEATURE_TIME_KEY.DOUBLE_ELEVEN).send();
        }
    }

    void delayShowLog(bool bAddTime = true)
    {
        if (bAddTime)
        {
            currentLogTime++;
        }

        if (currentLogTime >= 6)
        {
            tryShowLog();
        }
    }
    /// <summary>
    /// Cycles through the list and wraps showIndex to 0 past the end. The counter resets only when
    /// a log is shown, so an empty list is retried on every tick.
    /// </summary>
    void tryShowLog()
    {
        if (list != null)
        {
            if (list.Count <= showIndex)
            {
                showIndex = 0;
            }
            if (list.Count >= 1)
            {
                CommonEventNoticeLog commonEventNoticeLog = list[showIndex];
                showIndex++;
                hornGrid.addData(new DoubleElevenItemVo(commonEventNoticeLog));
                currentLogTime = 0;
            }
        }
    }
    public void show()
    {
        init();
        gameObject.SetActive(true);
        hornGrid.clearAll();
        currentTime = 0;
        // Starting at 6 lets the first log appear as soon as showLogs delivers the list, without
        // waiting six ticks.
        currentLogTime = 6;
        new EventNoticeLogRqst(FEATURE_TIME_KEY.DOUBLE_ELEVEN).send();
    }

    public void showLogs(List<CommonEventNoticeLog> list)
    {
        // Replaces the list and restarts at its first entry; passing false checks the counter
        // without adding a tick.
        this.list = list;
        showIndex = 0;
        delayShowLog(false);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
