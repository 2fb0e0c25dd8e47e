/*
 * Renders one friend-shop row from a ShopFriendItemVo and passes the VO's parts to the reward,
 * hero-show and cost child renderers. A buy click first checks the cost against the user's items
 * through Proxy.userProxy, then sends a FriendShopBuyRqst. Setup runs once, from Awake or
 * updateData, whichever comes first.
 */
using UnityEngine;

public class ShopFriendItem : BaseItemRender
{
    public GameObject sellout;
    public UILabel labLimit;
    public GameObject btnBuy;

    public RewardItem rewardItem;
    public BaseHeroShowItem baseHeroShowItem;

    private bool isInit = false;
    private ShopFriendItemVo shopFriendItemVo;
    public BaseCostItem buyCostItem;

    private void init()
    {
        if (isInit == true)
        {
            return;
        }

        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "rewardItem", "baseHeroShowItem" });
        // buyCostItem is looked up under btnBuy, not directly under this row.
        Utils.addUIItemComponent(this, new string[] { "buyCostItem" }, "btnBuy");
        Utils.setUiItemWithSameName(this, new string[] { "labLimit" }, "limit");
        Utils.setUiItemWithSameName(this, new string[] { "btnBuy", "sellout" });

        UIEventListener.Get(btnBuy).onClick = onClickBuy;
    }

    /// <summary>
    /// Reads the VO stored by the latest updateData.
    /// </summary>
    private void onClickBuy(GameObject go)
    {
        var buyCostItemVo = shopFriendItemVo.buyCostItemVo;
        var enough = Proxy.userProxy.costItemEnough(buyCostItemVo.itemType, buyCostItemVo.itemId, buyCostItemVo.count, true);
        // If the user can't pay, no request is sent.
        if (enough == false)
        {
            return;
        }
        
        // The quantity is always 1.
        new FriendShopBuyRqst(shopFriendItemVo.id, 1).send();
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // Calling init here too means the fields and click handler are ready even if data arrives
        // before Awake.
        init();

        shopFriendItemVo = data as ShopFriendItemVo;
        // Any data that is not a ShopFriendItemVo, including null, hides the row and leaves the
        // child renderers unchanged.
        if (shopFriendItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labLimit.text = shopFriendItemVo.labLimit;
        rewardItem.updateData(shopFriendItemVo.rewardItemVo);
        btnBuy.SetActive(shopFriendItemVo.btnBuy);
        sellout.SetActive(shopFriendItemVo.sellout);
        baseHeroShowItem.updateData(shopFriendItemVo.baseHeroShowItemVo);
        buyCostItem.updateData(shopFriendItemVo.buyCostItemVo);
    }
}
