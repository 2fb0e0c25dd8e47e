/*
 * Owns the warehouse UI state: the selected tab, the selected stored item, and the last
 * ArmyWarehouseList response. It listens for the list, retrieve and donate replies and edits the
 * cached list in place instead of re-requesting it. After each change it redraws the view only
 * while the view is active in the hierarchy.
 */
using protocol;

public class ArmyDepotProxy : UIProxy<ArmyDepotView>
{
	public ArmyDepotTabEnum selectedTab;

	public ArmyWarehouseListResponse armyWarehouseListResponse;

	public int selectedId;

	protected override void init()
	{
		base.init();
		// Listeners are registered once, from init.
		MsgManager.Instance.addEventListener(MSG.ArmyWarehouseList, new VelvitroEvent(this.onArmyWarehouseList), 0);
		MsgManager.Instance.addEventListener(MSG.ArmyWarehouseRetrieve, new VelvitroEvent(this.onArmyWarehouseRetrieve), 0);
		MsgManager.Instance.addEventListener(MSG.ArmyWarehouseDonate, new VelvitroEvent(this.onArmyWarehouseDonate), 0);
	}

	private void onArmyWarehouseList(GameEventArgs e)
	{
		// A list reply replaces the whole cache, including devote.
		this.armyWarehouseListResponse = (e.data as Message).response.armyWarehouseListResponse;
		if (base.view.gameObject.activeInHierarchy)
		{
			base.view.redraw();
		}
	}

	private void onArmyWarehouseRetrieve(GameEventArgs e)
	{
		ArmyWarehouseRetrieveResponse armyWarehouseRetrieveResponse = (e.data as Message).response.armyWarehouseRetrieveResponse;
		// Applies the reply's resource changes and shows them as a reward tip.
		Model.userVo.update(armyWarehouseRetrieveResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(armyWarehouseRetrieveResponse.commonUpdate);
		Proxy.rewardTipProxy.show();
		// The reply does not say which item was retrieved, so the id of the retrieve request sent is
		// used: a selection changed before the reply arrives does not move the removal.
		int retrievedId = NetManager.Instance.getRqstMessage(MSG.ArmyWarehouseRetrieve).request.armyWarehouseRetrieveRequest.id;
		CommonWarehouseItem item = this.armyWarehouseListResponse.commonWarehouseItemList.Find((CommonWarehouseItem a) => a.id == retrievedId);
		this.armyWarehouseListResponse.commonWarehouseItemList.Remove(item);
		// Selection is cleared because the retrieved entry no longer exists.
		this.selectedId = 0;
		if (base.view.gameObject.activeInHierarchy)
		{
			base.view.redraw();
		}
	}

	private void onArmyWarehouseDonate(GameEventArgs e)
	{
		ArmyWarehouseDonateResponse armyWarehouseDonateResponse = (e.data as Message).response.armyWarehouseDonateResponse;
		Model.userVo.update(armyWarehouseDonateResponse.commonUpdate);
		ArmyWarehouseBaseVo armyWarehouseBaseVo = BaseData.ArmyWarehouseBaseMap[armyWarehouseDonateResponse.commonWarehouseItem.warehouseItemId];
		Proxy.textTipProxy.addText(string.Format("成功捐赠{0}", armyWarehouseBaseVo.Name));
		// The donated item is appended to the cached list, so a list response must already have
		// arrived.
		this.armyWarehouseListResponse.commonWarehouseItemList.Add(armyWarehouseDonateResponse.commonWarehouseItem);
		if (base.view.gameObject.activeInHierarchy)
		{
			base.view.redraw();
		}
	}

	/// <summary>
	/// Only the depot panel is redrawn, since a selection change does not affect the tabs.
	/// </summary>
	public void selectDepot(int id)
	{
		this.selectedId = id;
		if (base.view.gameObject.activeInHierarchy)
		{
			base.view.armyDepotPanel.redraw();
		}
	}
}
