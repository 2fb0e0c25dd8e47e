/*
 * Renders one prop-store row from a ShopStoreItemVo and sends its buy request. Child widgets are
 * bound once in init, which updateData calls before every fill. The buy reply is handled by
 * ShopProxy.onStoreBuy, which rebuilds the grid with the new counts.
 */
using protocol;
using UnityEngine;

public class ShopStoreItem : BaseItemRender
{
	private GameObject limit;

	public GameObject sellout;

	public UILabel labLimit;

	public GameObject btnBuy;

	public RewardItem rewardItem;

	public BaseHeroShowItem baseHeroShowItem;

	private bool isInit;

	private ShopStoreItemVo shopStoreItemVo;

	public BaseCostItem buyCostItem;

	/// <summary>
	/// Binds the child widgets and the click handler only once, guarded by isInit.
	/// </summary>
	private void init()
	{
		if (!isInit)
		{
			isInit = true;
			Utils.addUIItemComponent(this, new string[2]
			{
				"rewardItem",
				"baseHeroShowItem"
			});
			Utils.addUIItemComponent(this, new string[1]
			{
				"buyCostItem"
			}, "btnBuy");
			Utils.setUiItemWithSameName(this, new string[1]
			{
				"labLimit"
			}, "limit");
			Utils.setUiItemWithSameName(this, new string[2]
			{
				"btnBuy",
				"sellout"
			});
			limit = Utils.FindChildByType<GameObject>(base.transform, "limit");
			UIEventListener.Get(btnBuy).onClick = onClickBuy;
		}
	}

	/// <summary>
	/// Sends a request for quantity 1 only when the user holds enough of the cost item; otherwise
	/// nothing is sent.
	/// </summary>
	private void onClickBuy(GameObject go)
	{
		BaseCostItemVo baseCostItemVo = shopStoreItemVo.buyCostItemVo;
		if (Proxy.userProxy.costItemEnough(baseCostItemVo.itemType, baseCostItemVo.itemId, baseCostItemVo.count))
		{
			new StoreBuyRqst(shopStoreItemVo.id, 1, baseCostItemVo.itemType).send();
		}
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		shopStoreItemVo = (data as ShopStoreItemVo);
		// Null data hides the row.
		if (shopStoreItemVo == null)
		{
			base.gameObject.SetActive(value: false);
			return;
		}
		base.gameObject.SetActive(value: true);
		// An empty label marks an item with no purchase limit, so the limit row is hidden.
		if (shopStoreItemVo.labLimit == string.Empty)
		{
			limit.SetActive(value: false);
		}
		else
		{
			limit.SetActive(value: true);
			labLimit.text = shopStoreItemVo.labLimit;
		}
		rewardItem.updateData(shopStoreItemVo.rewardItemVo);
		btnBuy.SetActive(shopStoreItemVo.btnBuy);
		sellout.SetActive(shopStoreItemVo.sellout);
		baseHeroShowItem.updateData(shopStoreItemVo.baseHeroShowItemVo);
		buyCostItem.updateData(shopStoreItemVo.buyCostItemVo);
	}
}
