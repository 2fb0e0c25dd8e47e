/*
 * Army shop tab that builds cell data from Proxy.armyProxy.armyShopList into a grid and shows a
 * refresh countdown from Proxy.armyProxy.time. When the countdown reaches zero the list is
 * requested again. Its reply calls show, which redraws and restarts the countdown.
 */
using UnityEngine;
using System.Collections;
using System;
using protocol;
using System.Collections.Generic;

public class ArmyShopPanel : MonoBehaviour {
	public DataGroup tabGrid;
	public GameObject flushBtn;
	
	public UILabel timeLabel;
	public UILabel flushLabel;
	public List<ArmyShopItemVo> armyShopItemList = new List<ArmyShopItemVo>();
	private bool isInit = false;

	private long countdown;
	private TimeSpan nowTime;

	private void Awake()
	{
		init();
	}

	private void init()
	{
		if (isInit)
			return;
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[] {
			"tabGrid",
			"flushBtn",
			"timeLabel",
			"flushLabel"
		}, string.Empty);

		tabGrid.init (armyShopItemList, typeof(ArmyShopItem));
		UIEventListener.Get (flushBtn).onClick = onClick;
	}

	private void onClick(GameObject go)
	{
		new BaseRqst (MSG.ArmyShopRefresh).send ();
	}

	public void show()
	{
		gameObject.SetActive (true);
		redraw ();
		countdown = Proxy.armyProxy.time;
		startCountdown ();
	}

	private void startCountdown()
	{
		// Stops any earlier countdown, so repeated show calls never leave two loops running.
		StopAllCoroutines ();
		nowTime = Proxy.timeProxy.getTimeSpan(countdown);
		redrawCountdown ();
		StartCoroutine (delayCountdown ());
	}
	
	private IEnumerator delayCountdown()
	{
		WaitForSeconds wait = new WaitForSeconds (1);
		while (true) {
			yield return wait;
			nowTime = Proxy.timeProxy.getTimeSpan(countdown);
			redrawCountdown();
			// Checked after drawing, so a zero time is shown once before the loop ends.
			if (nowTime <= TimeSpan.Zero)
			{
				new BaseRqst(MSG.ArmyShopList).send();
				break;
			}
		}
	}

	private void redrawCountdown()
	{
		// Parts are not zero padded and Hours drops whole days, e.g. 1 h 5 min 9 s shows as 1:5:9.
		timeLabel.text = string.Format ("刷新时间{0}:{1}:{2}",
		                                nowTime.Hours,nowTime.Minutes,nowTime.Seconds);
	}
	
	public void redraw()
	{
		redrawInfoGrid ();
	}
	
	public void redrawInfoGrid()
	{
		// The refresh cost comes from VariableBaseMap entry 8.
		flushLabel.text = string.Format("花费{0}",BaseData.VariableBaseMap[8].intValue);
		armyShopItemList.Clear ();
		if (Proxy.armyProxy.armyShopList != null)
		{
			for (int i = 0 ; i < Proxy.armyProxy.armyShopList.Count ; i++)
				armyShopItemList.Add (new ArmyShopItemVo(Proxy.armyProxy.armyShopList[i].id,
				                                         Proxy.armyProxy.armyShopList[i].isBuy));
		}
		tabGrid.flushData ();
	}
	
	public void hide()
	{
		gameObject.SetActive (false);
	}
}
