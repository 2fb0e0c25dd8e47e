/*
 * Builds the pass shop tab. NewPassportV2ShopPanel keeps shop configuration rows meant for all
 * terms or the current term, turns each into a NewPassportV2ShopItemVo that folds in purchase
 * counts, grade limits and ownership, sorts them by ShowOrder and pushes them into a DataGroup
 * rendered by NewPassportV2ShopItem. Each item copies the Vo flags onto its widgets, and its buy
 * button checks the cost before sending a purchase request. show() sends a shop info request and
 * then redraws at once from the data the proxy already holds.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class NewPassportV2ShopItemVo
{
    public string labLimit;
    public bool btnBuy;
    public bool sellout;
    public bool showLimit;
    public bool hadOwn;
    public RewardItemVo rewardItemVo;
    public BaseHeroShowItemVo baseHeroShowItemVo;
    public BaseCostItemVo buyCostItemVo;
    public int id;
    public int showOrder;

    public NewPassportV2ShopItemVo(PassportShopBaseVo passportShopBaseVo)
    {
        id = passportShopBaseVo.Id;
        showOrder = passportShopBaseVo.ShowOrder;
        var buyNum = Proxy.newPassportV2Proxy.getBuyNum(id);
        // Only limited rows can sell out: with LimitedBuyTimes 3, a buy count of 3 or more sets
        // it, and LimitedBuyType 0 leaves it false.
        sellout = (passportShopBaseVo.LimitedBuyType != 0 && buyNum >= passportShopBaseVo.LimitedBuyTimes);
        showLimit = passportShopBaseVo.LimitedBuyType != 0;

        // When a grade limit is set and exceeds the player's grade, the requirement text replaces
        // the purchase count; otherwise LimitedBuyType 1 reads as season, 2 as weekly and any
        // other value as daily.
        if (passportShopBaseVo.LimitGrade != 0 && passportShopBaseVo.LimitGrade > Proxy.newPassportV2Proxy.passportInfoResponse.grade)
        {
            labLimit = "需要特级通行证";
        }
        else
        {
            labLimit = string.Format("{0}限购[00ff2a]({1}/{2})[-]",
                    passportShopBaseVo.LimitedBuyType == 1 ? "赛季" : passportShopBaseVo.LimitedBuyType == 2 ? "每周" : "每日",
                    buyNum, passportShopBaseVo.LimitedBuyTimes);
        }

        rewardItemVo = null;
        baseHeroShowItemVo = null;
        // Hero and skin rows get a hero preview, with a hero id mapped to its base skin; all other
        // rows get a plain reward item, so only one of the two Vos is set.
        if (Model.userVo.isHeroOrSkinType((ITEM_TYPE)passportShopBaseVo.ItemType))
        {
            var skinId = passportShopBaseVo.ItemId;
            if (Model.userVo.isHeroType((ITEM_TYPE)passportShopBaseVo.ItemType))
            {
                skinId = Model.userVo.getBaseSkinId(passportShopBaseVo.ItemId);
            }
            baseHeroShowItemVo = new BaseHeroShowItemVo(skinId);
            if (Model.userVo.isSkinBuy(skinId))
            {
                // An owned skin clears sellout so the owned label shows instead of the sold-out
                // mark.
                hadOwn = true;
                sellout = false;
            }
        }
        else
        {
            rewardItemVo = new RewardItemVo((ITEM_TYPE)passportShopBaseVo.ItemType, passportShopBaseVo.ItemId, passportShopBaseVo.ItemNum);
        }
        // The buy button shows only when the row is neither sold out nor owned.
        if (!sellout && !hadOwn)
        {
            btnBuy = true;
        }
        // The price is always shown as a cost in item 38 with a fixed color.
        buyCostItemVo = new BaseCostItemVo(ITEM_TYPE.ITEM, 38, passportShopBaseVo.Price, Utils.hexToColor("138500FF"));

    }
}
public class NewPassportV2ShopItem : BaseItemRender
{
    public GameObject sellout;
    public UILabel labLimit;
    public GameObject btnBuy;
    public RewardItem rewardItem;
    public BaseHeroShowItem baseHeroShowItem;
    private bool isInit = false;
    private NewPassportV2ShopItemVo passportShopItemVo;
    public BaseCostItem buyCostItem;
    public UILabel Txt_hadOwn;

    /// <summary>
    /// init() runs from Awake and again from updateData; the flag makes the second call a no-op.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "rewardItem", "baseHeroShowItem" }, string.Empty);
        Utils.addUIItemComponent(this, new string[] { "buyCostItem" }, "btnBuy");
        Utils.setUiItemWithSameName(this, new string[] { "labLimit" }, "limit");
        Utils.setUiItemWithSameName(this, new string[] { "btnBuy", "sellout" }, string.Empty);

        Txt_hadOwn = Utils.FindChildByType<UILabel>(transform, "Txt_hadOwn");

        UIEventListener.Get(btnBuy).onClick = onClickBuy;


    }

    void onClickBuy(GameObject go)
    {
        BaseCostItemVo baseCostItemVo = passportShopItemVo.buyCostItemVo;
        // Stops when the player lacks the price; the purchase request is sent only after this
        // check passes.
        if (!Proxy.userProxy.costItemEnough(baseCostItemVo.itemType, baseCostItemVo.itemId, baseCostItemVo.count, true))
        {
            return;
        }
        new PassportShopBuyRqst(passportShopItemVo.id, 1).send();
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        passportShopItemVo = data as NewPassportV2ShopItemVo;
        // Null data, or data of another type, hides the row.
        if (passportShopItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labLimit.text = passportShopItemVo.labLimit;
        // The limit label's parent is toggled, so the whole limit block hides for unlimited rows.
        labLimit.transform.parent.gameObject.SetActive(passportShopItemVo.showLimit);
        rewardItem.updateData(passportShopItemVo.rewardItemVo);
        btnBuy.SetActive(passportShopItemVo.btnBuy);
        sellout.SetActive(passportShopItemVo.sellout);
        Txt_hadOwn.gameObject.SetActive(passportShopItemVo.hadOwn);
        baseHeroShowItem.updateData(passportShopItemVo.baseHeroShowItemVo);
        buyCostItem.updateData(passportShopItemVo.buyCostItemVo);
    }


}
public class NewPassportV2ShopPanel : MonoBehaviour
{

    public UIScrollView shopItems;
    public DataGroup shopGrid;
    public List<NewPassportV2ShopItemVo> shopList = new List<NewPassportV2ShopItemVo>();

    private bool isInit = false;
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "shopGrid" }, "shopItems");
        Utils.setUiItemWithSameName(this, new string[] { "shopItems" }, string.Empty);

        shopGrid.init(shopList, typeof(NewPassportV2ShopItem));
    }


    public void show()
    {
        init();
        gameObject.SetActive(true);
        // The info request goes out before redraw, and redraw uses whatever the proxy holds now.
        new BaseRqst(protocol.MSG.PassportShopInfo).send();
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawShopGrid();
    }

    private void redrawShopGrid()
    {
        shopList.Clear();
        foreach (PassportShopBaseVo pass in BaseData.PassportShopBaseMap.Values)
        {
            // Term 0 rows appear in every term; others only when they match the current termId.
            if (pass.Term == 0 || pass.Term == Proxy.newPassportV2Proxy.passportInfoResponse.termId)
            {
                shopList.Add(new NewPassportV2ShopItemVo(pass));
            }
        }
        // Ascending ShowOrder; List.Sort is not stable, so rows with equal ShowOrder may come in
        // any order.
        shopList.Sort(delegate (NewPassportV2ShopItemVo a, NewPassportV2ShopItemVo b)
        {
            return a.showOrder.CompareTo(b.showOrder);
        });

        shopGrid.flushData();
        // The scroll view is reset after the data flush so the list starts from its beginning.
        shopItems.ResetPosition();
    }

}
