/*
 * Refreshes the battle data's per-day values on each NewDayRefresh event, through a listener added
 * once in init.
 */
using UnityEngine;

public class BattlePvETipProxy : UIProxy<BattlePvETipView> {
	protected override void init()
	{
		base.init();
		Model.eventManager.addEventListener(BaseEvent.NewDayRefresh, onNewDayRefresh);
	}

	private void onNewDayRefresh(GameEventArgs e)
	{
		Model.battleVo.RefreshNewDayData();
	}
}
