/*
 * Takes a raw shop row (BaseShopItemVo) and derives from it the display state that ShopItem reads:
 * the purchase-limit text, the sold-out and owned flags, the item shown and up to two prices. All
 * of this work happens in the ShopItemVo constructor, and callFunc is left for the caller to
 * assign.
 */
using UnityEngine;
using protocol;

public class BaseShopItemVo
{
	public int Id;               
	public string Name;            
	public string Desc;            
	public int ShowOrder;        
	public int ItemType;          
	public int ItemId;           
	public int ItemNum;        
	public CommonItem Price1;        
	public CommonItem Price2;        
	public int PriceType;     
	public int LimitedBuyType; 
	public int LimitedBuyTimes;     
	public int HadBuyTimes;         
	public int Ext;

	public BaseShopItemVo ()
	{
	}
}


public class ShopItemVo
{
	public string labLimit;
	public bool showLimit;
	public bool hadOwn;
	public bool willOpen;
	public bool sellout;
	public bool btnBuy;
	public bool overBalance;
	public bool limitTime;
	public RewardItemVo rewardItemVo;
	public BaseHeroShowItemVo baseHeroShowItemVo;
	public BaseCostItemVo buyCostItemVo1;
	public BaseCostItemVo buyCostItemVo2;
	public BaseShopItemVo baseShopItemVo;
	public GameUtil.CallFunc callFunc;
	public ShopItemVo (BaseShopItemVo tmpBaseShopBaseVo)
	{
		this.baseShopItemVo = tmpBaseShopBaseVo;
		// An entry is sold out when a limit applies and the bought count has reached it. For
		// example, LimitedBuyType 3 with 5 of 5 bought gives true, while LimitedBuyType 0 never
		// sells out.
		this.sellout = !(tmpBaseShopBaseVo.LimitedBuyType == 0 || tmpBaseShopBaseVo.HadBuyTimes < tmpBaseShopBaseVo.LimitedBuyTimes);
		showLimit = !(tmpBaseShopBaseVo.LimitedBuyType == 0);
		if (showLimit) {
			string labStr = string.Empty;
			// Types outside 1 to 4 keep an empty prefix but still show the counts.
			switch (tmpBaseShopBaseVo.LimitedBuyType) {
			case 1:
				labStr = "赛季限购";
				break;
			case 2:
				labStr = "每周限购";
				break;
			case 3:
				labStr = "每日限购";
				break;
			case 4:
				labStr = "限购";
				break;
			}
			// Example: LimitedBuyType 2 with 1 of 3 bought gives "每周限购" followed by "(1/3)"
			// wrapped in an NGUI color tag.
			this.labLimit = string.Format ("{0}[00ff2a]({1}/{2})[-]", labStr, tmpBaseShopBaseVo.HadBuyTimes, tmpBaseShopBaseVo.LimitedBuyTimes);
		}

		if (Model.userVo.isHeroOrSkinType ((ITEM_TYPE)tmpBaseShopBaseVo.ItemType)) {
			///显示形象
			int appreanceId = tmpBaseShopBaseVo.ItemId;
			// For hero types the item id is mapped to that hero's base skin id, so the display and
			// the owned check both use a skin id.
			if (Model.userVo.isHeroType ((ITEM_TYPE)tmpBaseShopBaseVo.ItemType)) {
				appreanceId = Model.userVo.getBaseSkinId (tmpBaseShopBaseVo.ItemId);
			}
			this.baseHeroShowItemVo = new BaseHeroShowItemVo (appreanceId);
			///显示已购买
			if (Model.userVo.isSkinBuy (appreanceId)) {
				this.hadOwn = true;
			}
		} else {
			//显示道具
			this.rewardItemVo = new RewardItemVo ((ITEM_TYPE)tmpBaseShopBaseVo.ItemType, tmpBaseShopBaseVo.ItemId, tmpBaseShopBaseVo.ItemNum);
		}

		///显示购买
		this.btnBuy = true;
		// A null price leaves its cost vo null, which ShopItem treats as no price.
		if (tmpBaseShopBaseVo.Price1 != null) {
			this.buyCostItemVo1 = new BaseCostItemVo (tmpBaseShopBaseVo.Price1.ItemType, tmpBaseShopBaseVo.Price1.ItemId, tmpBaseShopBaseVo.Price1.ItemNum, Utils.hexToColor ("027005FF"));
		} 
		if (tmpBaseShopBaseVo.Price2 != null) { 
			this.buyCostItemVo2 = new BaseCostItemVo (tmpBaseShopBaseVo.Price2.ItemType, tmpBaseShopBaseVo.Price2.ItemId, tmpBaseShopBaseVo.Price2.ItemNum, Utils.hexToColor ("027005FF")); 
		}

		// Ext sets at most one extra flag; other values set none.
		switch (tmpBaseShopBaseVo.Ext) {
		case 1:
			willOpen = true;
			break;
		case 2:
			overBalance = true;
			break;
		case 3:
			limitTime = true;
			break;
		}

	}




}
