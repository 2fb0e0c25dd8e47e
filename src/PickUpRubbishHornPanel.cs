/*
 * Runs the rolling notice ticker for the rubbish-pickup event. show() clears hornGrid and requests
 * the notice log, and the proxy passes the reply to showLogs. After that, each Timing event
 * advances two counters: one re-requests the log every 24 ticks, and the other adds the next entry
 * to hornGrid every 6 ticks.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;
using System;

public class PickUpRubbishHornPanel : MonoBehaviour
{
    public DataDynamic hornGrid;
    
    private bool isInit;
    
    private void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "hornGrid" }, "info");
        hornGrid.init(typeof(PickUpRubbishHornItem));
    }

    void Awake()
    {
        init();
    }

    void OnEnable()
    {
        // The listener exists only while the object is enabled, so hiding the panel stops both the
        // ticker and the periodic requests.
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    private int currentTime;
    /// <summary>
    /// Starting at the limit makes the first entry appear as soon as a list arrives, instead of
    /// after 6 ticks.
    /// </summary>
    private int currentLogTime = PickUpRubbishHornPanel.TipLogTimeLimit;
    private const int TipLogTimeLimit = 6;
    private const int RqstInfoTimingDelayTime = 24;

    private int showIndex;
    private List<CommonEventNoticeLog> list;

    void onTiming(GameEventArgs e)
    {
        delayRqstLog();
        delayShowLog();
    }

    private void delayRqstLog()
    {
        currentTime++;
        // When the counter reaches 24 it resets to 0 and sends a fresh log request, so the list
        // given to showLogs is replaced about every 24 ticks.
        if (currentTime >= RqstInfoTimingDelayTime)
        {
            currentTime = 0;
            //rqstInfo
            new EventNoticeLogRqst(FEATURE_TIME_KEY.CHECK_GARBAGE).send();
        }
    }

    private void delayShowLog(bool bAddTime = true)
    {
        if (bAddTime)
        {
            currentLogTime++;
        }
        if (currentLogTime >= TipLogTimeLimit)
        {
            //弹tip
            tryShowLog();
        }
    }

    private void tryShowLog()
    {
        if (list != null)
        {
            // Wraps the cursor: with 3 entries the order is 0, 1, 2, 0 and so on. An empty list
            // shows nothing and leaves currentLogTime climbing, so the next non-empty list shows
            // at once.
            if (list.Count <= showIndex)
            {
                showIndex = 0;
            }
            if (list.Count >= 1)
            {
                CommonEventNoticeLog log = list[showIndex];
                showIndex++;
                hornGrid.addData(new PickUpRubbishHornItemVo(log));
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
        // Resetting to the limit again makes the first log of the fresh request appear without
        // waiting.
        currentLogTime = PickUpRubbishHornPanel.TipLogTimeLimit;
        
        //rqstInfo
        new EventNoticeLogRqst(FEATURE_TIME_KEY.CHECK_GARBAGE).send();
    }

    public void showLogs(List<CommonEventNoticeLog> list)
    {
        this.list = list;
        showIndex = 0;
        // Passing false checks the limit without counting a tick, so a new list shows immediately
        // only when at least 6 ticks have passed since the last entry.
        delayShowLog(false);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
