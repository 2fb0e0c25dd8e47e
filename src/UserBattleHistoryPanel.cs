/*
 * Lists the player's recent battles from the user proxy's battle response, or shows a placeholder
 * when there are none. init binds the grid to recentList once, so each redraw refills that same
 * list and flushes it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class UserBattleHistoryPanel : MonoBehaviour
{
	public List<UserBattleRecentItemVo> recentList = new List<UserBattleRecentItemVo>();
	public DataGroup recentGrid;
	public ScrollViewReset recentItems;
	public GameObject noRecent;

	private bool isInit = false;
	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{ "recentGrid" }, "recentItems");
		Utils.setUiItemWithSameName (this, new string[]{ "recentItems", "noRecent" }, string.Empty);
		recentGrid.init (recentList, typeof(UserBattleRecentItem));
		recentGrid.flushData ();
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

	public void redraw ()
	{
		redrawRecentGrid ();
	}

	private void redrawRecentGrid ()
	{
		UserInfoBattleResponse vo = Proxy.userProxy.getUserInfoBattleResponse ();
		// With no response yet, nothing changes, including the scroll position.
		if (vo == null) {
			return;
		}
		// An empty record list swaps in the placeholder and leaves recentList and the hidden grid
		// as they were.
		if (vo.list.Count <= 0) {
			noRecent.SetActive (true);
			recentGrid.gameObject.SetActive (false);
		} else {
			noRecent.SetActive (false);
			recentGrid.gameObject.SetActive (true);
			recentList.Clear ();
			foreach (CommonBattleRecord commonBattleRecord in vo.list) {
				recentList.Add (new UserBattleRecentItemVo (commonBattleRecord));
			}
			recentGrid.flushData ();
		}

		recentItems.resetPosition ();
	}
}
