/*
 * Shows a scrolling feed of notice logs for the ZHONGYUAN_FESTIVAL event. While the panel is
 * enabled, each BaseEvent.Timing tick advances two counters: every 24 ticks it requests the logs
 * again, and every 6 ticks it moves the oldest queued log into hornGrid. showLogs replaces the
 * queue and shows one entry at once.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class ObonHornPanel : MonoBehaviour
{
	public DataDynamic hornGrid;
	private bool isInit = false;

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;

		Utils.setUiItemWithSameName(this, new string[] { "hornGrid" }, "info");

		hornGrid.init(typeof(ObonHornItem));
	}

	private void Awake()
	{
		init();
	}

	private void OnEnable()
	{
		// The listener is attached only while the panel is enabled, so a hidden panel neither
		// requests logs nor shows them.
		Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
	}

	private void onTiming(GameEventArgs e)
	{
		delayRqstLog();
		delayShowLog();
	}

	private int currentTime = 0;

	private void delayRqstLog()
	{
		currentTime++;
		if (currentTime >= 24)
		{
			currentTime = 0;
			new EventNoticeLogRqst(FEATURE_TIME_KEY.ZHONGYUAN_FESTIVAL).send();
		}
	}

	List<CommonEventNoticeLog> list;
	private int currentLogTime = 0;
	private void delayShowLog()
	{
		currentLogTime++;
		if (currentLogTime >= 6)
		{
			currentLogTime = 0;
			tryShowLog();
		}
	}

	private void tryShowLog()
	{
		if (list != null && list.Count > 0)
		{
			CommonEventNoticeLog log = list[0];
			// Removes entries from the front, so logs are shown oldest first; this changes the
			// list that was handed to showLogs.
			list.RemoveAt(0);
			hornGrid.addData(new ObonHornItemVo(log));
		}
	}

	public void show()
	{
		init();
		gameObject.SetActive(true);
		// show resets currentTime but not currentLogTime.
		hornGrid.clearAll();
		currentTime = 0;
		new EventNoticeLogRqst(FEATURE_TIME_KEY.ZHONGYUAN_FESTIVAL).send();
		redraw();
	}

	public void showLogs(List<CommonEventNoticeLog> list)
	{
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
