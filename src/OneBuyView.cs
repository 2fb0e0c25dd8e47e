/*
 * Shows the once-a-day purchase window. It has a reward grid parsed from a config string, a
 * 10-diamond cost, and either a buy button or an already-bought button, chosen by OneBuyProxy.num.
 * A buy click checks the diamonds and then sends the request; the proxy's reply handler calls
 * redraw afterwards.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class OneBuyView : UIBaseView
{
	public GameObject btnBought;
	public GameObject btnBuy;
	public GameObject btnClose;
	public BaseCostItem baseCostItem;
	public DataGroup rewardGrid;

	public List<BaseRewardItemVo> rewardList = new List<BaseRewardItemVo>();

	void Awake()
	{
		Utils.addUIItemComponent(this, new string[]{"baseCostItem"}, "btnBuy");
		Utils.setUiItemWithSameName(this, new string[]{"btnClose", "rewardGrid", "btnBought", "btnBuy"});
		rewardGrid.init(rewardList, typeof(BaseRewardItem));
		UIEventListener.Get(btnClose).onClick = onClickClose;
		UIEventListener.Get(btnBought).onClick = onClickBought;
		UIEventListener.Get(btnBuy).onClick = onClickBuy;
	}

	private void onClickClose(GameObject go)
	{
		Proxy.oneBuyProxy.hide();
		Destroy(this.gameObject);
	}

	private void onClickBought(GameObject go)
	{
		Proxy.textTipProxy.addText("明日刷新！");
	}

	private void onClickBuy(GameObject go)
	{
		// This 10 must match the cost shown in redrawCost.
		if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, 10, true))
		{
			return;
		}
		new BaseRqst(MSG.OnePayBuy).send();
	}

	public override void show()
	{
		base.show();
		redraw();
	}

	public void redraw()
	{
		redrawRewardGrid();
		redrawBtn();
		redrawCost();
	}

	private void redrawRewardGrid()
	{
		rewardList.Clear();
		string str = BaseData.VariableBaseMap[88].stringValue;
		string[] strArr1 = str.Split(';');
		// Entries are separated by ';' and each one holds type,id,count as integers; for example
		// 1,2,3 becomes item type 1, id 2, count 3.
		foreach (string it in strArr1)
		{
			string[] strArr2 = it.Split(',');
			rewardList.Add(new BaseRewardItemVo((ITEM_TYPE)int.Parse(strArr2[0]), int.Parse(strArr2[1]), int.Parse(strArr2[2])));
		}

		rewardGrid.flushData();
	}

	private void redrawBtn()
	{
		// Exactly one of the two buttons is active: num 1 shows buy, and num 0 or below shows
		// bought.
		btnBuy.SetActive(Proxy.oneBuyProxy.num > 0);
		btnBought.SetActive(Proxy.oneBuyProxy.num <= 0);
	}

	private void redrawCost()
	{
		baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.DIAM, 10, Utils.hexToColor("A11300FF")));
	}
}
