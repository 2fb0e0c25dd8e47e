/*
 * Confirmation popup for buying a medal page or a medal slot, reading the purchase kind, slot id
 * and page costs from the tip proxy. Each show redraws the tip text, an optional level hint, the
 * cost grid and the buy buttons. Each buy button maps to a currency, checks that the user can pay,
 * sends the matching request and closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class MedalAdornTipView : UIBaseView {
	public UILabel labTip;
	public UILabel labFreeTip;
	public GameObject btnCoinBuy;
	public GameObject btnDiamondBuy;
	public GameObject btnClose;
	public GameObject btnGoldBuy;
	public DataGroup costGrid;
	public List<MedalTipCostItemVo> costList = new List<MedalTipCostItemVo>();

	public UIGrid btn;

	private bool isInit = false;

	/// <summary>
	/// Guarded by isInit so lookups and click handlers are bound once; costGrid is bound to
	/// costList, which redrawCostGrid refills in place.
	/// </summary>
	private void init() {
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"btnGoldBuy", "btnDiamondBuy", "btnCoinBuy"}, "btn");
		Utils.setUiItemWithSameName(this, new string[]{"costGrid", "labTip", "btnClose", "btn", "labFreeTip"}, "");
		costGrid.init(costList, typeof(MedalTipCostItem));
		
		UIEventListener.Get(btnCoinBuy).onClick = onClickCoinBuy;
		UIEventListener.Get(btnGoldBuy).onClick = onClickGoldBuy;
		UIEventListener.Get(btnDiamondBuy).onClick = onClickDiamondBuy;
		UIEventListener.Get(btnClose).onClick = onClickClose;
	}

	private void onClickCoinBuy(GameObject go) {
		onBuy(ITEM_TYPE.COIN);
	}
	private void onClickGoldBuy(GameObject go) {
		onBuy(ITEM_TYPE.GOLD);
	}
	private void onClickDiamondBuy(GameObject go) {
		onBuy(ITEM_TYPE.DIAM);
	}
	/// <summary>
	/// The popup closes after any buy click, whether or not the cost check passed and a request was
	/// sent.
	/// </summary>
	private void onBuy(ITEM_TYPE itemType) {
		switch (Proxy.medalAdornTipProxy.medalAdornTipEnum) {
			case MedalAdornTipEnum.page:
				onPageBuy(itemType);
				break;
			case MedalAdornTipEnum.adorn:
				onAdornBuy(itemType);
				break;
			default:
				break;
		}
		hide();
	}
	/// <summary>
	/// Only the coin and diamond buttons are shown for a page, so those are the prices read here; a
	/// request goes out only when costItemEnough passes.
	/// </summary>
	private void onPageBuy(ITEM_TYPE itemType) {
		int costItemNum = 0;
		switch (itemType) {
			case ITEM_TYPE.COIN:
				costItemNum = Proxy.medalAdornTipProxy.openPageCoinCost;
				break;
			case ITEM_TYPE.DIAM:
				costItemNum = Proxy.medalAdornTipProxy.openPageDiamCost;
				break;
			default:
				break;
		}
		if (!Proxy.userProxy.costItemEnough(itemType, costItemNum, true)) {
			return;
		}
		new MedalOpenPageRqst(itemType, Proxy.medalProxy.getAdornHeroId()).send();
	}
	/// <summary>
	/// Coin and gold both use the slot's Num price; diamonds use QzDiam when isQzBuy holds, else
	/// Diam. The request names the slot and the selected page's index.
	/// </summary>
	private void onAdornBuy(ITEM_TYPE itemType) {
		int adornId = Proxy.medalAdornTipProxy.id;
		MedalAdornBaseVo medalAdornBaseVo = BaseData.MedalAdornBaseMap[adornId];
		int costItemNum = 0;
		switch (itemType) {
			case ITEM_TYPE.COIN:
			case ITEM_TYPE.GOLD:
				costItemNum = medalAdornBaseVo.Num;
				break;
			case ITEM_TYPE.DIAM:
				if (Proxy.medalAdornTipProxy.isQzBuy()) {
					costItemNum = medalAdornBaseVo.QzDiam;
				} else {
					costItemNum = medalAdornBaseVo.Diam;
				}
				break;
			default:
				break;
		}
		if (!Proxy.userProxy.costItemEnough(itemType, costItemNum, true)) {
			return;
		}
		new MedalAdornBuyRqst(adornId, Model.medalVo.selectedPage.index, itemType).send();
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
		gameObject.SetActive(false);
	}

	public void redraw() {
		redrawTip();
		redrawFreeTip();
		redrawCostGrid();
		redrawBtn();
	}

	/// <summary>
	/// For a slot, isQzBuy switches the text to one QzDiam diamond price; otherwise it lists Num in
	/// the currency chosen by MType == 1, plus Diam.
	/// </summary>
	private void redrawTip() {
		MedalAdornTipEnum medalAdornTipEnum = Proxy.medalAdornTipProxy.medalAdornTipEnum;
		switch (medalAdornTipEnum) {
			case MedalAdornTipEnum.page:
				labTip.text = string.Format("是否要花费{0}银币/{1}钻石开启新的勋章页？", Proxy.medalAdornTipProxy.openPageCoinCost, Proxy.medalAdornTipProxy.openPageDiamCost);
				break;
			case MedalAdornTipEnum.adorn:
				MedalAdornBaseVo medalAdornBaseVo = BaseData.MedalAdornBaseMap[Proxy.medalAdornTipProxy.id];
				if (Proxy.medalAdornTipProxy.isQzBuy()) {
					labTip.text = string.Format("是否要花费{0}钻石开启勋章槽位？", medalAdornBaseVo.QzDiam);
				} else {
					labTip.text = string.Format("是否要花费{0}{1}/{2}钻石开启勋章槽位？", medalAdornBaseVo.Num, medalAdornBaseVo.MType == 1 ? "银币" : "金币", medalAdornBaseVo.Diam);
				}
				break;
			default:
				break;
		}
	}
	/// <summary>
	/// Hidden first so a previous slot's hint does not linger; shown only for a slot under isQzBuy,
	/// with that slot's Lv filled in.
	/// </summary>
	private void redrawFreeTip() {
		labFreeTip.gameObject.SetActive(false);
		MedalAdornTipEnum medalAdornTipEnum = Proxy.medalAdornTipProxy.medalAdornTipEnum;
		switch (medalAdornTipEnum) {
			case MedalAdornTipEnum.page:
				break;
			case MedalAdornTipEnum.adorn:
				if (Proxy.medalAdornTipProxy.isQzBuy()) {
					labFreeTip.gameObject.SetActive(true);
					MedalAdornBaseVo medalAdornBaseVo = BaseData.MedalAdornBaseMap[Proxy.medalAdornTipProxy.id];
					labFreeTip.text = string.Format("（等级达到[51fe55]{0}[-]级时可免费开启哦）", medalAdornBaseVo.Lv);
				}
				break;
			default:
				break;
		}
	}
	/// <summary>
	/// Cost rows mirror the buttons: a page lists coin and diamond costs, a slot under isQzBuy
	/// lists only QzDiam, and other slots list Num as coin when MType is 1 or gold otherwise, then
	/// Diam.
	/// </summary>
	private void redrawCostGrid() {
		costList.Clear();
		MedalAdornTipEnum medalAdornTipEnum = Proxy.medalAdornTipProxy.medalAdornTipEnum;
		switch (medalAdornTipEnum) {
			case MedalAdornTipEnum.page:
				costList.Add(new MedalTipCostItemVo(ITEM_TYPE.COIN, Proxy.medalAdornTipProxy.openPageCoinCost));
				costList.Add(new MedalTipCostItemVo(ITEM_TYPE.DIAM, Proxy.medalAdornTipProxy.openPageDiamCost));
				break;
			case MedalAdornTipEnum.adorn:
				MedalAdornBaseVo medalAdornBaseVo = BaseData.MedalAdornBaseMap[Proxy.medalAdornTipProxy.id];
				if (Proxy.medalAdornTipProxy.isQzBuy()) {
					costList.Add(new MedalTipCostItemVo(ITEM_TYPE.DIAM, medalAdornBaseVo.QzDiam));
				} else {
					costList.Add(new MedalTipCostItemVo(medalAdornBaseVo.MType == 1 ? ITEM_TYPE.COIN : ITEM_TYPE.GOLD, medalAdornBaseVo.Num));
					costList.Add(new MedalTipCostItemVo(ITEM_TYPE.DIAM, medalAdornBaseVo.Diam));
				}
				break;
			default:
				break;
		}
		costGrid.flushData();
	}
	/// <summary>
	/// Diamond is always offered. Coin is also shown for a page. For a slot not under isQzBuy, coin
	/// shows when MType is 1 and gold when MType is 2, so any other MType leaves diamond alone.
	/// </summary>
	private void redrawBtn() {
		MedalAdornTipEnum medalAdornTipEnum = Proxy.medalAdornTipProxy.medalAdornTipEnum;
		btnCoinBuy.SetActive(false);
		btnGoldBuy.SetActive(false);
		btnDiamondBuy.SetActive(true);
		switch (medalAdornTipEnum) {
			case MedalAdornTipEnum.page:
				btnCoinBuy.SetActive(true);
				break;
			case MedalAdornTipEnum.adorn:
				MedalAdornBaseVo medalAdornBaseVo = BaseData.MedalAdornBaseMap[Proxy.medalAdornTipProxy.id];
				if (!Proxy.medalAdornTipProxy.isQzBuy()) {
					btnCoinBuy.SetActive(medalAdornBaseVo.MType == 1);
					btnGoldBuy.SetActive(medalAdornBaseVo.MType == 2);
				}
				break;
			default:
				break;
		}
		// Re-lays out the button grid after the visibility changes above.
		btn.Reposition();
	}
}
