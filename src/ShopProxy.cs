/*
 * Holds the client's shop state and keeps it in step with server replies. The constructor
 * subscribes one handler per shop message, plus the feature-time event. Each handler copies its
 * response into the public fields, applies any commonUpdate to the user model with a reward popup,
 * and redraws the matching ShopView panel only while that panel is active. Views read the cached
 * data back through getCommonSuiShopList, getDisCount and the buy-count getters. selectedTab is
 * shared with ShopView: showNormal and show(tab) set it before opening the view, and onFeatureTime
 * moves it when a timed store opens or closes.
 */
using System;
using System.Collections.Generic;
using protocol;

public class ShopProxy : UIProxy<ShopView>
{
	/// <summary>
	/// ShopView.redrawTabPanel and ShopTabItemVo both read this, so any change must be followed by
	/// view.redraw, as selectTab and onFeatureTime do.
	/// </summary>
	public ShopTabEnum selectedTab;
	/// <summary>
	/// Hero type filter used by getCommonSuiShopList; 0 keeps every entry.
	/// </summary>
	public int selectedHeroType;
	/// <summary>
	/// Stays null until the first ClientJsonGetSuiShop reply; updateSuiShopList sorts it by Pid in
	/// place.
	/// </summary>
	public List<protocol.CommonSuiShop> commonSuiShopList;
	/// <summary>
	/// Discount from the last mystery reply; while it is 0, getDisCount ignores mystery prices
	/// entirely.
	/// </summary>
	public int mysteryDiscount;
	/// <summary>
	/// Maps piece id to skin id and is rebuilt on each piece shop reply; hero entries map to the
	/// hero's base skin.
	/// </summary>
	private Dictionary<int, int> pieceId2SkinId;
	public bool BJumpToHeroInfoView;
	public List<CommonMysteryStore> commonMysteryStoreList = new List<CommonMysteryStore>();
	/// <summary>
	/// Starts as an empty response so getDisCount can read it before any reply arrives.
	/// </summary>
	public ClientJsonGetLimitDisResponse clientJsonGetLimitDisResponse = new ClientJsonGetLimitDisResponse();
	/// <summary>
	/// Per-item buy counts for the friend shop, replaced by each FriendShopInfo reply and bumped
	/// locally after each purchase.
	/// </summary>
	public List<CommonShop> commonFriendShops = new List<CommonShop>();
	/// <summary>
	/// Per-item buy counts for the prop store, kept the same way as commonFriendShops.
	/// </summary>
	public List<CommonShop> commonStoreShops = new List<CommonShop>();

	public ShopProxy()
	{
		MsgManager.Instance.addEventListener(MSG.SuiShopBuy, onSuiShopBuy);
		MsgManager.Instance.addEventListener(MSG.ClientJsonGetSuiShop, onClientJsonGetSuiShop);
		MsgManager.Instance.addEventListener(MSG.ClientJsonGetLimitDis, onClientJsonGetLimitDis);
		MsgManager.Instance.addEventListener(MSG.LimitDisBuy, onLimitDisBuy);
		MsgManager.Instance.addEventListener(MSG.MysteryStoreInfo, onMysteryStoreInfo);
		MsgManager.Instance.addEventListener(MSG.MysteryStoreDis, onMysteryStoreDis);
		MsgManager.Instance.addEventListener(MSG.FriendShopInfo, onFriendShopInfo);
		MsgManager.Instance.addEventListener(MSG.FriendShopBuy, onFriendShopBuy);
		MsgManager.Instance.addEventListener(MSG.StoreBuyInfo, onStoreBuyInfo);
		MsgManager.Instance.addEventListener(MSG.StoreBuy, onStoreBuy);
		MsgManager.Instance.addEventListener(MSG.MysteryStoreLog, onMysteryStoreLog);
		Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
	}

