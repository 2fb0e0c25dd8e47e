/*
 * Turns one pass shop table row into display state and renders it as a shop cell.
 * NewPassportShopItemVo works out, at construction, the limit text, the sold-out and owned flags,
 * and whether buying is allowed. It also builds either a hero/skin preview or a plain reward.
 * NewPassportShopItem only copies those values onto its widgets, and on click it sends a buy
 * request for one unit after a currency check.
 */
using UnityEngine;
using protocol;

public class NewPassportShopItemVo
{
    //限购标签
    public string labLimit;

    //提示已拥有
    public bool hadOwn;

    /// <summary>
    /// 购买按钮
    /// </summary>
    public bool btnBuy;

    /// <summary>
    /// sellout
    /// </summary>
    public bool sellout;

    /// <summary>
    /// 显示限购
    /// </summary>
    public bool showLimit;

    /// <summary>
    /// 绘制奖励条目
    /// </summary>
    public RewardItemVo rewardItemVo;

    /// <summary>
    /// 绘制奖励条目
    /// </summary>
    public BaseHeroShowItemVo baseHeroShowItemVo;
    //买入花费品
    public BaseCostItemVo buyCostItemVo;
    //编号
    public  int id;
    //排序号
    public int showOrder;

    public NewPassportShopItemVo(PassportShopBaseVo passportShopBaseVo)
    {
        id = passportShopBaseVo.Id;
        showOrder = passportShopBaseVo.ShowOrder;
        int buyNum = Proxy.newPassportProxy.getBuyNum(id);
        // Rows with LimitedBuyType 0 are never sold out; other rows are sold out once buyNum
        // reaches LimitedBuyTimes, e.g. 3 bought of 3 sets it.
        sellout = passportShopBaseVo.LimitedBuyType == 0 ? false : !(buyNum < passportShopBaseVo.LimitedBuyTimes);
        showLimit = !(passportShopBaseVo.LimitedBuyType == 0);
        // A LimitGrade above the player's grade replaces the count text with the grade requirement
        // message.
        if (passportShopBaseVo.LimitGrade != 0 && passportShopBaseVo.LimitGrade > Proxy.newPassportProxy.passportInfoResponse.grade)
        {
            labLimit = "需要特级通行证";
        }
        else
        {
            // Type 1 reads as season, 2 as weekly and any other value as daily, followed by
            // bought/limit, e.g. (1/3).
            labLimit = string.Format("{0}限购[00ff2a]({1}/{2})[-]",
                passportShopBaseVo.LimitedBuyType == 1 ? "赛季" : passportShopBaseVo.LimitedBuyType == 2 ? "每周" : "每日"
               , buyNum, passportShopBaseVo.LimitedBuyTimes);
        }

        rewardItemVo = null;
        baseHeroShowItemVo = null;

        if (Model.userVo.isHeroOrSkinType((ITEM_TYPE)passportShopBaseVo.ItemType))
        {
            int skinId = passportShopBaseVo.ItemId;
            // Heroes are mapped to their base skin id, so the preview and the ownership check both
            // work on a skin id.
            if (Model.userVo.isHeroType((ITEM_TYPE)passportShopBaseVo.ItemType))
            {
                skinId = Model.userVo.getBaseSkinId(passportShopBaseVo.ItemId);
            }

            baseHeroShowItemVo = new BaseHeroShowItemVo(skinId);
            //已经拥有
            if (Model.userVo.isSkinBuy(skinId))
            {
                hadOwn = true;
                // An owned skin clears sellout, so the cell shows the owned label instead of the
                // sold-out mark.
                sellout = false;
            }
        }
        else
        {
            rewardItemVo = new RewardItemVo((ITEM_TYPE)passportShopBaseVo.ItemType, passportShopBaseVo.ItemId, passportShopBaseVo.ItemNum);
        }


        // Buying is offered only when the row is neither sold out nor owned; LimitGrade does not
        // affect this flag.
        if (!sellout && !hadOwn)
            btnBuy = true;
        
        buyCostItemVo = new BaseCostItemVo(ITEM_TYPE.ITEM, 38, passportShopBaseVo.Price, Utils.hexToColor("138500FF"));
    }
}

/// <summary>
/// 通行证商店条目
/// </summary>
public class NewPassportShopItem : BaseItemRender
{
    //sellout
    public GameObject sellout;
    //labLimit
    public UILabel labLimit;

    public GameObject btnBuy;

    public RewardItem rewardItem;
    public BaseHeroShowItem baseHeroShowItem;

    private bool isInit;

    private NewPassportShopItemVo passportShopItemVo;
    public BaseCostItem buyCostItem;

    //拥有
    public UILabel Txt_hadOwn;
    //初始化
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
    //点击购买
    private void onClickBuy(GameObject go)
    {
        BaseCostItemVo buyCostItemVo = passportShopItemVo.buyCostItemVo;
        // Stops before sending anything if the player lacks the price named in the cost item.
        if (!Proxy.userProxy.costItemEnough(buyCostItemVo.itemType, buyCostItemVo.itemId, buyCostItemVo.count, true))
        {
            return;
        }
        // Buys a single unit of this row's id.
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
        passportShopItemVo = data as NewPassportShopItemVo;
        // A null data object, or one of another type, hides the cell.
        if (passportShopItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labLimit.text = passportShopItemVo.labLimit;
        // The constructor sets exactly one of rewardItemVo and baseHeroShowItemVo, so one of these
        // two calls receives null.
        rewardItem.updateData(passportShopItemVo.rewardItemVo);
        // The limit label's parent is toggled, which hides the whole limit area for unlimited
        // rows.
        labLimit.transform.parent.gameObject.SetActive(passportShopItemVo.showLimit);
        btnBuy.SetActive(passportShopItemVo.btnBuy);
        sellout.SetActive(passportShopItemVo.sellout);
        Txt_hadOwn.gameObject.SetActive(passportShopItemVo.hadOwn);
        baseHeroShowItem.updateData(passportShopItemVo.baseHeroShowItemVo);
        buyCostItem.updateData(passportShopItemVo.buyCostItemVo);
    }
}
