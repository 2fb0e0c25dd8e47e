/*
 * Medal shop listing filtered by a tab and a level, with both selections stored on the medal
 * proxy. Selecting either one rebuilds the tab, medal, level and button grids, then scrolls the
 * list back. The shop mode from MedalShopProxy decides whether batch sell or get-more is offered.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MedalShopView : UIBaseView {
	public GameObject btnBatchSell;
	public GameObject btnGetMore;

	public MedalBatchSellPanel medalBatchSellPanel;
	public DataGroup levelGrid;
	public DataGroup tabGrid;
	public DataGroup medalGrid;
	public UIScrollView medalItems;

	public List<MedalShopTabItemVo> tabList = new List<MedalShopTabItemVo>();
	public List<MedalDetailItemVo> medalList = new List<MedalDetailItemVo>();
	public List<MedalLevelItemVo> levelList = new List<MedalLevelItemVo>();

	private bool isInit = false;

	private void init() {
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.addUIItemComponent(this, new string[]{"medalBatchSellPanel"}, "");
		Utils.setUiItemWithSameName(this, new string[]{"medalGrid"}, "medalItems");
		Utils.setUiItemWithSameName(this, new string[]{"levelGrid"}, "level");
		Utils.setUiItemWithSameName(this, new string[]{"tabGrid", "btnBatchSell", "btnGetMore", "medalItems"}, "");
		tabGrid.init(tabList, typeof(MedalShopTabItem));
		medalGrid.init(medalList, typeof(MedalDetailItem));
		levelGrid.init(levelList, typeof(MedalLevelItem));

		UIEventListener.Get(btnBatchSell).onClick = onClickBatchSell;
		UIEventListener.Get(btnGetMore).onClick = onClickGetMore;
	}

	private void onClickBatchSell(GameObject go) {
		medalBatchSellPanel.show();
	}

	/// <summary>
	/// Opens the medal module on its draw tab.
	/// </summary>
	private void onClickGetMore(GameObject go) {
		Proxy.medalProxy.show(MedalTabEnum.draw);
	}

	private void Awake() {
		init();
	}

	/// <summary>
	/// Each show resets to tab 0 and level 1 and hides the batch sell panel before redrawing. The
	/// scroll reset follows the redraw so it applies to the new list.
	/// </summary>
	public override void show() {
		base.show();
		transform.localPosition = new Vector3(65, -21, 0);

		Proxy.medalProxy.selectedShopTab = 0;
		Proxy.medalProxy.selectedShopLevel = 1;

		medalBatchSellPanel.hide();
		redraw();
		resetMedalGrid();
	}
	public override void hide() {
		base.hide();
	}

	/// <summary>
	/// Reselecting the current tab does nothing.
	/// </summary>
	public void selectTab(int index) {
		if (index == Proxy.medalProxy.selectedShopTab) {
			return;
		}
		Proxy.medalProxy.selectedShopTab = index;
		redraw();
		resetMedalGrid();
	}

	/// <summary>
	/// As with tabs, an unchanged level is ignored.
	/// </summary>
	public void selectLevel(int level) {
		if (level == Proxy.medalProxy.selectedShopLevel) {
			return;
		}
		Proxy.medalProxy.selectedShopLevel = level;
		redraw();
		resetMedalGrid();
	}

	public void redraw() {
		redrawTabGrid();
		redrawMedalGrid();
		redrawLevelGrid();
		redrawBtn();
	}

	private void redrawTabGrid() {
		tabList.Clear();
		for (int i=0; i<Proxy.medalProxy.medalAttrNames.Length; i++) {
			tabList.Add(new MedalShopTabItemVo(Proxy.medalProxy.medalAttrNames[i], i));
		}
		tabGrid.flushData();
	}

	/// <summary>
	/// Keeps medals whose Lv equals the chosen level. Tab 0 keeps every SubType, and any other tab
	/// keeps only the matching SubType, so tab 2 at level 3 lists only Lv 3, SubType 2 medals.
	/// </summary>
	private void redrawMedalGrid() {
		medalList.Clear();
		foreach (MedalBaseVo medalBaseVo in BaseData.MedalBaseMap.Values) {
			if (medalBaseVo.Lv != Proxy.medalProxy.selectedShopLevel) {
				continue;
			}
			if (Proxy.medalProxy.selectedShopTab != 0 && medalBaseVo.SubType != Proxy.medalProxy.selectedShopTab) {
				continue;
			}
			medalList.Add(new MedalDetailItemVo(medalBaseVo));
		} 
		medalGrid.flushData();
	}

	private void resetMedalGrid() {
		medalItems.ResetPosition();
	}

	/// <summary>
	/// Levels 1 to 5 are always listed.
	/// </summary>
	private void redrawLevelGrid() {
		levelList.Clear();
		for (int i=1; i<=5; i++) {
			levelList.Add(new MedalLevelItemVo(i));
		}
		levelGrid.flushData();
	}

	/// <summary>
	/// Batch sell appears in medal mode, get-more in shop mode.
	/// </summary>
	private void redrawBtn() {
		MedalShopEnum medalShopEnum = Proxy.medalShopProxy.selectedType;
		btnBatchSell.SetActive(medalShopEnum == MedalShopEnum.medal);
		btnGetMore.SetActive(medalShopEnum == MedalShopEnum.shop);
	}
}
