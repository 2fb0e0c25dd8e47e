/*
 * Works out the display state of one reward cell from the proxy's passport info and level table,
 * for one grade and one level. The info and the table row must both exist when it is built.
 */
using System;
using UnityEngine;
using protocol;

public class PassportRewardDetailItemVo
{
	/// <summary>
	/// 等级标签名
	/// </summary>
	public string labLevel;
	/// <summary>
	/// 物品
	/// </summary>
	public RewardItemVo rewardItemVo;
	/// <summary>
	/// 可领取标记
	/// </summary>
	public bool canGet;
	/// <summary>
	/// 已领取标记
	/// </summary>
	public bool geted;
	/// <summary>
	/// 已过期
	/// </summary>
	public bool gray;
	/// <summary>
	/// 显示等级标签
	/// </summary>
	public bool showLevel;
	/// <summary>
	/// 通行证档次
	/// </summary>
	public int grade;
	/// <summary>
	/// 通行证等级
	/// </summary>
	public int level;

	public PassportRewardDetailItemVo(int grade, int level)
	{
		this.grade = grade;
		this.level = level;

		PassportInfoResponse passportInfoResponse = Proxy.passportProxy.passportInfoResponse;
		// This is the claimed-up-to level for this grade; any grade other than 0 or 1 uses
		// awardPerfect.
		int normalLevel = grade == 0 ? passportInfoResponse.awardNormal :
			grade == 1 ? passportInfoResponse.awardGood : passportInfoResponse.awardPerfect;

		PassportLvBaseVo passportLvBaseVo = Proxy.passportProxy.getPassportLvBaseVo(grade, level);
		// A row with ItemType 0 has no item, so rewardItemVo is null.
		rewardItemVo = passportLvBaseVo.ItemType == 0 ? null : new RewardItemVo((ITEM_TYPE)passportLvBaseVo.ItemType, passportLvBaseVo.ItemId, passportLvBaseVo.ItemNum);
		gray = grade > passportInfoResponse.grade;
		geted = level <= normalLevel;
		// With a claimed level of 3 and lv 5: level 2 is claimed, level 4 is claimable, and level
		// 7 is neither and shows its level label.
		canGet = level > normalLevel && level <= passportInfoResponse.lv;
		showLevel = !geted && !canGet;

		labLevel = String.Format("{0}级开启", level);
	}
}
