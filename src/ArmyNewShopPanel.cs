/*
 * Shows the army shop. redrawInfoGrid fills the item grid from Proxy.armyNewProxy.armyShopList and
 * shows the refresh cost, and the refresh button sends an ArmyShopRefresh request. show() also
 * takes the refresh deadline from Proxy.armyNewProxy.time and starts a coroutine that redraws the
 * remaining time each second. Once that time reaches zero, the coroutine requests the shop list
 * again and stops.
 */
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ArmyNewShopPanel : MonoBehaviour
{
	public List<ArmyShopItemVo> armyShopItemList = new List<ArmyShopItemVo>();
	private bool isInit = false;
	public DataGroup tabGrid;
	public GameObject flushBtn;
	public UILabel timeLabel;
    public UILabel flushLabel;
	/// <summary>
	/// Deadline value that Proxy.timeProxy.getTimeSpan turns into the time remaining.
	/// </summary>
	private long countdown = 0;
	private TimeSpan nowTime;

	void Awake ()
	{
		init ();	
	}
	
	void init ()
	{
		if (isInit)
			return;
		
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{"tabGrid","flushBtn","timeLabel", "flushLabel"});
		tabGrid.init (armyShopItemList, typeof(ArmyShopItem));
        UIEventListener.Get(this.flushBtn).onClick = onClick;
	}

    private void onClick(GameObject go)
    {
        new BaseRqst(MSG.ArmyShopRefresh).send();
    }

	public void show ()
	{
		gameObject.SetActive (true);
		redraw ();
		countdown = Proxy.armyNewProxy.time;
		startCountdown ();
	}

	private void startCountdown ()
	{
		// Before the coroutine's first tick, the label shows whatever nowTime last held, which is
		// zero on the first show.
		redrawCountdown ();
		StartCoroutine (delayCountdown ());
	}

	private IEnumerator delayCountdown ()
	{
		WaitForSeconds wait = new WaitForSeconds (1);
		while (true) {	
			yield return wait;
			nowTime = Proxy.timeProxy.getTimeSpan (countdown);
			redrawCountdown ();
			// When the remaining time is zero or negative, the list is re-requested once and the
			// loop ends; nothing here restarts it.
			if (nowTime <= TimeSpan.Zero) {
				new BaseRqst(MSG.ArmyShopList).send();
				break;
			}
		}
		
	}

	private void redrawCountdown ()
	{
		timeLabel.text = string.Format ("刷新时间{0}:{1}:{2}", nowTime.Hours, nowTime.Minutes, nowTime.Seconds);
	}

	public void redraw ()
	{
        
		redrawInfoGrid ();
	}

	public void redrawInfoGrid ()
	{
        flushLabel.text = string.Format("花费{0}", BaseData.VariableBaseMap[8].intValue);
		armyShopItemList.Clear ();
		// A null shop list leaves the grid empty.
		if (Proxy.armyNewProxy.armyShopList != null) {
			for (int i = 0; i < Proxy.armyNewProxy.armyShopList.Count; i++) {
				armyShopItemList.Add (new ArmyShopItemVo (Proxy.armyNewProxy.armyShopList [i].id, Proxy.armyNewProxy.armyShopList [i].isBuy));
			}
		}
		tabGrid.flushData ();
	}

	public void hide ()
	{
		gameObject.SetActive (false);
	}

}
