/*
 * Turns one passport shop config entry into display state and renders it as a buyable row.
 * PassportShopItemVo reads the config entry and the player's purchase count from the passport
 * proxy once, when it is built. PassportShopItem copies that state onto its bound widgets and
 * sends a buy request for one unit on click. Rows show current counts only when the list is
 * rebuilt.
 */
using protocol;
using UnityEngine;

public class PassportShopItemVo
{
    public string labLimit;
    public bool btnBuy;
    public bool sellout;
    public bool showLimit;
    public RewardItemVo rewardItemVo;
    public BaseHeroShowItemVo baseHeroShowItemVo;
    public BaseCostItemVo buyCostItemVo;
    public int id;
    public PassportShopItemVo(PassportShopBaseVo passportShopBaseVo)
    {
        id = passportShopBaseVo.Id;
        int buyNum = Proxy.passportProxy.getBuyNum(id);
        // A row is sold out only when the entry has a limit type other than 0 and purchases
        // reached the cap. Example: cap 3 and 3 bought gives sellout true and hides the buy
        // button. Type 0 never sells out.
        sellout = passportShopBaseVo.LimitedBuyType != 0 && buyNum >= passportShopBaseVo.LimitedBuyTimes;
        btnBuy = !sellout;
        showLimit = passportShopBaseVo.LimitedBuyType != 0;
        // The label is built even for type 0, where it is hidden by showLimit. Type 1 and 2 pick
        // their own prefix, and every other value falls back to the last one. The bracketed codes
        // are NGUI colour markup.
        labLimit = string.Format("{0}限购[00ff2a]({1}/{2})[-]", passportShopBaseVo.LimitedBuyType == 1 ? "赛季" : passportShopBaseVo.LimitedBuyType == 2 ? "每周" : "每日", buyNum, passportShopBaseVo.LimitedBuyTimes);
        rewardItemVo = null;
        baseHeroShowItemVo = null;
        // Exactly one of the two display objects is filled and the other stays null. Hero and skin
        // entries use the hero preview, and everything else uses the generic reward view.
        if (Model.userVo.isHeroOrSkinType((ITEM_TYPE)passportShopBaseVo.ItemType))
        {
            int itemId = passportShopBaseVo.ItemId;
            if (Model.userVo.isHeroType((ITEM_TYPE)passportShopBaseVo.ItemType))
            {
                // Hero items are shown through their base skin id, so the preview takes a skin id
                // in both cases.
                itemId = Model.userVo.getBaseSkinId(passportShopBaseVo.ItemId);
            }
            baseHeroShowItemVo = new BaseHeroShowItemVo(itemId);
        }
        else
        {
            rewardItemVo = new RewardItemVo((ITEM_TYPE)passportShopBaseVo.ItemType, passportShopBaseVo.ItemId, passportShopBaseVo.ItemNum);
        }
        // The price is paid in item 38, the same item that PassportView adds to the money bar.
        buyCostItemVo = new BaseCostItemVo(ITEM_TYPE.ITEM, 38, passportShopBaseVo.Price, Utils.hexToColor("138500FF"));
    }
}

public class PassportShopItem : BaseItemRender
{
    public GameObject sellout;
    public UILabel labLimit;
    public GameObject btnBuy;
    public RewardItem rewardItem;
    public BaseHeroShowItem baseHeroShowItem;
    private bool isInit;
    private PassportShopItemVo passportShopItemVo;
    public BaseCostItem buyCostItem;
    /// <summary>
    /// Guarded so that Awake and updateData can both call it and the bindings are made only once.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "rewardItem", "baseHeroShowItem"}, string.Empty);
        Utils.addUIItemComponent(this, new string[] { "buyCostItem"}, "btnBuy");
        Utils.setUiItemWithSameName(this, new string[] { "labLimit"}, "limit");
        Utils.setUiItemWithSameName(this, new string[] { "btnBuy", "sellout"}, string.Empty);
        UIEventListener.Get(btnBuy).onClick = onClickBuy;
    }

    private void onClickBuy(GameObject go)
    {
        BaseCostItemVo itemCost = passportShopItemVo.buyCostItemVo;
        // Stops here if the player cannot pay, so no request is sent.
        if (!Proxy.userProxy.costItemEnough(itemCost.itemType, itemCost.itemId, itemCost.count, true))
        {
            return;
        }
        // Buys one unit. This row does not update its own counts; they refresh only when the panel
        // rebuilds its list.
        new PassportShopBuyRqst(passportShopItemVo.id, 1).send();
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // updateData can run before Awake on an object that was never active, so it binds the
        // widgets itself first.
        init();
        passportShopItemVo = (data as PassportShopItemVo);
        if (passportShopItemVo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
        labLimit.text = passportShopItemVo.labLimit;
        labLimit.transform.parent.gameObject.SetActive(passportShopItemVo.showLimit);
        // One of rewardItem and baseHeroShowItem always gets null here, because the view object
        // fills only one of them.
        rewardItem.updateData(passportShopItemVo.rewardItemVo);
        btnBuy.SetActive(passportShopItemVo.btnBuy);
        sellout.SetActive(passportShopItemVo.sellout);
        baseHeroShowItem.updateData(passportShopItemVo.baseHeroShowItemVo);
        buyCostItem.updateData(passportShopItemVo.buyCostItemVo);
    }
}
