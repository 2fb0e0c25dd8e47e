/*
 * Display data for a donatable warehouse config.
 */
using protocol;

public class ArmyDepotListItemVo
{
	public BaseCostItemVo baseCostItemVo;

	public BaseHeroShowItemVo baseHeroShowItemVo;

	public RewardItemVo rewardItemVo;

	public ArmyWarehouseBaseVo armyWarehouseBaseVo;

	public ArmyDepotListItemVo(ArmyWarehouseBaseVo armyWarehouseBaseVo)
	{
		this.armyWarehouseBaseVo = armyWarehouseBaseVo;
		this.baseHeroShowItemVo = null;
		this.rewardItemVo = null;
		// Hero or skin rewards get a model preview; hero ids are first converted to their base
		// skin id. Every other type gets a reward icon, so exactly one of the two VOs is set.
		if (Model.userVo.isHeroOrSkinType((ITEM_TYPE)armyWarehouseBaseVo.ItemType))
		{
			int heroId = armyWarehouseBaseVo.ItemId;
			if (Model.userVo.isHeroType((ITEM_TYPE)armyWarehouseBaseVo.ItemType))
			{
				heroId = Model.userVo.getBaseSkinId(armyWarehouseBaseVo.ItemId);
			}
			this.baseHeroShowItemVo = new BaseHeroShowItemVo(heroId);
		}
		else
		{
			this.rewardItemVo = new RewardItemVo((ITEM_TYPE)armyWarehouseBaseVo.ItemType, armyWarehouseBaseVo.ItemId, armyWarehouseBaseVo.ItemNum);
		}
		// The donation is priced in diamonds at the config's Cost.
		this.baseCostItemVo = new BaseCostItemVo(ITEM_TYPE.DIAM, (int)armyWarehouseBaseVo.Cost);
	}
}
