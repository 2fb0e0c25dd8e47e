/*
 * Runs a rolling feed of store log entries driven by Timing events. Every 20 events it requests
 * the log again. Every 4 events it moves the oldest queued entry into the horn grid. showLogs
 * replaces the queue and shows one entry at once. show clears the grid, restarts the request count
 * and requests immediately.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopMysteryHornPanel : MonoBehaviour
{
	public DataDynamic hornGrid;

	private bool isInit = false;

	private int currentTime = 0;
	/// <summary>
	/// Stays null until showLogs is called. tryShowLog checks for that.
	/// </summary>
	private List<protocol.CommonMysteryStoreLog> list;
	private int currentLogTime = 0;
	public ShopMysteryHornPanel ()
	{
	}

	private void init ()
	{
		if (isInit)
			return;
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[] {"hornGrid", }, "info");
		hornGrid.init (typeof(ShopMysteryHornItem));
	}

	void Awake ()
	{
		init ();
	}

	void OnEnable ()
	{
		Model.eventManager.addEventListener (BaseEvent.Timing, onTiming);
	}

	void OnDisable ()
	{
		Model.eventManager.removeEventListener (BaseEvent.Timing, onTiming);
	}

	private void onTiming (GameEventArgs e)
	{
		delayRqstLog ();
		delayShowLog ();
	}

	private void delayRqstLog ()
	{
		currentTime++;
		// After the 20th Timing event the count returns to 0 and a MysteryStoreLog request is
		// sent.
		if (currentTime >= 20) {
			currentTime = 0;
			new BaseRqst (protocol.MSG.MysteryStoreLog).send ();
		}
	}

	private void delayShowLog ()
	{
		currentLogTime++;
		// An entry is shown on every 4th Timing event.
		if (currentLogTime >= 4) {
			currentLogTime = 0;
			tryShowLog ();
		}
	}

	private void tryShowLog ()
	{
		if (list != null && list.Count > 0) {
			// Takes entries first in, first out, removing each from the list passed to showLogs.
			protocol.CommonMysteryStoreLog log = list[0];
			list.RemoveAt (0);
			hornGrid.addData (new ShopMysteryHornItemVo (log));
		}
	}

	public void show ()
	{
		init ();
		this.gameObject.SetActive (true);
		hornGrid.clearAll ();
		currentTime = 0;
		new BaseRqst (protocol.MSG.MysteryStoreLog).send ();
		redraw ();
	}

	public void showLogs (List<protocol.CommonMysteryStoreLog> list)
	{
		// Entries left from the previous list are dropped.
		this.list = list;
		// Restarts the 4-event wait, since one entry is shown right away.
		currentLogTime = 0;
		tryShowLog ();
	}

	public void hide ()
	{
		this.gameObject.SetActive (false);
	}

	public void redraw ()
	{
	}
}
