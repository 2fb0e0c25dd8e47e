/*
 * Main medal screen with adorn, draw, shop and recommend tabs. The selected tab lives on the medal
 * proxy: selectTab stores it, and redraw rebuilds the tab buttons, hides every panel and shows
 * only the chosen one. Showing or hiding the screen also toggles the money bar, and hiding closes
 * the shop as well.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MedalView : ModuleBaseView {
	public GameObject btnBack;

	public MedalAdornPanel medalAdornPanel;
	public MedalDrawPanel medalDrawPanel;
	public MedalRecommendPanel medalRecommendPanel;

	public MedalHeroPanel medalHeroPanel;
	
	public DataGroup tabGrid;
	public List<MedalTabItemVo> tabList = new List<MedalTabItemVo>();
	private Dictionary<MedalTabEnum, string> tabNames = new Dictionary<MedalTabEnum, string> {
		{MedalTabEnum.adorn, "勋章佩戴"},
		{MedalTabEnum.draw, "勋章获取"},
		{MedalTabEnum.shop, "勋章商店"},
		{MedalTabEnum.recommend, "勋章推荐"},
	};
		
	private void Awake() {
		Utils.addUIItemComponent(this, new string[] {"medalAdornPanel", "medalDrawPanel", "medalRecommendPanel", "medalHeroPanel"}, "");

		Utils.setUiItemWithSameName(this, new string[] {"btnBack"}, "");
		Utils.setUiItemWithSameName(this, new string[] {"tabGrid"}, "tab");

		tabGrid.init(tabList, typeof(MedalTabItem));

		UIEventListener.Get(btnBack).onClick = onClickBack;
	}

	private void onClickBack(GameObject go) {
		Proxy.medalProxy.hide();
	}

	public override void show() {
		base.show ();
		Proxy.userMoneyProxy.show();
		// The hero panel starts hidden on each show.
		medalHeroPanel.hide();
		redraw();
	}

	/// <summary>
	/// The shop is a separate proxy view, so it is closed here explicitly.
	/// </summary>
	public override void hide() {
		base.hide ();
		Proxy.userMoneyProxy.hide();
		Proxy.medalShopProxy.hide();
	}

	public void selectTab(MedalTabEnum medalTabEnum) {
		// An unchanged tab skips the redraw.
		if (Proxy.medalProxy.selectedTab == medalTabEnum) {
			return;
		}
		Proxy.medalProxy.selectedTab = medalTabEnum;
		redraw();
	}

	public void redraw() {
		redrawTabInfo();
	}

	private void redrawTabInfo() {
		redrawTabGrid();
		redrawTabPanel();
	}

	private void redrawTabGrid() {
		tabList.Clear();
		// One tab item per tabNames entry, each carrying its enum key.
		foreach (MedalTabEnum key in tabNames.Keys) {
			string labName = tabNames[key];
			tabList.Add(new MedalTabItemVo(labName, key));
		}
		tabGrid.flushData();
	}

	/// <summary>
	/// The shop tab opens through medalShopProxy in medal mode rather than as a panel on this view.
	/// </summary>
	private void redrawTabPanel() {
		medalAdornPanel.hide();
		Proxy.medalShopProxy.hide();
		medalDrawPanel.hide();
		medalRecommendPanel.hide();
		switch (Proxy.medalProxy.selectedTab) {
			case MedalTabEnum.adorn:
				medalAdornPanel.show();
				break;
			case MedalTabEnum.draw:
				medalDrawPanel.show();
				break;
			case MedalTabEnum.shop:
				Proxy.medalShopProxy.show(MedalShopEnum.medal);
				break;
			case MedalTabEnum.recommend:
				medalRecommendPanel.show();
				break;
			default:
				break;
		}
	}
}
