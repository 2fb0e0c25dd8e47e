/*
 * Displays one shop entry from a ShopItemVo and gates its buy button on the player's balance.
 * updateData looks up the children once through init and shows either a hero appearance or a
 * reward. It then shows at most one of the owned, coming-soon, sold-out or buy states, in that
 * priority. The buy handler reads the ShopItemVo stored by updateData and invokes its callFunc
 * only when the cost check passes.
 */
using UnityEngine;

public class ShopItem : BaseItemRender
{
	private bool isInit;
	public GameObject sellout;
	public UILabel labLimit;
	public GameObject btnBuy;
	public RewardItem rewardItem;
	public BaseHeroShowItem baseHeroShowItem;
	private ShopItemVo shopItemVo;
	public BaseCostItem buyCostItem1;
	public BaseCostItem buyCostItem2;
	public UILabel Txt_add;
	public GameObject Txt_hadOwn;
	public GameObject Txt_willOpen;
	public GameObject Txt_overBalance;
	public GameObject Txt_limitTime;
	public UITable buyTable;
	public ShopItem ()
	{
	}

	void init ()
	{
		if (isInit) {
			return;
		}
		this.isInit = true;
		// The FindChild results are dereferenced at once, so those children must exist; the three
		// GameObjects fetched with FindChildByType are null-checked before use in updateData.
		this.sellout = Utils.FindChild (this.transform, "sellout").gameObject;
		this.labLimit = Utils.FindChildByType<UILabel> (this.transform, "labLimit");
		this.btnBuy = Utils.FindChild (this.transform, "btnBuy").gameObject;
		this.rewardItem = Utils.FindChild (this.transform, "rewardItem").gameObject.AddComponent<RewardItem> ();
		this.baseHeroShowItem =  Utils.FindChild (this.transform, "baseHeroShowItem").gameObject.AddComponent<BaseHeroShowItem> ();
		this.buyCostItem1 = Utils.FindChild (this.transform, "buyCostItem1").gameObject.AddComponent<BaseCostItem> ();
		this.buyCostItem2 = Utils.FindChild (this.transform, "buyCostItem2").gameObject.AddComponent<BaseCostItem> ();
		this.Txt_add = Utils.FindChildByType<UILabel> (this.transform, "Txt_add");
		this.Txt_hadOwn = Utils.FindChild (this.transform, "Txt_hadOwn").gameObject;
		this.Txt_willOpen = Utils.FindChildByType<GameObject> (this.transform, "Txt_willOpen");
		this.Txt_overBalance = Utils.FindChildByType<GameObject> (this.transform, "Txt_overBalance");
		this.Txt_limitTime = Utils.FindChildByType<GameObject> (this.transform, "Txt_limitTime");
		this.buyTable = Utils.FindChildByType<UITable> (this.transform, "buyTable");
		// The click handler relies on shopItemVo, which is only set by updateData.
		UIEventListener.Get (this.btnBuy).onClick = onClickBuy;
	}

