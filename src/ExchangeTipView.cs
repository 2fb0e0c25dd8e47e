/*
 * Dialog for a quantity-based exchange defined by the exchange tip proxy's current config. The
 * player picks a count from 1 to 10000 with plus and minus buttons. Cost and rewards are shown as
 * that count times the per-unit values. show resets the count to 1 and draws everything; each
 * button press refreshes the count label, cost and rewards, but not the description.
 */
using protocol;
using UnityEngine;

public class ExchangeTipView : UIBaseView
{
	public UILabel labDesc;

	public UILabel Txt_num;

	public GameObject btnClose;

	public GameObject btnExchange;

	public GameObject Btn_addOne;

	public GameObject Btn_addTen;

	public GameObject Btn_subOne;

	public GameObject Btn_subTen;

	public BaseCostItem baseCostItem;

	public RewardItem rewardItem;

	public RewardItem giftRewardItem;

	/// <summary>
	/// Number of units to exchange; the button handlers keep it between 1 and 10000.
	/// </summary>
	public int buyNum;

	private void Awake()
	{
		Utils.addUIItemComponent(this, new string[] { "rewardItem", "giftRewardItem" }, string.Empty);
		// The cost item is looked up under btnExchange, and Txt_num under Txt_numBg.
		Utils.addUIItemComponent(this, new string[] { "baseCostItem" }, "btnExchange");
		Utils.setUiItemWithSameName(this, new string[] { "btnExchange", "btnClose", "labDesc", "Btn_addOne", "Btn_addOne", "Btn_addTen", "Btn_subOne", "Btn_subTen" }, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "Txt_num" }, "Txt_numBg");
		UIEventListener uIEventListener = UIEventListener.Get(btnExchange);
		uIEventListener.onClick = onClickExchange;
		UIEventListener uIEventListener2 = UIEventListener.Get(btnClose);
		uIEventListener2.onClick = onClickClose;
		UIEventListener uIEventListener3 = UIEventListener.Get(Btn_addOne);
		uIEventListener3.onClick = delegate
		{
			// Comparing the step with the remaining headroom keeps the count from passing the cap:
			// at 9995, adding ten gives 10000 instead of 10005.
			buyNum = ((1 > 10000 - buyNum) ? 10000 : (buyNum + 1));
			updateBuyNum();
			redrawCost();
			redrawReward();
		};
		UIEventListener uIEventListener4 = UIEventListener.Get(Btn_addTen);
		uIEventListener4.onClick = delegate
		{
			buyNum = ((10 > 10000 - buyNum) ? 10000 : (buyNum + 10));
			updateBuyNum();
			redrawCost();
			redrawReward();
		};
		UIEventListener uIEventListener5 = UIEventListener.Get(Btn_subOne);
		uIEventListener5.onClick = delegate
		{
			// Clamped at 1, so subtracting ten from 4 yields 1.
			buyNum = ((buyNum - 1 < 1) ? 1 : (buyNum - 1));
			updateBuyNum();
			redrawCost();
			redrawReward();
		};
		UIEventListener uIEventListener6 = UIEventListener.Get(Btn_subTen);
		uIEventListener6.onClick = delegate
		{
			buyNum = ((buyNum - 10 < 1) ? 1 : (buyNum - 10));
			updateBuyNum();
			redrawCost();
			redrawReward();
		};
	}

	private void onClickExchange(GameObject go)
	{
		EasyConvertBaseVo easyConvertBaseVo = Proxy.exchangeTipProxy.easyConvertBaseVo;
		// The request is sent only when the player can afford CostNum1 times buyNum; otherwise the
		// click does nothing here.
		if (Proxy.userProxy.costItemEnough(easyConvertBaseVo.CostType, easyConvertBaseVo.CostItemId, easyConvertBaseVo.CostNum1 * buyNum))
		{
			new EasyConvertRqst(easyConvertBaseVo.Id, buyNum).send();
		}
	}

	private void onClickClose(GameObject go)
	{
		hide();
	}

	public override void show()
	{
		base.show();
		buyNum = 1;
		updateBuyNum();
		redraw();
	}

	public void redraw()
	{
		redrawDesc();
		redrawCost();
		redrawReward();
	}

	private void redrawDesc()
	{
		EasyConvertBaseVo easyConvertBaseVo = Proxy.exchangeTipProxy.easyConvertBaseVo;
		labDesc.text = easyConvertBaseVo.Desc;
	}

	private void redrawCost()
	{
		EasyConvertBaseVo easyConvertBaseVo = Proxy.exchangeTipProxy.easyConvertBaseVo;
		baseCostItem.updateData(new BaseCostItemVo(easyConvertBaseVo.CostType, easyConvertBaseVo.CostItemId, easyConvertBaseVo.CostNum1 * buyNum));
	}

	private void redrawReward()
	{
		EasyConvertBaseVo easyConvertBaseVo = Proxy.exchangeTipProxy.easyConvertBaseVo;
		// Each gift entry is scaled by buyNum, so ItemNum 5 at buyNum 3 shows 15. The entry
		// matching the config's ItemType and ItemId goes to giftRewardItem; every other entry
		// overwrites rewardItem, so the last such entry is the one shown.
		foreach (GiftBaseVo item in BaseData.GiftBaseMap[easyConvertBaseVo.GiftId])
		{
			if (item.ItemType == easyConvertBaseVo.ItemType && item.ItemId == easyConvertBaseVo.ItemId)
			{
				giftRewardItem.updateData(new RewardItemVo(item.ItemType, item.ItemId, item.ItemNum * buyNum));
			}
			else
			{
				rewardItem.updateData(new RewardItemVo(item.ItemType, item.ItemId, item.ItemNum * buyNum));
			}
		}
	}

	private void updateBuyNum()
	{
		Txt_num.text = buyNum.ToString();
	}
}
