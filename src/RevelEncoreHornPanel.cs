/*
 * Notice ticker for the REVEL_ENCORE feature, with the same timing as PickUpRubbishHornPanel. Each
 * Timing event while enabled moves a request counter that sends a log request every 24 ticks, and
 * a display counter that adds the next entry to hornGrid every 6 ticks. show() clears the grid,
 * resets both counters and requests the log at once, and showLogs replaces the list and restarts
 * at its first entry.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;
using System;

public class RevelEncoreHornPanel : MonoBehaviour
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
        hornGrid.init(typeof(RevelEncoreItem));
    }

    void Awake()
    {
        init();
    }

    /// <summary>
    /// Registering on enable and removing on disable means ticks only count while the panel is
    /// active.
    /// </summary>
    void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    private int currentTime;
    /// <summary>
    /// Starting at the limit makes the first entry show as soon as a list arrives.
    /// </summary>
    private int currentLogTime = RevelEncoreHornPanel.TipLogTimeLimit;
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
        if (currentTime >= RqstInfoTimingDelayTime)
        {
            currentTime = 0;
            //rqstInfo
            new EventNoticeLogRqst(FEATURE_TIME_KEY.REVEL_ENCORE).send();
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
            // The cursor wraps, so 2 entries show 0, 1, 0, 1 and so on. With an empty list nothing
            // is added and the display counter keeps growing.
            if (list.Count <= showIndex)
            {
                showIndex = 0;
            }
            if (list.Count >= 1)
            {
                CommonEventNoticeLog log = list[showIndex];
                showIndex++;
                hornGrid.addData(new RevelEncoreItemVo(log));
                // Only a shown entry resets the display counter, so the 6-tick gap is measured
                // from the last entry actually displayed.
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
        currentLogTime = RevelEncoreHornPanel.TipLogTimeLimit;
        
        //rqstInfo
        new EventNoticeLogRqst(FEATURE_TIME_KEY.REVEL_ENCORE).send();
    }

    public void showLogs(List<CommonEventNoticeLog> list)
    {
        this.list = list;
        showIndex = 0;
        // False tests the limit without advancing it, so a list that arrives mid-wait keeps the
        // remaining delay.
        delayShowLog(false);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