	private void onClickBuy (GameObject go)
	{
		BaseCostItemVo vo1 = shopItemVo.buyCostItemVo1;
		BaseCostItemVo vo2 = shopItemVo.buyCostItemVo2;
		// Nothing happens when neither price exists.
		if (vo1 == null && vo2 == null)
			return;
		// state becomes 2 only when both prices exist; with one price, that price must be
		// affordable on its own.
		int state = 0;
		if (vo1 != null && vo2 != null) {
			state = 2;
		}
		// With two prices, PriceType 1 needs both costs covered, each checked with true as the
		// last argument, and any other PriceType needs only one, checked with false. Example: the
		// player can pay the first price but not the second, so PriceType 1 returns while
		// PriceType 2 goes on to callFunc.
		if (state == 2) {
			///判断是or还是+
			if (shopItemVo.baseShopItemVo.PriceType == 1) {
				///如果不同时满足 都无效
				if (!Proxy.userProxy.costItemEnough (vo1.itemType, vo1.itemId, vo1.count, true) || !Proxy.userProxy.costItemEnough (vo2.itemType, vo2.itemId, vo2.count, true)) {
					return;
				}
			}else {
				///有一样满足就有效
				if (!Proxy.userProxy.costItemEnough (vo1.itemType, vo1.itemId, vo1.count, false) && !Proxy.userProxy.costItemEnough (vo2.itemType, vo2.itemId, vo2.count, false)) { 
					return;
				}
			}
		} else {
			if (vo1 != null && !Proxy.userProxy.costItemEnough (vo1.itemType, vo1.itemId, vo1.count, true)) {
				return;
			}
			if (vo2 != null && !Proxy.userProxy.costItemEnough (vo2.itemType, vo2.itemId, vo2.count, true)) {
				return;
			}
		}

		// A null callFunc means a passing check does nothing.
		if (shopItemVo.callFunc != null) {
			shopItemVo.callFunc ();
		}
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		// Null data, or data of another type, clears the stored value and hides the item.
		shopItemVo = data as ShopItemVo;
		if (shopItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);
		this.labLimit.text = shopItemVo.labLimit;
		// The label's parent is toggled, so its surrounding object hides along with it when no
		// purchase limit applies.
		this.labLimit.transform.parent.gameObject.SetActive (shopItemVo.showLimit);

		// RewardItem hides itself when given null, which is the case for hero and skin entries.
		this.rewardItem.updateData (this.shopItemVo.rewardItemVo);
		this.baseHeroShowItem.updateData (this.shopItemVo.baseHeroShowItemVo);
		this.Txt_hadOwn.SetActive (false);
		if (this.Txt_willOpen) {
			this.Txt_willOpen.SetActive (false);
		}
		if (this.Txt_overBalance) {
			this.Txt_overBalance.SetActive (shopItemVo.overBalance);
		}
		if (this.Txt_limitTime) {
			this.Txt_limitTime.SetActive (shopItemVo.limitTime);
		}

		// Every state object is reset first because the item can be refreshed with another entry.
		// The else-if chain then shows only the first true flag; for example, an owned skin that
		// is also sold out shows only the owned text.
		this.sellout.SetActive (false);
		this.btnBuy.SetActive (false);
		if (this.shopItemVo.hadOwn) {
			this.Txt_hadOwn.SetActive (true);
		} else if (this.shopItemVo.willOpen) {
			if (this.Txt_willOpen) {
				this.Txt_willOpen.SetActive (true);
			}
		} else if (this.shopItemVo.sellout) {
			this.sellout.SetActive (true);
		} else if (this.shopItemVo.btnBuy) {
			this.btnBuy.SetActive (true);
			// count records how many price views are shown, so the separator appears only between
			// two prices.
			int count = 0;
			this.buyCostItem1.gameObject.SetActive (false);
			if (this.shopItemVo.buyCostItemVo1 != null) {
				this.buyCostItem1.updateData (shopItemVo.buyCostItemVo1);
				this.buyCostItem1.gameObject.SetActive (true);
				count++;
			}
			this.buyCostItem2.gameObject.SetActive (false);
			if (this.shopItemVo.buyCostItemVo2 != null) {
				this.buyCostItem2.updateData (shopItemVo.buyCostItemVo2);
				this.buyCostItem2.gameObject.SetActive (true);
				count++;
			}
			this.Txt_add.gameObject.SetActive (false);
			// PriceType 1 shows "+" and PriceType 2 shows "或"; any other value leaves the
			// separator hidden.
			if (count == 2) {
				if (shopItemVo.baseShopItemVo.PriceType == 1) {
					Txt_add.text = "+";
					Txt_add.gameObject.SetActive (true);
				}else if (shopItemVo.baseShopItemVo.PriceType == 2) {
					Txt_add.text = "或";
					Txt_add.gameObject.SetActive (true);
				}
			}
			// Reposition lays the table out again after its children were shown or hidden.
			this.buyTable.Reposition ();
		}
	}


}
