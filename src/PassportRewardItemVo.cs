/*
 * Builds the data for one level row: three detail cells, one for each grade from 0 to 2, all
 * reading the current passport info.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class PassportRewardItemVo
{
	/// <summary>
	/// 通行证等级
	/// </summary>
	public int level;

	public List<PassportRewardDetailItemVo> rewardList = new List<PassportRewardDetailItemVo>();

	public PassportRewardItemVo(int level)
	{
		this.level = level;
		rewardList.Clear();
		//0普通版、1优秀版、2完美版
		for (int i = 0; i <= 2; i++)
		{
			rewardList.Add(new PassportRewardDetailItemVo(i, level));
		}
	}
}
