/*
 * Main shop window: one tab per entry in tab2Name, leaving out the mystery and discount tabs while
 * their features are closed, and one visible panel chosen from ShopProxy.selectedTab. Every redraw
 * rebuilds the tab list and then swaps the panel, so both stay in step with the selected tab.
 * ShopProxy handlers reach the panels through the public fields.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class ShopView : ModuleBaseView
{
	private bool bInit;

	public GameObject btnBack;

	public ShopHeroPanel shopHeroPanel;

	public ShopDiscountPanel shopDiscountPanel;

	public ShopMysteryPanel shopMysteryPanel;

	public ShopFriendPanel shopFriendPanel;

	public ShopStorePanel shopStorePanel;

	public QQBluePanel QQBlue;

	public DataGroup tabGrid;

	public List<ShopTabItemVo> tabList;

	private Dictionary<ShopTabEnum, string> tab2Name;

	/// <summary>
	/// Tab labels keyed by tab; the tab grid is built by enumerating this map.
	/// </summary>
	public ShopView()
	{
		tabList = new List<ShopTabItemVo>();
		Dictionary<ShopTabEnum, string> dictionary = new Dictionary<ShopTabEnum, string>();
		dictionary.Add(ShopTabEnum.mystery, "神秘商店");
		dictionary.Add(ShopTabEnum.discount, "推荐");
		dictionary.Add(ShopTabEnum.hero, "英雄");
		dictionary.Add(ShopTabEnum.skin, "皮肤");
		dictionary.Add(ShopTabEnum.medal, "勋章");
		dictionary.Add(ShopTabEnum.piece, "碎片商店");
		dictionary.Add(ShopTabEnum.friend, "好友商店");
		dictionary.Add(ShopTabEnum.prop, "道具商店");
		tab2Name = dictionary;
	}

	private void init()
	{
		if (!bInit)
		{
			bInit = true;
			Utils.addUIItemComponent(this, new string[5]
			{
				"shopHeroPanel",
				"QQBlue",
				"shopDiscountPanel",
				"shopMysteryPanel",
				"shopFriendPanel"
			});
			Utils.setUiItemWithSameName(this, new string[1]
			{
				"btnBack"
			});
			Utils.setUiItemWithSameName(this, new string[1]
			{
				"tabGrid"
			}, "tab");
			tabGrid.init(tabList, typeof(ShopTabItem));
			// The store panel is added as a component at runtime on its child object, rather than
			// bound by name like the other panels.
			shopStorePanel = Utils.FindChildByType<GameObject>(base.transform, "shopStorePanel").AddComponent<ShopStorePanel>();
			UIEventListener.Get(btnBack).onClick = onClickBack;
			QQBlue.hide();
		}
	}

	/// <summary>
	/// Hides the proxy first, then destroys the view's game object.
	/// </summary>
	private void onClickBack(GameObject go)
	{
		Proxy.shopProxy.hide();
		Object.Destroy(base.gameObject);
	}

	public override void show()
	{
		base.show();
		init();
		Proxy.userMoneyProxy.show();
		redraw();
	}

	public override void hide()
	{
		base.hide();
		Proxy.userMoneyProxy.hide();
		Proxy.medalShopProxy.hide();
	}

	/// <summary>
	/// Does nothing when the tab is already selected, which avoids a redraw and any refetch.
	/// </summary>
	public void selectTab(ShopTabEnum shopTabEnum)
	{
		if (Proxy.shopProxy.selectedTab != shopTabEnum)
		{
			Proxy.shopProxy.selectedTab = shopTabEnum;
			redraw();
		}
	}

	public void redraw()
	{
		redrawTabInfo();
	}

	private void redrawTabInfo()
	{
		redrawTabGrid();
		redrawTabPanel();
	}

	/// <summary>
	/// ShopTabItemVo reads selectedTab when it is built, so the grid must be rebuilt after any tab
	/// change to move the highlight.
	/// </summary>
	private void redrawTabGrid()
	{
		tabList.Clear();
		foreach (KeyValuePair<ShopTabEnum, string> item in tab2Name)
		{
			ShopTabEnum key = item.Key;
			string value = item.Value;
			if (key == ShopTabEnum.mystery && !Proxy.shopProxy.isInMystery())
			{
				continue;
			}
			if (key == ShopTabEnum.discount && !Proxy.shopProxy.isInDiscount())
			{
				continue;
			}
			tabList.Add(new ShopTabItemVo(value, key));
		}
		tabGrid.flushData();
	}

	private void redrawTabPanel()
	{
		// The piece tab always refetches its list; the reply redraws shopHeroPanel.
		if (Proxy.shopProxy.selectedTab == ShopTabEnum.piece)
		{
			new BaseRqst(MSG.ClientJsonGetSuiShop).send();
		}
		// Every panel is hidden before one is shown. Hero, skin, piece and any other tab fall
		// through to shopHeroPanel.
		shopMysteryPanel.hide();
		shopDiscountPanel.hide();
		shopHeroPanel.hide();
		Proxy.medalShopProxy.hide();
		shopFriendPanel.hide();
		shopStorePanel.hide();
		switch (Proxy.shopProxy.selectedTab)
		{
		case ShopTabEnum.mystery:
			shopMysteryPanel.show();
			break;
		case ShopTabEnum.discount:
			shopDiscountPanel.show();
			break;
		case ShopTabEnum.medal:
			Proxy.medalShopProxy.show(MedalShopEnum.shop);
			break;
		case ShopTabEnum.friend:
			shopFriendPanel.show();
			break;
		case ShopTabEnum.prop:
			shopStorePanel.show();
			break;
		default:
			shopHeroPanel.show();
			break;
		}
	}
}
