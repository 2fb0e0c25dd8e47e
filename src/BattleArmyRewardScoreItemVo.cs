/*
 * Score entry whose sprite name is "reward" followed by the index, so 2 gives "reward2".
 */
using System;

public class BattleArmyRewardScoreItemVo
{
	public String bg;

	public BattleArmyRewardScoreItemVo(int index)
	{
		bg = String.Format("reward{0}", index);
    }
}
