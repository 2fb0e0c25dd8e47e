/*
 * Drives a rotating notice bar for one limited activity. show() stores the feature key, clears the
 * grid and requests notice logs, and showLogs() receives the list. While the panel is enabled,
 * each Timing event advances two counters. Every 24 ticks the logs are requested again, and once
 * scollNeedTime ticks pass, the next log is added to the grid, cycling through the list.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LimitActivityCommonNoticBarPanel : MonoBehaviour
{
	public DataDynamic hornGrid;
	
	private bool isInit;
	
	private int currentTime;
	private int showIndex;

	private List<protocol.CommonEventNoticeLog> list;
	private protocol.FEATURE_TIME_KEY featureTimeKey;
	/// <summary>
	/// Starts equal to scollNeedTime, so the first log shows as soon as a list exists.
	/// </summary>
	private int currentLogTime = 7;
	private int scollNeedTime = 7;
	
	public LimitActivityCommonNoticBarPanel() : base()
	{
	}
	
	public int ScollNeedTime
	{
		get { return scollNeedTime; }
		set { scollNeedTime = value; }
	}
	
	private void init()
	{
		if (isInit)
		{
			return;
		}
		
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] {"hornGrid"}, "info");
		hornGrid.init(typeof(LimitActivityCommonNoticBarItem));
	}
	
	void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
	}
	
	void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
	}

	private void onTiming(GameEventArgs e)
	{
		delayRqstLog();
		delayShowLog();
	}
	
	private void delayRqstLog()
	{
		currentTime ++;
		// For example, one Timing event per second would re-request every 24 seconds.
		if (currentTime >= 24)
		{
			currentTime = 0;
			new EventNoticeLogRqst(featureTimeKey).send();
		}
	}
	
	private void delayShowLog(bool bAddTime = true)
	{
		if (bAddTime)
		{
			currentLogTime ++;
		}
		if (currentLogTime >= scollNeedTime)
		{
			tryShowLog();
		}
	}
	
	private void tryShowLog()
	{
		if (list != null)
		{
			// Wraps to the start after the last entry, or when a newer, shorter list replaced the
			// old one.
			if (list.Count <= showIndex)
			{
				showIndex = 0;
			}
			if (list.Count >= 1)
			{
				protocol.CommonEventNoticeLog log = list[showIndex];
				showIndex ++;
				hornGrid.addData(new LimitActivityCommonNoticBarItemVo(log));
				// Reset only when something was shown. With an empty list the counter keeps
				// rising, so the first log that arrives shows at once.
				currentLogTime = 0;
			}
		}
	}
	
	public void show(protocol.FEATURE_TIME_KEY featureTimeKey)
	{
		init();
		
		this.featureTimeKey = featureTimeKey;
		gameObject.SetActive(true);
		
		hornGrid.clearAll();
		
		currentTime = 0;
		currentLogTime = scollNeedTime;
		
		new EventNoticeLogRqst(this.featureTimeKey).send();
	}
	
	public void showLogs(List<protocol.CommonEventNoticeLog> list)
	{
		this.list = list;
		// false, so a list arriving does not count as a tick.
		delayShowLog(false);
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}
}
