/*
 * Drives the Halloween broadcast strip from the shared Timing event, which it listens to only
 * while enabled. Every 24 ticks it requests fresh notice logs, and the reply arrives through
 * showLogs. Every 6 ticks the next stored log is added to hornGrid, cycling back to the first
 * after the last.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class HalloweenHornPanel : MonoBehaviour
{
    public DataDynamic hornGrid;


    bool isInit = false;
    void init()
    {
        if (isInit)
            return;

        isInit = true;


        Utils.setUiItemWithSameName(this, new string[] { "hornGrid" }, "info");

        hornGrid.init(typeof(HalloweenHornItem));
    }



    void Awake()
    {
        init();
    }

    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
    }

    int currentTime = 0;
    /// <summary>
    /// Starts at the threshold so the first log appears as soon as showLogs delivers data.
    /// </summary>
    int currentLogTime = 6;
    int showIndex = 0;
    List<CommonEventNoticeLog> list;

    void onTiming(GameEventArgs e)
    {
        delayRqstLog();
        this.delayShowLog();
    }

    void delayRqstLog()
    {
        currentTime++;
        if (currentTime >= 24)
        {
            currentTime = 0;
            new EventNoticeLogRqst(FEATURE_TIME_KEY.HALLOWEEN).send();
        }
    }


    void delayShowLog(bool bAddTime = true)
    {
        if (bAddTime)
            currentLogTime++;

        if (currentLogTime >= 6)
        {
            tryShowLog();
        }
    }

    void tryShowLog()
    {
        if (list != null)
        {
            // Wraps the cursor, so with 3 logs the order is 0, 1, 2, 0; this also resets it when a
            // newer list is shorter.
            if (list.Count <= showIndex)
                showIndex = 0;

            if (list.Count >= 1)
            {
                CommonEventNoticeLog log = list[showIndex];
                showIndex++;

                hornGrid.addData(new HalloweenHornItemVo(log));

                // The counter is reset only after a log is shown, so with an empty list the check
                // repeats on every tick.
                currentLogTime = 0;
            }
        }
    }

    public void show()
    {
        init();

        this.gameObject.SetActive(true);

        hornGrid.clearAll();

        currentTime = 0;
        currentLogTime = 6;

        new EventNoticeLogRqst(FEATURE_TIME_KEY.HALLOWEEN).send();
    }

    public void showLogs(List<CommonEventNoticeLog> list)
    {
        this.list = list;
        showIndex = 0;

        // Passes false so delivering data does not count as a tick; a log shows at once if 6 ticks
        // have already passed.
        delayShowLog(false);
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }
}
