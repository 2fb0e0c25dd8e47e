/*
 * Holds one reward row's condition, progress, claim counts, cost and reward items for
 * ActivityRewardItem, filled either from a level-award entry or from a generic action-condition
 * message.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class ActivityRewardItemVo
{
	/// <summary>
	/// 活动Id
	/// </summary>
	public int actId;
	/// <summary>
	/// 条件Id
	///99: 普通活动之等级礼包信息表
	/// </summary>
	public int conditionId;
	public int subId;
	/// <summary>
	/// 条件类型
	/// </summary>
	public int conditionType;
	/// <summary>
	/// 条件参数
	/// </summary>
	public int conNum;
	/// <summary>
	/// 条件参数
	/// </summary>
	public int conNum2;
	/// <summary>
	/// 兑换物品类型
	/// </summary>
	public int costId;
	/// <summary>
	/// 兑换物品数量
	/// </summary>
	public int costNum;
	/// <summary>
	/// 领取次数限制
	/// </summary>
	public int takeLimit;
	/// <summary>
	/// 当前条件完成个数
	/// </summary>
	public int curConNum;
	/// <summary>
	/// 当前领取次数
	/// </summary>
	public int curTakeNum;
	/// <summary>
	/// 提示信息
	/// </summary>
	public string tips;
	/// <summary>
	/// 礼包
	/// </summary>
	public List<CommonItem> commonItems = new List<CommonItem>();

	public CommonItem costItem = new CommonItem();

	/// <summary>
	/// Builds a level-award row. conditionType 33 routes claims to LevelAwardRqst, and takeLimit 1
	/// with curTakeNum taken from state makes a claimed entry show as taken. Progress is the
	/// player's current level against the required level, and actId is the current count of
	/// commonLimitActions.
	/// </summary>
	public ActivityRewardItemVo(CommonLevelAwardList commonActionCondition)
	{
		actId = Model.luckyActivityVo.commonLimitActions.Count;
		conditionId = 99;
		subId = commonActionCondition.id;
		conditionType = 33;
		conNum = commonActionCondition.level;
		conNum2 = 0;
		costId = -1;
		costNum = -1;
		takeLimit = 1;
		curConNum = Model.userVo.commonUser.level;
		curTakeNum = commonActionCondition.state ? 1 : 0;
		tips = string.Empty;
		commonItems.Clear();
		// The rewards come from the gift that this entry's LevelAwardBaseMap record points to.
		IList<GiftBaseVo> list = BaseData.GiftBaseMap[BaseData.LevelAwardBaseMap[commonActionCondition.id].GiftId];

		foreach (GiftBaseVo item in list)
		{
			CommonItem commonItem = new CommonItem();
			commonItem.ItemType = (ITEM_TYPE) item.ItemType;
			Debug.Log(item.ItemType);
			Debug.Log(item.ItemId);
			commonItem.ItemId = item.ItemId;
			commonItem.ItemNum = item.ItemNum;
			commonItems.Add(commonItem);
		}

		// A cost count of -1 keeps the row out of the exchange branch, which needs ItemNum > 0.
		costItem.ItemType = ITEM_TYPE.ITEM;
		costItem.ItemId = -1;
		costItem.ItemNum = -1;
	}

	public ActivityRewardItemVo(CommonActionCondition commonActionCondition)
	{
		actId = commonActionCondition.actId;
		conditionId = commonActionCondition.conditionId;
		subId = commonActionCondition.subId;
		conditionType = commonActionCondition.conditionType;
		conNum = commonActionCondition.conNum;
		conNum2 = commonActionCondition.conNum2;
		costId = commonActionCondition.costId;
		costNum = commonActionCondition.costNum;
		takeLimit = commonActionCondition.takeLimit;
		curConNum = commonActionCondition.curConNum;
		curTakeNum = commonActionCondition.curTakeNum;
		tips = commonActionCondition.tips;
		// commonItems shares the message's list instance rather than copying it.
		commonItems = commonActionCondition.list;
		// The cost item is built from costType, costId and costNum, so a positive costNum makes
		// the row an exchange.
		costItem.ItemType = commonActionCondition.costType;
		costItem.ItemId = commonActionCondition.costId;
		costItem.ItemNum = commonActionCondition.costNum;
	}
}
