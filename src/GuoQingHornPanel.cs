/*
 * Shows a rolling announcement strip for NATIONAL_DAY event logs. GuoQingHornItemVo turns a log
 * into text, GuoQingHornItem renders that text and hides itself when its slide tween finishes, and
 * GuoQingHornPanel decides when lines appear. The panel requests logs on show and every 24 Timing
 * events. showLogs stores the received list, and every ninth event afterwards it pushes the next
 * log into hornGrid, cycling back to the first.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using protocol;

public class GuoQingHornItemVo
{
	public string labContent;

	public GuoQingHornItemVo(CommonEventNoticeLog log)
	{
		// One of two templates is picked by isBigCrit, and the log's name is inserted at {0}.
		labContent = string.Format(log.isBigCrit ? "{0}灯笼挂一半，狙击手：芳华到家来做客" : "{0}挂满灯笼，喜气洋洋，为狙击手裁剪了一套新衣：芳华", log.name);
	}
}

public class GuoQingHornItem : BaseItemRender {
	public UILabel labContent;

	public TweenPosition tweenPosition;

	/// <summary>
	/// init is guarded so that Awake and updateData can both call it in either order.
	/// </summary>
	private bool isInit = false;

	private void init()
	{
		if(isInit)
		{
			return;
		}
		isInit = true;
		tweenPosition = GetComponent<TweenPosition>();
		Utils.setUiItemWithSameName(this, new string[]{"labContent"});
		// When the slide tween finishes, the item deactivates, so each line disappears after
		// moving across.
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
		GuoQingHornItemVo vo = data as GuoQingHornItemVo;
		// Data that is not a GuoQingHornItemVo hides the item.
		if(vo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		labContent.text = vo.labContent;
	}
}

public class GuoQingHornPanel : MonoBehaviour {
	public DataDynamic hornGrid;
	
	private bool isInit = false;

	private int currentTime = 0;
	/// <summary>
	/// Starts at the threshold of 9, so the first list received after show is displayed
	/// immediately.
	/// </summary>
	private int currentLogTime = 9;
	private int showIndex;
	private List<CommonEventNoticeLog> list;

	private void init()
	{
		if(isInit)
		{
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"hornGrid"}, "info");
		hornGrid.init(typeof(GuoQingHornItem));
	}

	void Awake()
	{
		init();
	}

	void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
	}
	
	void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
	}
	
	void onTiming(GameEventArgs e)
	{
		delayRqstLog();
		delayShowLog();
	}
	
	void delayRqstLog()
	{
		currentTime++;
		// Requests a fresh log every 24 Timing events.
		if(currentTime >= 24)
		{
			currentTime = 0;
			new EventNoticeLogRqst(FEATURE_TIME_KEY.NATIONAL_DAY).send();
		}
	}

	void delayShowLog(bool bAddTime = true)
	{
		if(bAddTime)
		{
			currentLogTime++;
		}
		// A line appears once 9 events have passed since the last one. While the list is null or
		// empty, the counter keeps rising, so a newly arrived list shows at once.
		if(currentLogTime >= 9)
		{
			tryShowLog();
		}
	}

	void tryShowLog()
	{
		if(list != null)
		{
			// The index wraps to 0 when it reaches the list end, including when a shorter list has
			// replaced a longer one.
			if(list.Count <= showIndex)
			{
				showIndex = 0;
			}
			if(list.Count >= 1)
			{
				CommonEventNoticeLog log = list[showIndex];
				showIndex++;
				hornGrid.addData(new GuoQingHornItemVo(log));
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
		currentLogTime = 9;
		new EventNoticeLogRqst(FEATURE_TIME_KEY.NATIONAL_DAY).send();
	}

	public void showLogs(List<CommonEventNoticeLog> list)
	{
		// The list is kept by reference. Display restarts from its first entry without adding a
		// tick.
		this.list = list;
		showIndex = 0;
		delayShowLog(false);
	}
	
	public void hide()
	{
		gameObject.SetActive(false);
	}
}
