/*
 * Builds one row of the chip-fusion reward preview. The title depends on grade, and the row lists
 * the cost entries of every ChipShowBaseMap item whose ChipId equals that grade.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;
public class ChipMixPreviewItemVo
{
	public string labTitle;
	public string titleChipStr;
	public List<RewardItemVo> rewardList = new List<RewardItemVo>();
	public ChipMixPreviewItemVo(int grade)
	{
		// Grade 0 is the special-reward row with no chip icon; other grades use the sprite name
		// "chip_" plus the grade.
		if (grade == 0)
		{
			this.labTitle = "[fff83a]特殊奖励：[-]合成任意英雄碎片均有概率获得";
			this.titleChipStr = string.Empty;
		}
		else
		{
			this.labTitle = "[003c6f]融合      有概率获得[-]";
			this.titleChipStr = string.Format("chip_{0}", grade);
		}
		this.rewardList.Clear();
		foreach (ChipShowBaseVo current in BaseData.ChipShowBaseMap.Values)
		{
			if (current.ChipId == grade)
			{
				// Each matching config entry adds one reward, taken from its cost type, item id
				// and count.
				this.rewardList.Add(new RewardItemVo((ITEM_TYPE)current.CostType, current.CostItemId, current.CostNum));
			}
		}
	}
}
