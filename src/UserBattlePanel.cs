/*
 * Hosts the battle section: a row of battle-type tabs and one of two sub panels. The chosen type
 * and sub tab live on the user proxy, and every redraw reads them afresh.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class UserBattlePanel : MonoBehaviour
{
	public UserBattleInfoPanel userBattleInfoPanel;
	public UserBattleHistoryPanel userBattleHistoryPanel;
	public DataGroup tabGrid;

	public List<UserBattleTabItemVo> tabList = new List<UserBattleTabItemVo>();

	/// <summary>
	/// Tabs appear in this order, one tab per entry.
	/// </summary>
	private List<BATTLE_TYPE> showBattleTypes = new List<BATTLE_TYPE>(){ BATTLE_TYPE.ONE_VS_ALL, BATTLE_TYPE.DESTROY, BATTLE_TYPE.ONE_VS_ONE, BATTLE_TYPE.RANK_BATTLE, BATTLE_TYPE.STRONG_HOLD, BATTLE_TYPE.ORE_CAR, BATTLE_TYPE.MAX_RANK};
	private bool isInit = false;

	private void init ()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.addUIItemComponent (this, new string[]{ "userBattleInfoPanel", "userBattleHistoryPanel" }, string.Empty);
		Utils.setUiItemWithSameName (this, new string[]{ "tabGrid" }, string.Empty);
		tabGrid.init (tabList, typeof(UserBattleTabItem));
	}

	private void Awake ()
	{
		init ();
	}

	public void show ()
	{
		init ();
		gameObject.SetActive (true);
		redraw ();
	}

	public void hide ()
	{
		gameObject.SetActive (false);
	}

	public void selectTab (BATTLE_TYPE battleType)
	{
		// Reselecting the current type sends no request and does not redraw.
		if (battleType == Proxy.userProxy.selectedBattleType) {
			return;
		}
		Proxy.userProxy.selectedBattleType = battleType;
		Proxy.userProxy.rqstResponseInfo ();
		// Rebuilding the tabs moves the highlight, because each tab vo fixes its selected flag
		// when it is built.
		redraw ();
	}

	public void redraw ()
	{
		redrawTabGrid ();
		redrawSubInfo ();
	}

	private void redrawTabGrid ()
	{
		tabList.Clear ();
		foreach (BATTLE_TYPE battleType in showBattleTypes)
		{
			tabList.Add (new UserBattleTabItemVo (battleType));
		}
		tabGrid.flushData ();
	}

	private void redrawSubInfo ()
	{
		userBattleInfoPanel.hide ();
		userBattleHistoryPanel.hide ();
		// Sub tab 0 shows the statistics panel and any other value shows the history list. Each
		// show runs that panel's own init and redraw.
		if (Proxy.userProxy.selectedTabSub == 0) {
			userBattleInfoPanel.show ();
		} else {
			userBattleHistoryPanel.show ();
		}
	}
}
