/*
 * Shows a tip panel whose scrollable grid is bound to taskDailyListCopy. init wires the grid and
 * the close button once, from Awake. show reactivates the object and redraws: the list is emptied
 * in place, the grid is flushed and the scroll position is reset.
 */
using System.Collections.Generic;
using UnityEngine;


public class BattlePvETipView :UIBaseView
{
	public GameObject btnClose;
	public UIScrollView taskDailyItems;
	public DataGroup taskDailyGrid;
	public List<OfficialQuestTipItemVo> taskDailyListCopy = new List<OfficialQuestTipItemVo>();
	private bool isInit = false;
	
	public BattlePvETipView()
	{

	}
	
	private void init()
	{
		if (isInit) {
			return;
		}
		
		isInit = true;
		
		// The grid is looked up under "taskDailyItems" before the scroll view itself is bound by
		// the next call.
		Utils.setUiItemWithSameName(this, new string[] {"taskDailyGrid"}, "taskDailyItems");
		Utils.setUiItemWithSameName(this, new string[] {"btnClose", "taskDailyItems"});
		
		taskDailyGrid.init(taskDailyListCopy, typeof(OfficialQuestTipItem));
		UIEventListener.Get(btnClose).onClick = onClickBack;
	}

	private void onClickBack(GameObject go)
	{
		Proxy.battlePvETipProxy.hide();
	}
	
	void Awake()
	{
		init();
	}
	
	public override void show()
	{
		base.show();
		this.gameObject.SetActive(true);
		redraw();
	}
	
	public void redraw()
	{
		redrawTaskDailyGrid();
	}

	private void redrawTaskDailyGrid()
	{
		// The grid keeps a reference to this list from init, so it has to be cleared in place, not
		// replaced, for flushData to see the change.
		taskDailyListCopy.Clear();
		
		taskDailyGrid.flushData();
		taskDailyItems.ResetPosition();
	}
}
