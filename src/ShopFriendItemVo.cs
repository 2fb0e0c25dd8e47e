/*
 * Builds one row of the friend shop from its config entry. The purchase count from the proxy gives
 * the buy-limit text and the sold-out flag. The row also holds a display for the goods and the
 * price.
 */
using System;
using UnityEngine;
using protocol;

public class ShopFriendItemVo
{
	public string labLimit;

    public bool btnBuy;
    public bool sellout;

	public RewardItemVo rewardItemVo;
	public BaseHeroShowItemVo baseHeroShowItemVo;

    public BaseCostItemVo buyCostItemVo;

    public int id;

    public ShopFriendItemVo(FriendShopBaseVo friendShopBaseVo)
    {
        id = friendShopBaseVo.Id;
        int buyNum = Proxy.shopProxy.getFriendBuyNum(id);
        // Sold out once purchases reach LimitNum; btnBuy is always the inverse.
        sellout = buyNum >= friendShopBaseVo.LimitNum;
        btnBuy = !sellout;
        // IsLimit 0 reads as daily, 1 as weekly and any other value as permanent. For example,
        // IsLimit 1 with 2 of 5 bought gives "每周限购[00ff2a](2/5)[-]".
        labLimit = string.Format("{0}限购[00ff2a]({1}/{2})[-]", friendShopBaseVo.IsLimit == 0 ? "每日" : (friendShopBaseVo.IsLimit == 1 ? "每周" : "永久"), buyNum, friendShopBaseVo.LimitNum);

		this.rewardItemVo = null;
		this.baseHeroShowItemVo = null;
		// Exactly one of baseHeroShowItemVo and rewardItemVo is set. Heroes and skins get a hero
		// display, using the base skin for heroes; all other types get a reward entry with
		// ItemNum.
		if (Model.userVo.isHeroOrSkinType((ITEM_TYPE)friendShopBaseVo.Type))
		{
			int baseSkinId = friendShopBaseVo.TypeId;
			if (Model.userVo.isHeroType((ITEM_TYPE)friendShopBaseVo.Type))
			{
				baseSkinId = Model.userVo.getBaseSkinId(friendShopBaseVo.TypeId);
			}
		
			this.baseHeroShowItemVo = new BaseHeroShowItemVo (baseSkinId);
		}
		else
		{
			this.rewardItemVo = new RewardItemVo ((ITEM_TYPE)friendShopBaseVo.Type, friendShopBaseVo.TypeId, friendShopBaseVo.ItemNum);
		}

        buyCostItemVo = new BaseCostItemVo(ITEM_TYPE.ITEM, 35, friendShopBaseVo.Price, Utils.hexToColor("138500FF"));
    }
}
