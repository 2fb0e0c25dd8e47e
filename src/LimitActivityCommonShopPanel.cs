/*
 * Shows an exchange shop for a limited activity. updateShopGrid rebuilds shopList from the task
 * ids held by the shop proxy, turning each task's configuration into a shop entry. The first gift
 * item is the goods, MonType/MonId/MonNum is the price, Limit is the purchase cap and takeNum is
 * the bought count. Each entry's callback checks the price is affordable and sends an
 * EventTaskTakeRqst. The list is then sorted by Order and the grid refreshed. The coin label shows
 * the holding of the currency of the last task processed.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class LimitActivityCommonShopPanel : UIBaseView
{
	/// <summary>
	/// Handed to shopGrid in init and refilled in place, so the grid keeps seeing the same list
	/// object.
	/// </summary>
	public List<ShopItemVo> shopList = new List<ShopItemVo>();
	
	private bool isInit;
	private UIScrollView shopItems;
	private DataGroup shopGrid;
	private UILabel Txt_shopCoinNum;
	
	public LimitActivityCommonShopPanel()
	{
	}
	
	private void init ()
	{
		if (isInit)
		{
			return;
		}
		
		isInit = true;
		
		shopItems = Utils.FindChildByType<UIScrollView>(transform, "shopItems");
		shopGrid = Utils.FindChildByType<DataGroup>(shopItems.transform, "shopGrid");
		shopGrid.init(shopList, typeof(ShopItem));
		
		UIButton Btn_shopClose = Utils.FindChildByType<UIButton>(transform, "Btn_shopClose");
		UIEventListener.Get(Btn_shopClose.gameObject).onClick = (go) => {
			gameObject.SetActive(false);
		};
		
		Txt_shopCoinNum = Utils.FindChildByType<UILabel>(transform, "Txt_shopCoinNum");
	}
	
	public override void show ()
	{
		init();
		
		gameObject.SetActive(true);
		
		updateShopGrid();
	}
	
	public void updateShopGrid(bool bResetPos = true)
	{
		// Overwritten on every iteration, so the coin label reflects the price currency of the
		// last task id. With no task ids it stays a freshly constructed CommonItem.
		CommonItem costWorth = new CommonItem();
		
		shopList.Clear();
		for (int i = 0; i < Proxy.limitActivityCommonShopPanelProxy.ShopExchangeTaskIdArr.Count; i++)
		{
			int taskID = Proxy.limitActivityCommonShopPanelProxy.ShopExchangeTaskIdArr[i];
			
			BaseShopItemVo baseShopItemVo = new BaseShopItemVo();
			baseShopItemVo.Id = taskID;
			baseShopItemVo.Name = BaseData.EventTaskBaseMap[taskID].dsc;
			baseShopItemVo.Desc = BaseData.EventTaskBaseMap[taskID].dsc;
			baseShopItemVo.ShowOrder = BaseData.EventTaskBaseMap[taskID].Order;
			
			List<CommonItem> giftCommonItemArr = LimitActivityUtils.getGiftItemByGiftId(Utils.ConvertStrToInt(BaseData.EventTaskBaseMap[taskID].GiftId));
			// Only the first item of the task's gift is shown and offered.
			baseShopItemVo.ItemType = (int)giftCommonItemArr[0].ItemType;
			baseShopItemVo.ItemId = giftCommonItemArr[0].ItemId;
			baseShopItemVo.ItemNum = giftCommonItemArr[0].ItemNum;
			
			baseShopItemVo.Price1 = new CommonItem();
			baseShopItemVo.Price1.ItemType = (ITEM_TYPE)BaseData.EventTaskBaseMap[taskID].MonType;
			baseShopItemVo.Price1.ItemId = BaseData.EventTaskBaseMap[taskID].MonId;
			baseShopItemVo.Price1.ItemNum = BaseData.EventTaskBaseMap[taskID].MonNum;
			
			// Limit -1 gives buy type 0; any other value gives type 4, with Limit itself as the
			// cap.
			baseShopItemVo.LimitedBuyType = BaseData.EventTaskBaseMap[taskID].Limit == -1 ? 0 : 4;
			baseShopItemVo.LimitedBuyTimes = BaseData.EventTaskBaseMap[taskID].Limit;
			baseShopItemVo.HadBuyTimes = Proxy.huaZhaQingYuanActivityProxy.list[taskID].takeNum;
			
			// 价格代币使用
			costWorth.ItemType = (ITEM_TYPE)BaseData.EventTaskBaseMap[taskID].MonType;
			costWorth.ItemId = BaseData.EventTaskBaseMap[taskID].MonId;
			
			//  英雄、皮肤类型
			if (giftCommonItemArr[0].ItemType == ITEM_TYPE.HERO || giftCommonItemArr[0].ItemType == ITEM_TYPE.SKIN)
			{
				// Hero and skin rewards get Ext 2, and hero id 79 gets Ext 3 instead.
				baseShopItemVo.Ext = 2;
				if (giftCommonItemArr[0].ItemType == ITEM_TYPE.HERO && giftCommonItemArr[0].ItemId == 79)
				{
					baseShopItemVo.Ext = 3;
				}
			}
			
			ShopItemVo vo = new ShopItemVo(baseShopItemVo);
			// baseShopItemVo is declared inside the loop, so each entry's lambda captures its own
			// price and task id.
			vo.callFunc = () => {
				if (!Proxy.userProxy.costItemEnough(baseShopItemVo.Price1.ItemType, baseShopItemVo.Price1.ItemId, baseShopItemVo.Price1.ItemNum))
				{
					return;
				}
				// Uses the proxy's CurActivty at click time, so it must already be set.
				new EventTaskTakeRqst(Proxy.limitActivityCommonShopPanelProxy.CurActivty, baseShopItemVo.Id).send();
			};
			
			shopList.Add(vo);
		}
		
		Comparison<ShopItemVo> func = (a, b) => {
			
			return a.baseShopItemVo.ShowOrder.CompareTo(b.baseShopItemVo.ShowOrder);
			
		};
		
		// List.Sort is not stable, so entries with equal Order may appear in any order.
		shopList.Sort(func);

		shopGrid.flushData();
		
		// Pass false to refresh the data without scrolling back to the top.
		if (bResetPos)
		{
			shopItems.ResetPosition();
		}
		
		Txt_shopCoinNum.text = Model.userVo.getItemValue(costWorth).ToString();
	}
}
