/*
 * Builds and draws one row of the exclusive exchange shop from an ExclusiveExchangeBaseVo.
 * TurnTableShopItemVo makes all the choices once, when it is constructed: whether the prize shows
 * as a hero/skin preview or as a plain reward, whether the player already owns it, and whether the
 * buy button appears. TurnTableShopItem copies those choices onto its child widgets and sends the
 * exchange request when the buy button is clicked.
 */
using UnityEngine;
using protocol;

public class TurnTableShopItemVo
{
    public bool btnBuy = false;
    public bool had = false;

    public RewardItemVo rewardItemVo;
    public BaseHeroShowItemVo baseHeroShowItemVo;
    public BaseCostItemVo buyCostItemVo;
    public int id; 
    /// <summary>
    /// Exactly one of rewardItemVo and baseHeroShowItemVo is set here. The other stays null and is
    /// passed to the renderer unchanged.
    /// </summary>
    public TurnTableShopItemVo(ExclusiveExchangeBaseVo baseVo)
    {
        id = baseVo.Id;
        rewardItemVo = null;
        baseHeroShowItemVo = null;

        if (Model.userVo.isHeroOrSkinType((ITEM_TYPE)baseVo.ItemType))
        {
            int skinId = baseVo.ItemId;
            
            if (Model.userVo.isHeroType((ITEM_TYPE)baseVo.ItemType))
            {
                // A hero id is turned into a skin id through getBaseSkinId, so the preview and the
                // ownership check both work on skins.
                skinId = Model.userVo.getBaseSkinId(baseVo.ItemId);
            }
            
            baseHeroShowItemVo = new BaseHeroShowItemVo(skinId);
            had = Model.userVo.isSkinBuy(skinId);
        }
        else
        {
            had = Model.userVo.getItemValue((ITEM_TYPE)baseVo.ItemType, baseVo.ItemId) > 0;
            rewardItemVo = new RewardItemVo((ITEM_TYPE)baseVo.ItemType, baseVo.ItemId, baseVo.ItemNum);
        }

        // An owned prize still gets a buy button when IsExchange is 1. For example, had true with
        // IsExchange 0 gives btnBuy false.
        btnBuy = !had || baseVo.IsExchange == 1;
        buyCostItemVo = new BaseCostItemVo(ITEM_TYPE.ITEM, 43, baseVo.ExchangeCost, Utils.hexToColor("138500FF"));
    }

}

public class TurnTableShopItem : BaseItemRender
{
    bool isInit = false;

    public GameObject had;
    public GameObject btnBuy;

    public RewardItem rewardItem;
    public BaseHeroShowItem baseHeroShowItem;

    private TurnTableShopItemVo turnTableShopItemVo;

    public BaseCostItem buyCostItem; 

    void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.addUIItemComponent(this, new[] { "rewardItem", "baseHeroShowItem" });
        Utils.addUIItemComponent(this, new[] { "buyCostItem" }, "btnBuy");
        Utils.setUiItemWithSameName(this, new[] { "btnBuy", "had" });

        UIEventListener.Get(btnBuy).onClick = onClickBuy;
    }

    void onClickBuy(GameObject go)
    {
        BaseCostItemVo vo = turnTableShopItemVo.buyCostItemVo;

        // Nothing is sent when costItemEnough rejects the item-43 cost stored in this row's vo.
        if (!Proxy.userProxy.costItemEnough(vo.itemType, vo.itemId, vo.count, true))
        {
            return;
        }

        new HeroExclusiveExchangeRqst(turnTableShopItemVo.id).send();
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        turnTableShopItemVo = data as TurnTableShopItemVo;

        // A null or wrong-typed data object hides the row, so no widgets from earlier data are
        // left showing.
        if (turnTableShopItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        rewardItem.updateData(turnTableShopItemVo.rewardItemVo);
        btnBuy.SetActive(turnTableShopItemVo.btnBuy);
        had.SetActive(turnTableShopItemVo.had);

        baseHeroShowItem.updateData(turnTableShopItemVo.baseHeroShowItemVo);

        buyCostItem.updateData(turnTableShopItemVo.buyCostItemVo);
    }
}
