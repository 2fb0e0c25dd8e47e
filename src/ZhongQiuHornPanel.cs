/*
 * Drives the notice ticker on the global Timing event. Every 24 ticks it re-requests the event
 * log. Every 6 ticks it adds the next stored log to hornGrid, cycling through the list the proxy
 * passes to showLogs.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZhongQiuHornPanel : MonoBehaviour {

	public DataDynamic hornGrid;

	bool isInit;

	int currentTime;
	/// <summary>
	/// Starting at 6 lets the first log show as soon as showLogs delivers a list.
	/// </summary>
	int currentLogTime=6;

	int showIndex;

	List<protocol.CommonEventNoticeLog> list;

	void init() {
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"hornGrid"},"info");
		hornGrid.init (typeof(ZhongQiuHornItem));
	}

	void Awake() {
		init ();
	}

	void OnEnable(){
		Model.eventManager.addEventListener (BaseEvent.Timing, onTiming);
	}

	void OnDisable() {
		Model.eventManager.removeEventListener (BaseEvent.Timing, onTiming);
	}

	void onTiming(GameEventArgs e) {
		delayRqstLog ();
		delayShowLog ();
	}

	void delayRqstLog(){
		currentTime ++;
		if (currentTime >= 24) {
			currentTime = 0;
			new EventNoticeLogRqst (protocol.FEATURE_TIME_KEY.MID_AUTUMN).send ();
		}
	}

	void delayShowLog(bool bAddTime = true){
		if(bAddTime){
			currentLogTime ++;
		}
		if (currentLogTime >= 6) {
			tryShowLog ();
		}
	}

	void tryShowLog() {
		if (list != null) {
			// Wraps back to the first log after the last one.
			if (list.Count <= showIndex) {
				showIndex = 0;
			}
			if (list.Count >= 1) {
				protocol.CommonEventNoticeLog log = list [showIndex];
				showIndex ++;
				hornGrid.addData (new ZhongQiuHornItemVo (log));
				// Reset only after a log is shown, so with an empty or missing list every tick
				// retries.
				currentLogTime = 0;
			}
		}
	}

	public void show(){
		init ();
		gameObject.SetActive (true);
		hornGrid.clearAll ();
		currentTime = 0;
		currentLogTime = 6;
		new EventNoticeLogRqst (protocol.FEATURE_TIME_KEY.MID_AUTUMN).send ();
	}

	public void showLogs(List<protocol.CommonEventNoticeLog> list) {
		this.list = list;
		showIndex = 0;
		delayShowLog (false);
	}

	public void hide() {
		gameObject.SetActive (false);
	}
}
