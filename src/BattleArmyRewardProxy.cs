/*
 * Stores the latest BattleEndResponse from the BattleEnd message and redraws the reward panel if
 * its view is already active. Otherwise the panel reads the stored response when it is next shown.
 */
using protocol;
using UnityEngine;

public class BattleArmyRewardProxy : UIProxy<BattleArmyRewardView>
{
	public BattleEndResponse battleEndResponse;

	protected override void init()
	{
		base.init();
		MsgManager.Instance.addEventListener(MSG.BattleEnd, this.onBattleEnd);
	}

	public void onBattleEnd(GameEventArgs e)
	{
		this.battleEndResponse = (e.data as Message).response.battleEndResponse;
		if (view.gameObject.activeSelf)
		{
			view.battleArmyRewardPanel.redraw();
		}
	}
}
