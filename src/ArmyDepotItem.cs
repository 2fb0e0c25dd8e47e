/*
 * Renders one stored warehouse item in ArmyDepotPanel's grid: name, reward icon, retrieve cost,
 * contribution needed, source and a selection highlight. Clicking it selects the item through
 * Proxy.armyDepotProxy.
 */
using protocol;
using UnityEngine;

public class ArmyDepotItem : BaseItemRender
{
	public GameObject selected;

	public UILabel labNeed;

	public UILabel labSource;

	public UILabel labName;

	public RewardItem rewardItem;

	public BaseCostItem baseCostItem;

	private bool isInit;

	private ArmyDepotItemVo armyDepotItemVo;

	private void init()
	{
		if (this.isInit)
		{
			return;
		}
		this.isInit = true;
		Utils.addUIItemComponent(this, new string[]
		{
			"rewardItem",
			"baseCostItem"
		}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]
		{
			"labName",
			"selected",
			"labNeed",
			"labSource"
		}, string.Empty);
		UIEventListener.Get(base.gameObject).onClick = new UIEventListener.VoidDelegate(this.onClickItem);
	}

	private void onClickItem(GameObject go)
	{
		// Clicking the already selected item does nothing. Otherwise selectDepot stores the id and
		// redraws the depot panel, which rebuilds every VO so the highlight moves.
		if (Proxy.armyDepotProxy.selectedId == this.armyDepotItemVo.id)
		{
			return;
		}
		Proxy.armyDepotProxy.selectDepot(this.armyDepotItemVo.id);
	}

	private void Awake()
	{
		this.init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		this.init();
		// A null or wrong-typed entry hides this renderer.
		this.armyDepotItemVo = (data as ArmyDepotItemVo);
		if (this.armyDepotItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.labName.text = this.armyDepotItemVo.labName;
		this.rewardItem.updateData(this.armyDepotItemVo.rewardItemVo);
		this.baseCostItem.updateData(this.armyDepotItemVo.baseCostItemVo);
		this.selected.SetActive(this.armyDepotItemVo.selected);
		this.labNeed.text = this.armyDepotItemVo.labNeed;
		this.labSource.text = this.armyDepotItemVo.labSource;
	}
}
