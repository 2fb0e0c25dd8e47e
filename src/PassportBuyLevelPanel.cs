/*
 * Lets the player choose how many passport levels to buy on top of the owned level, previews the
 * rewards those levels unlock and adds up the diamond price. The input field and the minus and
 * plus buttons all go through onLevelChange, which clamps the count and calls redraw. redraw first
 * rebuilds commonItems and price, and the reward grid and cost display then read them. Buy sends
 * the chosen count, and PassportProxy redraws this panel when the reply arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using protocol;

public class PassportBuyLevelPanel : MonoBehaviour
{
	public UILabel labTip;
	public GameObject btnClose;
	public GameObject btnBuy;
	public GameObject rewardItems;
	public GameObject btnMin;
	public GameObject btnAdd;
	public BaseCostItem baseCostItem;
	public DataGroup rewardGrid;
	public UIInput inputInfo;

	/// <summary>
	/// Both Awake and show call init, so this flag keeps the listeners from being bound twice; show
	/// can run on an inactive panel before Awake has run.
	/// </summary>
	private bool isInit;
	/// <summary>
	/// 当前等级
	/// </summary>
	private int currentLevel = 0;
	/// <summary>
	/// 钻石价格
	/// </summary>
	private int price;

	public List<RewardItemVo> rewardList = new List<RewardItemVo>();
	private List<CommonItem> commonItems = new List<CommonItem>();

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		Utils.addUIItemComponent(this, new string[]{"baseCostItem"});
		Utils.setUiItemWithSameName(this, new string[]{"rewardGrid"}, "rewardItems");
		Utils.setUiItemWithSameName(this, new string[]{"btnMin", "inputInfo", "btnAdd"}, "inputInfo");
		Utils.setUiItemWithSameName(this, new string[]{"rewardItems", "labTip", "btnBuy", "btnClose"});
		rewardGrid.init(rewardList, typeof(RewardItem));
		EventDelegate.Add(inputInfo.onChange, onInputInfoChange);
		UIEventListener.Get(btnMin).onClick = onClickMin;
		UIEventListener.Get(btnAdd).onClick = onClickAdd;
		UIEventListener.Get(btnBuy).onClick = onClickBuy;
		UIEventListener.Get(btnClose).onClick = onClickClose;
	}

	private void onInputInfoChange()
	{
		string str = inputInfo.value;
		if (String.IsNullOrEmpty(str))
		{
			return;
		}
		int i = int.Parse(str);
		onLevelChange(i);
	}

	private void onClickMin(GameObject go)
	{
		onLevelChange(currentLevel - 1);
	}

	private void onClickAdd(GameObject go)
	{
		onLevelChange(currentLevel + 1);
	}

	private void onClickBuy(GameObject go)
	{
		// currentLevel is a number of levels to add, not an absolute level; the target level is
		// response.lv plus this count.
		new PassportBuyLevelRqst(currentLevel).send();
	}

	private void onClickClose(GameObject go)
	{
		hide();
	}

	private void onLevelChange(int level)
	{
		PassportInfoResponse response = Proxy.passportProxy.passportInfoResponse;
		if (response != null)
		{
			// Clamps the count to 1..(max level minus owned level): with max 50 and lv 48, a
			// request for 5 becomes 2, and at max level the upper bound is 0 so the result is 1.
			// Without passport info the count stays as it was, but the panel is still redrawn.
			currentLevel = Math.Max(1, Math.Min(Proxy.passportProxy.getMaxLevel() - response.lv, level));
		}
		redraw();
	}

	void Awake()
	{
		init();
	}

	public void show()
	{
		init();
		gameObject.SetActive(true);
		currentLevel = 1;
		redraw();
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}

	public void redraw()
	{
		// This step must run first, because it fills commonItems and price, which the grid and
		// cost steps read.
		redrawPassportLv();
		redrawRewardGrid();
		redrawTip();
		redrawInputInfo();
		redrawCost();
	}

	private void redrawPassportLv()
	{
		List<PassportLvBaseVo> passportLvBaseVoList = new List<PassportLvBaseVo>();
		PassportInfoResponse response = Proxy.passportProxy.passportInfoResponse;
		if (response != null)
		{
			foreach (PassportLvBaseVo it in BaseData.PassportLvBaseMap.Values)
			{
				if (it.ChangeSeason != 0)
				{
					continue;
				}
				if (it.Grade > response.grade)
				{
					continue;
				}
				if (it.Lv <= response.lv)
				{
					continue;
				}
				// Keeps the rows for levels above the owned level up to the target, for each grade
				// up to the owned grade; with lv 10, a count of 2 and grade 1, that is levels 11
				// and 12 of grades 0 and 1.
				if (it.Lv > response.lv + currentLevel)
				{
					continue;
				}
				passportLvBaseVoList.Add(it);
			}
		}

		commonItems.Clear();
		price = 0;
		foreach (PassportLvBaseVo it in passportLvBaseVoList)
		{
			//钻石
			if (it.Grade == 0)
			{
				// Only grade 0 rows add to the price, so each level is charged once. Rows without
				// an item still add here, because the ItemType check comes after this step.
				price = price + it.Price;
			}
			//道具
			if (it.ItemType == 0)
			{
				continue;
			}
			// Rows with the same item type and id are merged by adding their ItemNum.
			CommonItem commonItem = commonItems.Find(a => a.ItemType == (ITEM_TYPE)it.ItemType && a.ItemId == it.ItemId);

			
			if (commonItem == null)
			{
				commonItem = new CommonItem();
				commonItem.ItemType = (ITEM_TYPE)it.ItemType;
				commonItem.ItemId = it.ItemId;
				commonItem.ItemNum = it.ItemNum;
				commonItems.Add(commonItem);
			}
			else
			{
				commonItem.ItemNum += it.ItemNum;
			}

		}
	}

	private void redrawRewardGrid()
	{
		rewardList.Clear();
		foreach (CommonItem it in commonItems)
		{
			rewardList.Add(new RewardItemVo(it));
		}
		rewardGrid.flushData();
	}

	private void redrawTip()
	{
		PassportInfoResponse response = Proxy.passportProxy.passportInfoResponse;
		if (response != null)
		{
			labTip.text = String.Format("升至{0}级，可解锁如下通行证等级奖励：", response.lv + currentLevel);
		}
	}

	private void redrawInputInfo()
	{
		inputInfo.value = currentLevel.ToString();
	}

	private void redrawCost()
	{
		baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.DIAM, price));
	}
}
