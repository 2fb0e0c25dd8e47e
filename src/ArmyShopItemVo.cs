/*
 * View data for one shop or gift cell. The (id, isBuy) constructor reads an army shop config
 * entry, taking the price from JunLing and the item fields from Type, TypeId and Num. The (id,
 * itemId, itemNum) constructor treats id as an item type and marks the cell isOther, with no price
 * and never bought.
 */
using protocol;
using System;

public class ArmyShopItemVo
{
	public bool isHeroType;
	public bool isBuy;
	
	public ArmyMedalItemVo armyMedalItemVo;
	public ArmyHeroItemVo armyHeroItemVo;
	
	public int skinId;
	public string num;
	
	public int id;
	public bool isOther;
	public bool showOneDayFree;
	
	public ITEM_TYPE itemType;
	public int itemId;
	public int itemNum;
	public ArmyShopItemVo(){}
	
	public ArmyShopItemVo(int id,bool isBuy)
	{
		this.isHeroType = Proxy.armyNewProxy.isHeroType (id);
		if (Proxy.armyNewProxy.isHeroType(id))
		{
			this.skinId = Proxy.armyNewProxy.getSkinId(id);
			this.armyHeroItemVo = new ArmyHeroItemVo(skinId);
		}
		else 
		{
			this.armyMedalItemVo = new ArmyMedalItemVo(id);
		}		
		
		this.isBuy = isBuy;
		
		// The price is kept as text for the buy button label.
		this.num = BaseData.ArmyShopBaseMap [id].JunLing.ToString();
		
		this.id = id;
		this.isOther = false;
		this.itemType = (ITEM_TYPE)BaseData.ArmyShopBaseMap[id].Type;
		this.itemId = BaseData.ArmyShopBaseMap[id].TypeId;
		this.itemNum = BaseData.ArmyShopBaseMap[id].Num;
	}
	
	public ArmyShopItemVo(int id , int itemId , int itemNum)
	{
		this.isHeroType = Proxy.armyNewProxy.isHeroTypeByType (id);
		if (Proxy.armyNewProxy.isHeroTypeByType (id))
		{
			this.skinId = Proxy.armyNewProxy.getSkinIdByGiftVO(id , itemId);
			this.armyHeroItemVo = new ArmyHeroItemVo(skinId);
			// Only set in the hero branch: an id equal to HERO_TEST gives true, and non-hero items
			// keep the default false.
			if (id ==(int) ITEM_TYPE.HERO_TEST_DAY
			    || id == (int)ITEM_TYPE.SKIN_TEST_DAY
			    || id == (int)ITEM_TYPE.HERO_TEST)
			{
				showOneDayFree = true;
			}
			else {
				showOneDayFree = false;
			}
		}
		else 
		{
			this.armyMedalItemVo = new ArmyMedalItemVo(id , itemId , itemNum);
		}
		
		this.isBuy = false;
		
		this.num = string.Empty;
		
		this.id = id;
		this.isOther = true;
		itemType = (ITEM_TYPE)id;
		this.itemId = itemId;
		this.itemNum = itemNum;
	}
}
