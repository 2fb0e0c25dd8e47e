/*
 * Main warehouse panel. It shows the contribution count, a grid of stored items filtered by the
 * selected tab, and buttons to retrieve the selected item or open the donate list. All data comes
 * from Proxy.armyDepotProxy's cached armyWarehouseListResponse, selectedTab and selectedId. The
 * proxy calls redraw again whenever that state changes.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class ArmyDepotPanel : MonoBehaviour
{
	public UILabel labContribute;

	public GameObject btnIn;

	public GameObject btnOut;

	public GameObject noDepot;

	public DataGroup depotGrid;

	private bool isInit;

	public List<ArmyDepotItemVo> depotList = new List<ArmyDepotItemVo>();

	private void init()
	{
		if (this.isInit)
		{
			return;
		}
		this.isInit = true;
		Utils.setUiItemWithSameName(this, new string[]
		{
			"depotGrid"
		}, "depotItems");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnOut",
			"btnIn",
			"labContribute",
			"noDepot"
		}, string.Empty);
		this.depotGrid.init(this.depotList, typeof(ArmyDepotItem));
		UIEventListener.Get(this.btnOut).onClick = new UIEventListener.VoidDelegate(this.onClickOut);
		UIEventListener.Get(this.btnIn).onClick = new UIEventListener.VoidDelegate(this.onClickIn);
	}

	private void onClickOut(GameObject go)
	{
		int depotId = Proxy.armyDepotProxy.selectedId;
		// A selectedId of 0 means nothing is selected; ArmyDepotView.show and a completed retrieve
		// both reset it to 0.
		if (depotId == 0)
		{
			Proxy.textTipProxy.addText("请先选择一个物品！");
			return;
		}
		CommonWarehouseItem commonWarehouseItem = null;
		ArmyWarehouseListResponse armyWarehouseListResponse = Proxy.armyDepotProxy.armyWarehouseListResponse;
		if (armyWarehouseListResponse != null && armyWarehouseListResponse.commonWarehouseItemList != null)
		{
			// The selected id is checked against the cached list, since the item may no longer be
			// there.
			commonWarehouseItem = armyWarehouseListResponse.commonWarehouseItemList.Find((CommonWarehouseItem a) => a.id == depotId);
		}
		if (commonWarehouseItem == null)
		{
			Proxy.textTipProxy.addText("该物品不存在！");
			return;
		}
		ArmyWarehouseBaseVo armyWarehouseBaseVo = BaseData.ArmyWarehouseBaseMap[commonWarehouseItem.warehouseItemId];
		// Requires the cached devote value to reach the item's NeedDevote before any cost check.
		if (armyWarehouseListResponse.devote < armyWarehouseBaseVo.NeedDevote)
		{
			Proxy.textTipProxy.addText("周贡献不足！");
			return;
		}
		// Checks the NeedJunling amount of item 18; if short, it returns without sending.
		if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 18, (int)armyWarehouseBaseVo.NeedJunling, true))
		{
			return;
		}
		// The proxy's retrieve handler removes this entry from the cache once the reply arrives.
		new ArmyWarehouseRetrieveRqst(depotId).send();
	}

	private void onClickIn(GameObject go)
	{
		// Opens the donate list popup that is owned by the view, over this panel.
		View.armyDepotView.armyDepotListPanel.show();
	}

	private void Awake()
	{
		this.init();
	}

	public void show()
	{
		this.init();
		base.gameObject.SetActive(true);
		this.redraw();
	}

	public void hide()
	{
		base.gameObject.SetActive(false);
	}

	public void redraw()
	{
		this.redrawContribute();
		this.redrawDepotGrid();
	}

	private void redrawContribute()
	{
		int num = 0;
		ArmyWarehouseListResponse armyWarehouseListResponse = Proxy.armyDepotProxy.armyWarehouseListResponse;
		if (armyWarehouseListResponse != null)
		{
			num = armyWarehouseListResponse.devote;
		}
		this.labContribute.text = string.Format("总贡献：{0}", num);
	}

	private void redrawDepotGrid()
	{
		this.depotList.Clear();
		ArmyWarehouseListResponse armyWarehouseListResponse = Proxy.armyDepotProxy.armyWarehouseListResponse;
		if (armyWarehouseListResponse != null && armyWarehouseListResponse.commonWarehouseItemList != null)
		{
			ArmyDepotTabEnum selectedTab = Proxy.armyDepotProxy.selectedTab;
			for (int i = 0; i < armyWarehouseListResponse.commonWarehouseItemList.Count; i++)
			{
				CommonWarehouseItem commonWarehouseItem = armyWarehouseListResponse.commonWarehouseItemList[i];
				ArmyWarehouseBaseVo armyWarehouseBaseVo = BaseData.ArmyWarehouseBaseMap[commonWarehouseItem.warehouseItemId];
				ITEM_TYPE itemType = (ITEM_TYPE)armyWarehouseBaseVo.ItemType;
				bool flag = false;
				switch (selectedTab)
				{
				case ArmyDepotTabEnum.all:
					flag = true;
					break;
				// Kept when fewer than seven whole days have passed since createUnix. For example,
				// 6 days 23 hours gives Days 6 and is kept, while exactly 7 days is dropped.
				case ArmyDepotTabEnum.weekNew:
					if (Proxy.timeProxy.getTimeSpan(commonWarehouseItem.createUnix).Days < 7)
					{
						flag = true;
					}
					break;
				case ArmyDepotTabEnum.skin:
					if (itemType == ITEM_TYPE.SKIN)
					{
						flag = true;
					}
					break;
				case ArmyDepotTabEnum.item:
					if (itemType == ITEM_TYPE.ITEM)
					{
						flag = true;
					}
					break;
				// "Other" is everything that is neither a skin nor an item.
				case ArmyDepotTabEnum.other:
					if (itemType != ITEM_TYPE.SKIN && itemType != ITEM_TYPE.ITEM)
					{
						flag = true;
					}
					break;
				}
				if (flag)
				{
					this.depotList.Add(new ArmyDepotItemVo(commonWarehouseItem, armyWarehouseBaseVo));
				}
			}
		}
		this.depotGrid.flushData();
		// The empty-state object also shows when no response has arrived yet or the tab filters
		// everything out.
		this.noDepot.SetActive(this.depotList.Count == 0);
	}
}
