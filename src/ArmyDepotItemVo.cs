/*
 * Display data for one stored warehouse item, built from the server entry and its warehouse
 * config.
 */
using protocol;
using UnityEngine;

public class ArmyDepotItemVo
{
	public string labSource;

	public string labNeed;

	public string labName;

	public RewardItemVo rewardItemVo;

	public BaseCostItemVo baseCostItemVo;

	public bool selected;

	public int id;

	public ArmyDepotItemVo(CommonWarehouseItem commonWarehouseItem, ArmyWarehouseBaseVo armyWarehouseBaseVo)
	{
		this.id = commonWarehouseItem.id;
		this.labName = armyWarehouseBaseVo.Name;
		this.labNeed = string.Format("需要贡献：{0}", armyWarehouseBaseVo.NeedDevote);
		// Donated items name the donor; plunder gets its own label; any other source type is
		// labelled as a contribution ranking reward.
		this.labSource = ((commonWarehouseItem.fromType == ARMY_WAREHOUSE_FROM_TYPE.FROM_DONATE) ? string.Format("{0}的馈赠", commonWarehouseItem.fromName) : ((commonWarehouseItem.fromType != ARMY_WAREHOUSE_FROM_TYPE.FROM_PLUNDER) ? "贡献排名奖励" : "掠夺战利品"));
		this.rewardItemVo = new RewardItemVo((ITEM_TYPE)armyWarehouseBaseVo.ItemType, armyWarehouseBaseVo.ItemId, armyWarehouseBaseVo.ItemNum);
		// The retrieve cost is item 18 in NeedJunling units, the same item and amount
		// ArmyDepotPanel.onClickOut checks.
		this.baseCostItemVo = new BaseCostItemVo(ITEM_TYPE.ITEM, 18, (int)armyWarehouseBaseVo.NeedJunling);
		// The selected flag is fixed at construction, so the grid must be rebuilt for a selection
		// change to show.
		this.selected = (Proxy.armyDepotProxy.selectedId == commonWarehouseItem.id);
	}
}
