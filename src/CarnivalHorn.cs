/*
 * Shows a scrolling feed of carnival draw announcements. CarnivalHornPanel counts Timing events
 * while it is enabled. It requests new logs every 24 ticks and pushes one queued log into the grid
 * every 6 ticks. showLogs receives a response and shows its first entry at once. Each
 * CarnivalHornItem hides itself when its position tween finishes or when it receives no data.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class CarnivalHornItemVo
{
    public string labContent;

    public CarnivalHornItemVo(CommonEventNoticeLog log)
    {
        // Builds one colored line from the log's player name and the item name that userProxy
        // resolves from the log's item type and id.
        labContent = string.Format("[ffed69]{0}[-]砸中了英雄：[ffed69]{1}[-]", log.name, Proxy.userProxy.getItemName(log.itemType, log.itemId));
    }
}

public class CarnivalHornItem : BaseItemRender
{
    public UILabel labContent;
    public TweenPosition tweenPosition;

    bool isInit;

    void init()
    {
        // Both Awake and updateData call init, so the guard keeps the tween callback from being
        // added twice.
        if(isInit)
            return;

        isInit = true;

        tweenPosition = GetComponent<TweenPosition>();
        Utils.setUiItemWithSameName(this, new string[] { "labContent" }, string.Empty);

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

        CarnivalHornItemVo vo = data as CarnivalHornItemVo;

        // Data that is not a CarnivalHornItemVo hides the row instead of showing stale text.
        if(vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        labContent.text = vo.labContent;
    }
}

public class CarnivalHornPanel : MonoBehaviour
{
    public DataDynamic hornGrid;

    bool isInit = false;

    void init()
    {
        if(isInit)
            return;

        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "hornGrid" }, "info");

        hornGrid.init(typeof(CarnivalHornItem));
    }

    void Awake()
    {
        init();
    }

    void OnEnable()
    {
        // The Timing listener is active only while the panel is enabled. Counting therefore pauses
        // when the panel is hidden.
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    void onTiming(GameEventArgs e)
    {
        delayRqstLog();
        delayShowLog();
    }

    int currentTime = 0;
    void delayRqstLog()
    {
        // Every 24th tick sends a new log request, then the count restarts at zero.
        currentTime++;
        if(currentTime >= 24)//24 * 5
        {
            currentTime = 0;

            new EventNoticeLogRqst(FEATURE_TIME_KEY.CARNIVAL_FESTIVAL).send();
        }
    }

    List<CommonEventNoticeLog> list;
    int currentLogTime;
    void delayShowLog()
    {
        currentLogTime++;

        if(currentLogTime >= 6)//6*5：30s一条
        {
            currentLogTime = 0;
            tryShowLog();
        }
    }

    void tryShowLog()
    {
        // Takes the oldest queued log, or does nothing when the queue is empty or no response has
        // arrived yet.
        if(list != null && list.Count > 0)
        {
            CommonEventNoticeLog log = list[0];

            list.RemoveAt(0);

            hornGrid.addData(new CarnivalHornItemVo(log));
        }
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);

        // Clears old rows and restarts the request counter, then requests logs at once instead of
        // waiting 24 ticks.
        hornGrid.clearAll();

        currentTime = 0;

        new EventNoticeLogRqst(FEATURE_TIME_KEY.CARNIVAL_FESTIVAL).send();

        redraw();
    }

    public void showLogs(List<CommonEventNoticeLog> list)
    {
        // Replaces any logs still queued, restarts the show counter and shows the first entry
        // immediately.
        this.list = list;
        currentLogTime = 0;
        tryShowLog();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {

    }
}
