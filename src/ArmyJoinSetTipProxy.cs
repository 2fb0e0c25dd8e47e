/*
 * Remembers the rank id the join-setting view last sent. When MSG.ArmyRankIdSet arrives, it copies
 * that value into the army's limitRankId.
 */
using protocol;
using UnityEngine;

public class ArmyJoinSetTipProxy : UIProxy<ArmyJoinSetTipView> 
{
	public int getStartInt;

	protected override void init()
	{
		base.init();
		MsgManager.Instance.addEventListener(MSG.ArmyRankIdSet, onArmyRankIdSet);
	}

	private void onArmyRankIdSet(GameEventArgs e)
	{
		Model.armyVo.myCommonArmy.limitRankId = getStartInt;
	}
}
