using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary>
/// Top-level warehouse screen. It holds the tab bar, the main depot panel, the donate list popup
/// and a currency bar. show resets the tab and selection, requests a fresh list and redraws from
/// the cache. Later list replies reach the view through ArmyDepotProxy, which calls redraw.
/// </summary>
public class ArmyDepotView : ModuleBaseView
{
	public ArmyDepotPanel armyDepotPanel;

	public ArmyDepotListPanel armyDepotListPanel;

	public GameObject btnBack;

	public DataGroup tabGrid;

	public List<ArmyDepotTabItemVo> tabList;

	/// <summary>
	/// Label for each tab; enumerated by redrawTabGrid to build the tab bar.
	/// </summary>
	private Dictionary<ArmyDepotTabEnum, string> tabNames;

	private List<CommonItem> commonItems;

	public ArmyDepotView()
	{
		this.tabList = new List<ArmyDepotTabItemVo>();
		Dictionary<ArmyDepotTabEnum, string> names = new Dictionary<ArmyDepotTabEnum, string>();
		names.Add(ArmyDepotTabEnum.all, "全部");
		names.Add(ArmyDepotTabEnum.weekNew, "本周新增");
		names.Add(ArmyDepotTabEnum.skin, "皮肤");
		names.Add(ArmyDepotTabEnum.item, "道具");
		names.Add(ArmyDepotTabEnum.other, "其它");
		this.tabNames = names;
		this.commonItems = new List<CommonItem>();
	}

	private void Awake()
	{
		Utils.addUIItemComponent(this, new string[]
		{
			"armyDepotPanel",
			"armyDepotListPanel"
		}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]
		{
			"tabGrid"
		}, "tab");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnBack"
		}, string.Empty);
		this.tabGrid.init(this.tabList, typeof(ArmyDepotTabItem));
		// These two lists are parallel by index: item 18 is paired with ITEM, and the currency
		// types use id 0.
		List<ITEM_TYPE> list = new List<ITEM_TYPE>
		{
			ITEM_TYPE.ITEM,
			ITEM_TYPE.DIAM,
			ITEM_TYPE.GOLD,
			ITEM_TYPE.COIN,
			ITEM_TYPE.MEDAL_MONEY
		};
		List<int> list2 = new List<int>
		{
			18,
			0,
			0,
			0,
			0
		};
		for (int i = 0; i < list.Count; i++)
		{
			CommonItem commonItem = new CommonItem();
			commonItem.ItemType = list[i];
			commonItem.ItemId = list2[i];
			this.commonItems.Add(commonItem);
		}
		UIEventListener.Get(this.btnBack).onClick = new UIEventListener.VoidDelegate(this.onClickBack);
	}

	private void onClickBack(GameObject go)
	{
		Proxy.armyDepotProxy.hide();
	}

	public override void show()
	{
		base.show();
		Proxy.userMoneyProxy.show(this.commonItems);
		new BaseRqst(MSG.ArmyWarehouseList).send();
		// Each open starts on the "all" tab with nothing selected.
		Proxy.armyDepotProxy.selectedTab = ArmyDepotTabEnum.all;
		Proxy.armyDepotProxy.selectedId = 0;
		this.armyDepotPanel.show();
		// The donate popup is closed on each open even if it was left open.
		this.armyDepotListPanel.hide();
		this.redraw();
	}

	public override void hide()
	{
		base.hide();
		Proxy.userMoneyProxy.hide();
	}

	public void selectTab(ArmyDepotTabEnum tabEnum)
	{
		// Reselecting the current tab does nothing.
		if (Proxy.armyDepotProxy.selectedTab == tabEnum)
		{
			return;
		}
		Proxy.armyDepotProxy.selectedTab = tabEnum;
		this.redraw();
	}

	public void redraw()
	{
		// The panel re-filters its grid for the new tab, and the tabs are rebuilt to move the
		// highlight.
		this.armyDepotPanel.redraw();
		this.redrawTabGrid();
	}

	private void redrawTabGrid()
	{
		this.tabList.Clear();
		Dictionary<ArmyDepotTabEnum, string>.Enumerator enumerator = this.tabNames.GetEnumerator();
		while (enumerator.MoveNext())
		{
			ArmyDepotTabEnum key = enumerator.Current.Key;
			string value = enumerator.Current.Value;
			this.tabList.Add(new ArmyDepotTabItemVo(value, key));
		}
		this.tabGrid.flushData();
	}
}
