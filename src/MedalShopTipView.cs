/*
 * Detail popup for one shop medal, using the medal id from the tip proxy. It shows the medal's
 * details and its sell and buy prices. Its buttons buy the medal for medal money, or sell one copy
 * if enough unequipped copies exist.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MedalShopTipView : UIBaseView {
	public GameObject btnBuy;
	public GameObject btnSell;
	public GameObject btnClose;
	public DataGroup costGrid;
	public MedalDetailItem medalDetailItem;
	public List<BaseCostItemVo> costList = new List<BaseCostItemVo>();

	private bool isInit = false;

	private void init() {
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.addUIItemComponent(this, new string[]{"medalDetailItem"}, "");
		Utils.setUiItemWithSameName(this, new string[]{"btnBuy", "btnSell"}, "btn");
		Utils.setUiItemWithSameName(this, new string[]{"costGrid", "btnClose"}, "");
		costGrid.init(costList, typeof(BaseCostItem));

		UIEventListener.Get(btnBuy).onClick = onClickBuy;
		UIEventListener.Get(btnSell).onClick = onClickSell;
		UIEventListener.Get(btnClose).onClick = onClickClose;
	}

	/// <summary>
	/// Sends the buy request only when costItemEnough passes for the Buy price in medal money; the
	/// popup stays open either way.
	/// </summary>
	private void onClickBuy(GameObject go) {
		int medalId = Proxy.medalShopTipProxy.id;
		MedalBaseVo medalBaseVo = BaseData.MedalBaseMap[medalId];
		if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.MEDAL_MONEY, medalBaseVo.Buy, true)) {
			return;
		}
		new MedalBuyRqst(medalId).send();
	}
	/// <summary>
	/// Counts come from commonMedalList, so a medal that is not listed counts as 0 and the sale is
	/// refused.
	/// </summary>
	private void onClickSell(GameObject go) {
		int medalId = Proxy.medalShopTipProxy.id;
		int medalCount = Model.medalVo.getMedalCount(medalId);
		if (medalCount <= 0) {
			Proxy.textTipProxy.addText("勋章不足！");
			return;
		}
		// 不能卖掉穿戴着的
		int equipMaxCount = Model.medalVo.getEquipMaxCount(medalId);
		// Owned copies must exceed the largest count equipped on any one page: owning 2 with a
		// page wearing 2 is refused, while owning 3 allows a sale.
		if (medalCount <= equipMaxCount) {
			Proxy.textTipProxy.addText("勋章已经装备了不能出售哦！");
			return;
		}
		new MedalSellRqst(medalId).send();
	}
	private void onClickClose(GameObject go) {
		hide();
	}

	private void Awake() {
		init();
	}

	public override void show() {
		base.show();
		redraw();
	}
	public override void hide() {
		base.hide();
	}

	public void redraw() {
		redrawInfo();
		redrawCostGrid();
	}

	private void redrawInfo() {
		int medalId = Proxy.medalShopTipProxy.id;
		MedalBaseVo medalBaseVo = BaseData.MedalBaseMap[medalId];
		medalDetailItem.updateData(new MedalDetailItemVo(medalBaseVo));
	}

	/// <summary>
	/// The sell price is added before the buy price, both in medal money and the same colour.
	/// </summary>
	private void redrawCostGrid() {
		costList.Clear();
		int medalId = Proxy.medalShopTipProxy.id;
		MedalBaseVo medalBaseVo = BaseData.MedalBaseMap[medalId];
		costList.Add(new BaseCostItemVo(ITEM_TYPE.MEDAL_MONEY, medalBaseVo.Sell, Utils.hexToColor("0054ff")));
		costList.Add(new BaseCostItemVo(ITEM_TYPE.MEDAL_MONEY, medalBaseVo.Buy, Utils.hexToColor("0054ff")));
		costGrid.flushData();
	}
}