	/// <summary>
	/// A piece purchase changes only the user model, so the cached piece list is kept and only the
	/// hero panel is redrawn.
	/// </summary>
	private void onSuiShopBuy(GameEventArgs e)
	{
		SuiShopBuyResponse suiShopBuyResponse = (e.data as protocol.Message).response.suiShopBuyResponse;
		Model.userVo.update(suiShopBuyResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(suiShopBuyResponse.commonUpdate);
		Proxy.rewardTipProxy.show();
		if (selectedTab == ShopTabEnum.piece && view != null && view.gameObject.activeInHierarchy && view.shopHeroPanel != null && view.shopHeroPanel.gameObject.activeInHierarchy)
		{
			view.shopHeroPanel.redraw();
		}
	}

	private void onClientJsonGetSuiShop(GameEventArgs e)
	{
		ClientJsonGetSuiShopResponse clientJsonGetSuiShopResponse = (e.data as protocol.Message).response.clientJsonGetSuiShopResponse;
		// The list is stored before updateSuiShopList runs, because that method sorts and indexes
		// this field.
		commonSuiShopList = clientJsonGetSuiShopResponse.list;
		updateSuiShopList();
		if (selectedTab == ShopTabEnum.piece && view != null && view.gameObject.activeInHierarchy && view.shopHeroPanel != null && view.shopHeroPanel.gameObject.activeInHierarchy)
		{
			view.shopHeroPanel.redraw();
		}
	}

	private void onClientJsonGetLimitDis(GameEventArgs e)
	{
		ClientJsonGetLimitDisResponse clientJsonGetLimitDisResponse = (e.data as protocol.Message).response.clientJsonGetLimitDisResponse;
		this.clientJsonGetLimitDisResponse = clientJsonGetLimitDisResponse;
		// Orders entries by pId. Equal ids compare as 0, and List.Sort is unstable, so their
		// relative order may change.
		this.clientJsonGetLimitDisResponse.list.Sort((CommonLimitDis a, CommonLimitDis b) =>
		{
			if (a.pId != b.pId)
			{
				return a.pId.CompareTo(b.pId);
			}
			return 0;
		});
		if (view != null && view.gameObject.activeInHierarchy && view.shopDiscountPanel != null && view.shopDiscountPanel.gameObject.activeInHierarchy)
		{
			view.shopDiscountPanel.redraw();
		}
	}

	/// <summary>
	/// Only the user model and the reward popup change here; no panel is redrawn.
	/// </summary>
	private void onLimitDisBuy(GameEventArgs e)
	{
		LimitDisBuyResponse limitDisBuyResponse = (e.data as protocol.Message).response.limitDisBuyResponse;
		Model.userVo.update(limitDisBuyResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(limitDisBuyResponse.commonUpdate);
		Proxy.rewardTipProxy.show();
	}

	private void onMysteryStoreInfo(GameEventArgs e)
	{
		MysteryStoreInfoResponse mysteryStoreInfoResponse = (e.data as protocol.Message).response.mysteryStoreInfoResponse;
		mysteryDiscount = mysteryStoreInfoResponse.dis;
		commonMysteryStoreList = mysteryStoreInfoResponse.commonMysteryStoreList;
		// An info reply replaces both discount and list and redraws the whole mystery panel.
		if (view != null && view.gameObject.activeInHierarchy && view.shopMysteryPanel != null && view.shopMysteryPanel.gameObject.activeInHierarchy)
		{
			view.shopMysteryPanel.redraw();
		}
	}

	/// <summary>
	/// The caches are updated first, so the roll started below sees the new list and discount
	/// instead of a redraw.
	/// </summary>
	private void onMysteryStoreDis(GameEventArgs e)
	{
		MysteryStoreDisResponse mysteryStoreDisResponse = (e.data as protocol.Message).response.mysteryStoreDisResponse;
		mysteryDiscount = mysteryStoreDisResponse.dis;
		commonMysteryStoreList = mysteryStoreDisResponse.commonMysteryStoreList;
		if (view != null && view.gameObject.activeInHierarchy && view.shopMysteryPanel != null && view.shopMysteryPanel.shopMysteryDrawPanel.gameObject.activeInHierarchy)
		{
			view.shopMysteryPanel.shopMysteryDrawPanel.startRoll();
		}
	}

	private void onFriendShopInfo(GameEventArgs e)
	{
		FriendShopInfoResponse friendShopInfoResponse = (e.data as protocol.Message).response.friendShopInfoResponse;
		commonFriendShops = friendShopInfoResponse.list;
		if (view != null && view.gameObject.activeInHierarchy && view.shopFriendPanel != null && view.shopFriendPanel.gameObject.activeInHierarchy)
		{
			view.shopFriendPanel.redraw();
		}
	}

	private void onFriendShopBuy(GameEventArgs e)
	{
		FriendShopBuyResponse friendShopBuyResponse = (e.data as protocol.Message).response.friendShopBuyResponse;
		// The reply is matched to the bought item through the request NetManager kept for
		// FriendShopBuy.
		FriendShopBuyRequest friendShopBuyRequest = NetManager.Instance.getRqstMessage(MSG.FriendShopBuy).request.friendShopBuyRequest;
		CommonShop item = commonFriendShops.Find((CommonShop a) => a.id == friendShopBuyRequest.id);
		// An item not yet listed is added with buyNum 1, otherwise its count rises by one. For
		// example, buyNum 2 becomes 3, which getFriendBuyNum reports without a refetch.
		if (item == null)
		{
			item = new CommonShop();
			item.buyNum = 1;
			item.id = friendShopBuyRequest.id;
			commonFriendShops.Add(item);
		}
		else
		{
			item.buyNum++;
		}
		Model.userVo.update(friendShopBuyResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(friendShopBuyResponse.commonUpdate);
		Proxy.rewardTipProxy.show();
		if (view != null && view.gameObject.activeInHierarchy && view.shopFriendPanel != null && view.shopFriendPanel.gameObject.activeInHierarchy)
		{
			view.shopFriendPanel.redraw();
		}
	}

	private void onStoreBuyInfo(GameEventArgs e)
	{
		StoreBuyInfoResponse storeBuyInfoResponse = (e.data as protocol.Message).response.storeBuyInfoResponse;
		commonStoreShops = storeBuyInfoResponse.list;
		if (view != null && view.gameObject.activeInHierarchy && view.shopStorePanel != null && view.shopStorePanel.gameObject.activeInHierarchy)
		{
			view.shopStorePanel.redrawPropGrid();
		}
	}

	private void onStoreBuy(GameEventArgs e)
	{
		StoreBuyResponse storeBuyResponse = (e.data as protocol.Message).response.storeBuyResponse;
		// Same bookkeeping as onFriendShopBuy, against commonStoreShops; redrawPropGrid then
		// rebuilds every item so the new count and sold-out state show.
		StoreBuyRequest storeBuyRequest = NetManager.Instance.getRqstMessage(MSG.StoreBuy).request.storeBuyRequest;
		CommonShop item = commonStoreShops.Find((CommonShop a) => a.id == storeBuyRequest.id);
		if (item == null)
		{
			item = new CommonShop();
			item.buyNum = 1;
			item.id = storeBuyRequest.id;
			commonStoreShops.Add(item);
		}
		else
		{
			item.buyNum++;
		}
		Model.userVo.update(storeBuyResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(storeBuyResponse.commonUpdate);
		Proxy.rewardTipProxy.show();
		if (view != null && view.gameObject.activeInHierarchy && view.shopStorePanel != null && view.shopStorePanel.gameObject.activeInHierarchy)
		{
			view.shopStorePanel.redrawPropGrid();
		}
	}

	private void onMysteryStoreLog(GameEventArgs e)
	{
		MysteryStoreLogResponse mysteryStoreLogResponse = (e.data as protocol.Message).response.mysteryStoreLogResponse;
		// Logs are not cached: they are shown only while the horn panel is active, and are
		// otherwise dropped.
		if (view != null && view.gameObject.activeInHierarchy && view.shopMysteryPanel != null && (bool)view.shopMysteryPanel.shopMysteryHornPanel && view.shopMysteryPanel.shopMysteryHornPanel.gameObject.activeInHierarchy)
		{
			view.shopMysteryPanel.shopMysteryHornPanel.showLogs(mysteryStoreLogResponse.list);
		}
	}

	private void onFeatureTime(GameEventArgs e)
	{
		// e.data carries the key of the feature whose time boundary was reached.
		FEATURE_TIME_KEY fEATURE_TIME_KEY = (FEATURE_TIME_KEY)e.data;
		if (fEATURE_TIME_KEY == FEATURE_TIME_KEY.LIMIT_DIS)
		{
			if (view != null && view.gameObject.activeInHierarchy)
			{
				// On the discount tab, a closed sale falls back to the hero tab and an open one
				// refetches its list. On any other tab, an opened sale jumps to the discount tab.
				switch (selectedTab)
				{
				case ShopTabEnum.discount:
					if (!isInDiscount())
					{
						selectedTab = ShopTabEnum.hero;
						view.redraw();
					}
					else
					{
						new BaseRqst(MSG.ClientJsonGetLimitDis).send();
					}
					break;
				default:
					if (isInDiscount())
					{
						selectedTab = ShopTabEnum.discount;
						view.redraw();
					}
					break;
				}
			}
			// The index scene's limit-discount display is refreshed even when the shop view is
			// closed.
			if (View.indexSceneView.gameObject.activeInHierarchy)
			{
				View.indexSceneView.redrawLimitDis();
			}
		}
		else if (fEATURE_TIME_KEY == FEATURE_TIME_KEY.MYSTERY_STORE && view != null && view.gameObject.activeInHierarchy)
		{
			switch (selectedTab)
			{
			case ShopTabEnum.mystery:
				if (!isInMystery())
				{
					selectedTab = ShopTabEnum.hero;
					view.redraw();
				}
				else
				{
					new BaseRqst(MSG.MysteryStoreInfo).send();
				}
				break;
			default:
				if (isInMystery())
				{
					selectedTab = ShopTabEnum.mystery;
					view.redraw();
				}
				break;
			}
		}
	}

	public void showNormal()
	{
		// Priority order: mystery when open, else discount when open, else hero.
		selectedTab = (isInMystery() ? ShopTabEnum.mystery : (isInDiscount() ? ShopTabEnum.discount : ShopTabEnum.hero));
		show();
	}

	public void show(ShopTabEnum selectedTab)
	{
		this.selectedTab = selectedTab;
		show();
	}

	/// <summary>
	/// Type 1 maps the hero's IsBuy code 1 to 7 to a fixed label, and any other code gives an empty
	/// string. Types 4, 7 and 8 use the config's GetWay text; every other type returns empty.
	/// </summary>
	public string getBuyDesc(SkinIdBaseVo skinIdBaseVo)
	{
		string result = string.Empty;
		if (skinIdBaseVo.Type == 1)
		{
			HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
			switch (heroBaseVo.IsBuy)
			{
			case 1:
				result = "内测专有";
				break;
			case 2:
				result = "首充获得";
				break;
			case 3:
				result = "活动获取";
				break;
			case 4:
				result = "碎片获取";
				break;
			case 5:
				result = "军队专属";
				break;
			case 6:
				result = "抽英雄获取";
				break;
			case 7:
				result = "通行证获取";
				break;
			}
		}
		else if (skinIdBaseVo.Type == 4 || skinIdBaseVo.Type == 7 || skinIdBaseVo.Type == 8)
		{
			result = skinIdBaseVo.GetWay;
		}
		return result;
	}

	/// <summary>
	/// Must run after commonSuiShopList is set. Dictionary.Add throws if two entries share the same
	/// Id.
	/// </summary>
	private void updateSuiShopList()
	{
		commonSuiShopList.Sort(delegate(protocol.CommonSuiShop a, protocol.CommonSuiShop b)
		{
			int pid = a.Pid;
			int pid2 = b.Pid;
			if (pid != pid2)
			{
				return pid.CompareTo(pid2);
			}
			return 0;
		});
		pieceId2SkinId = new Dictionary<int, int>();
		foreach (protocol.CommonSuiShop commonSuiShop in commonSuiShopList)
		{
			int value = 0;
			// Types other than SKIN and HERO map to 0.
			switch ((ITEM_TYPE)commonSuiShop.Type)
			{
			case ITEM_TYPE.SKIN:
				value = commonSuiShop.TypeId;
				break;
			case ITEM_TYPE.HERO:
				value = Model.userVo.getBaseSkinId(commonSuiShop.TypeId);
				break;
			}
			pieceId2SkinId.Add(commonSuiShop.Id, value);
		}
	}

	public int getPieceSkinId(int pieceId)
	{
		// Returns 0 for a piece id that is not in the map.
		return pieceId2SkinId.ContainsKey(pieceId) ? pieceId2SkinId[pieceId] : 0;
	}

	/// <summary>
	/// Returns null before the first reply. Otherwise it returns a new list, so filtering never
	/// alters the cache, holding the entries whose hero matches selectedHeroType, with 0 passing
	/// all. Each entry is traced from piece id to skin id to hero through BaseData.
	/// </summary>
	public List<protocol.CommonSuiShop> getCommonSuiShopList()
	{
		if (commonSuiShopList == null)
		{
			return null;
		}
		List<protocol.CommonSuiShop> list = new List<protocol.CommonSuiShop>();
		foreach (protocol.CommonSuiShop commonSuiShop in commonSuiShopList)
		{
			int baseSkinId = getPieceSkinId(commonSuiShop.Id);
			SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[baseSkinId];
			HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
			if (selectedHeroType != 0 && selectedHeroType != heroBaseVo.HeroType)
			{
				continue;
			}
			list.Add(commonSuiShop);
		}
		return list;
	}

	public bool isInMystery()
	{
		return Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.MYSTERY_STORE);
	}

	public bool isInDiscount()
	{
		return Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.LIMIT_DIS);
	}

	/// <summary>
	/// Returns the lowest price across sources: the base price first, then a limited-discount
	/// entry, then a mystery price while mysteryDiscount is non-zero. For example, hero DiamDis 100
	/// with a limit-discount entry of 80 and a mystery price of 90 gives 80. Other item types start
	/// at 0 and stay 0 unless a listed price is negative.
	/// </summary>
	public int getDisCount(ITEM_TYPE itemType, int itemId)
	{
		int num = 0;
		switch (itemType)
		{
		case ITEM_TYPE.HERO:
		{
			HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[itemId];
			num = heroBaseVo.DiamDis;
			CommonFirstRecharge commonFirstRecharge = Proxy.indexSceneProxy.commonFirstRecharge;
			// The first-recharge price applies only to that hero, only before limitDisEndTime, and
			// only when it is cheaper.
			if (commonFirstRecharge != null && commonFirstRecharge.limitHeroId == itemId && commonFirstRecharge.limitDisEndTime > Proxy.timeProxy.getTimestampNow() && commonFirstRecharge.limitHeroPrice < num)
			{
				num = commonFirstRecharge.limitHeroPrice;
			}
			break;
		}
		case ITEM_TYPE.SKIN:
		{
			SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[itemId];
			num = skinIdBaseVo.Num1;
			break;
		}
		}
		if (clientJsonGetLimitDisResponse.list != null)
		{
			CommonLimitDis commonLimitDis = clientJsonGetLimitDisResponse.list.Find((CommonLimitDis a) => a.itemType == itemType && a.itemId == itemId);
			if (commonLimitDis != null && commonLimitDis.diamDis < num)
			{
				num = commonLimitDis.diamDis;
			}
		}
		if (commonMysteryStoreList != null && mysteryDiscount != 0)
		{
			CommonMysteryStore commonMysteryStore = commonMysteryStoreList.Find((CommonMysteryStore a) => a.itemType == itemType && a.itemId == itemId);
			if (commonMysteryStore != null && commonMysteryStore.price < num)
			{
				num = commonMysteryStore.price;
			}
		}
		return num;
	}

	/// <summary>
	/// Returns 0 when the item has no recorded purchase.
	/// </summary>
	public int getFriendBuyNum(int id)
	{
		CommonShop commonShop = commonFriendShops.Find((CommonShop a) => a.id == id);
		return (commonShop != null) ? commonShop.buyNum : 0;
	}

	public int getStoreBuyNum(int id)
	{
		CommonShop commonShop = commonStoreShops.Find((CommonShop a) => a.id == id);
		return (commonShop != null) ? commonShop.buyNum : 0;
	}
}
