/*
 * Renders one donatable entry in ArmyDepotListPanel. It shows either a hero model or a reward
 * icon, plus its diamond cost. The sure button donates the entry.
 */
using protocol;
using UnityEngine;

public class ArmyDepotListItem : BaseItemRender
{
	public GameObject btnSure;

	public BaseCostItem baseCostItem;

	public BaseHeroShowItem baseHeroShowItem;

	public RewardItem rewardItem;

	private ArmyDepotListItemVo armyDepotListItemVo;

	private bool isInit;

	private void init()
	{
		if (this.isInit)
		{
			return;
		}
		this.isInit = true;
		Utils.addUIItemComponent(this, new string[]
		{
			"baseCostItem",
			"baseHeroShowItem",
			"rewardItem"
		}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnSure"
		}, string.Empty);
		UIEventListener.Get(this.btnSure).onClick = new UIEventListener.VoidDelegate(this.onClickSure);
	}

	private void onClickSure(GameObject go)
	{
		ArmyWarehouseBaseVo armyWarehouseBaseVo = this.armyDepotListItemVo.armyWarehouseBaseVo;
		// Stops without sending when the user lacks Cost diamonds.
		if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, (int)armyWarehouseBaseVo.Cost, true))
		{
			return;
		}
		// Sends the config Id. ArmyDepotProxy.onArmyWarehouseDonate appends the returned item to
		// the cached list.
		new ArmyWarehouseDonateRqst(armyWarehouseBaseVo.Id).send();
	}

	private void Awake()
	{
		this.init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		this.armyDepotListItemVo = (data as ArmyDepotListItemVo);
		if (this.armyDepotListItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.baseCostItem.updateData(this.armyDepotListItemVo.baseCostItemVo);
		// One of these two VOs is null for any entry; the renderer is passed null in that case.
		this.baseHeroShowItem.updateData(this.armyDepotListItemVo.baseHeroShowItemVo);
		this.rewardItem.updateData(this.armyDepotListItemVo.rewardItemVo);
	}
}
