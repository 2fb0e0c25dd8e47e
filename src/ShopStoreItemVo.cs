/*
 * Turns one store config row into display data for ShopStoreItem: the purchase-limit label and
 * sold-out state, a hero preview or a reward icon, and the cost. The buy count is read from
 * ShopProxy at construction, so a fresh instance is needed after each purchase.
 */
using protocol;

public class ShopStoreItemVo
{
	public string labLimit;

	public bool btnBuy;

	public bool sellout;

	public RewardItemVo rewardItemVo;

	public BaseHeroShowItemVo baseHeroShowItemVo;

	public BaseCostItemVo buyCostItemVo;

	public int id;

	public ShopStoreItemVo(StoreBaseVo storeBaseVo)
	{
		id = storeBaseVo.Id;
		labLimit = string.Empty;
		// Only limited rows get a label and can sell out. For example, limit 3 with 3 bought gives
		// (3/3), sellout true and no buy button. LimitedBuyType 1 and 2 each pick a period label,
		// and any other non-zero value picks a third.
		if (storeBaseVo.LimitedBuyType != 0)
		{
			int storeBuyNum = Proxy.shopProxy.getStoreBuyNum(id);
			string arg = (storeBaseVo.LimitedBuyType == 1) ? "赛季" : ((storeBaseVo.LimitedBuyType != 2) ? "每日" : "每周");
			labLimit = string.Format("{0}限购[00ff2a]({1}/{2})[-]", arg, storeBuyNum, storeBaseVo.LimitedBuyTimes);
			sellout = (storeBuyNum >= storeBaseVo.LimitedBuyTimes);
		}
		btnBuy = !sellout;
		rewardItemVo = null;
		baseHeroShowItemVo = null;
		if (Model.userVo.isHeroOrSkinType((ITEM_TYPE)storeBaseVo.ItemType))
		{
			int itemId = storeBaseVo.ItemId;
			// Hero items are previewed through the hero's base skin id.
			if (Model.userVo.isHeroType((ITEM_TYPE)storeBaseVo.ItemType))
			{
				itemId = Model.userVo.getBaseSkinId(storeBaseVo.ItemId);
			}
			baseHeroShowItemVo = new BaseHeroShowItemVo(itemId);
		}
		else
		{
			rewardItemVo = new RewardItemVo((ITEM_TYPE)storeBaseVo.ItemType, storeBaseVo.ItemId, storeBaseVo.ItemNum);
		}
		// The cost takes the first non-zero of Silver1, Gold1 and Diam1; when all are zero, the
		// CommonItem keeps its defaults.
		CommonItem commonItem = new CommonItem();
		if (storeBaseVo.Silver1 != 0)
		{
			commonItem.ItemType = ITEM_TYPE.COIN;
			commonItem.ItemNum = storeBaseVo.Silver1;
		}
		else if (storeBaseVo.Gold1 != 0)
		{
			commonItem.ItemType = ITEM_TYPE.GOLD;
			commonItem.ItemNum = storeBaseVo.Gold1;
		}
		else if (storeBaseVo.Diam1 != 0)
		{
			commonItem.ItemType = ITEM_TYPE.DIAM;
			commonItem.ItemNum = storeBaseVo.Diam1;
		}
		buyCostItemVo = new BaseCostItemVo(commonItem, Utils.hexToColor("138500FF"));
	}
}
