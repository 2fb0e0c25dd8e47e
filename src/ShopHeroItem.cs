/*
 * Renders one hero or skin card in the shop grid. updateData sets the UIState to the VO's
 * currentState name, then fills the fragment cost, the cost grid, the not-buy label and the
 * discount badge. Buy and present open the shop tip, and the not-buy button redirects based on
 * skinType and heroIsBuy. The fragment button buys with fragments, and the frame opens hero info.
 * While enabled, the card listens for HERO and SKIN item events and rebuilds its VO when an event
 * concerns its hero or skin.
 */
using UnityEngine;
using protocol;

public class ShopHeroItem : BaseHeroShowItem
{
    private UIState uiState;
    public UILabel labNotBuy;
    public UILabel labDiscount;

    public BaseCostItem pieceCostItem;

    public GameObject btnNotBuy;
    public GameObject btnBuy;
    public GameObject btnPresent;
    public GameObject btnBuyOrPresent;

    public GameObject frame;
    public GameObject btnExchange;
    public GameObject discount;

    public DataGroup costGrid;

    private ShopHeroItemVo shopHeroItemVo;
    private BtnClickEffect btnClickEffect;
    
    protected override void initItem()
    {
        base.initItem();
        uiState = GetComponent<UIState>();

        Utils.addUIItemComponent(this, new string[] { "pieceCostItem" });
        Utils.setUiItemWithSameName(this, new string[] { "labNotBuy" }, "btnNotBuy");
        Utils.setUiItemWithSameName(this, new string[] { "labDiscount" }, "discount");
        Utils.setUiItemWithSameName(this, new string[] { "btnBuy", "btnNotBuy", "btnPresent", "costGrid", "btnBuyOrPresent", "frame", "discount" });

        // The grid starts with no list; each updateData supplies costList through flushData.
        costGrid.init(null, typeof(ShopHeroCostItem));

        // Taken from pieceCostItem's GameObject; its color is refreshed after every data update.
        btnClickEffect = pieceCostItem.GetComponent<BtnClickEffect>();

        UIEventListener.Get(btnBuy).onClick = onClickBuy;
        UIEventListener.Get(btnNotBuy).onClick = onClickNotBuy;
        UIEventListener.Get(btnPresent).onClick = onClickPresent;
        UIEventListener.Get(btnBuyOrPresent).onClick = onClickBuyOrPresent;
        UIEventListener.Get(pieceCostItem.gameObject).onClick = onClickPiece;
        UIEventListener.Get(frame).onClick = onClickFrame;
    }

    private void onClickBuy(GameObject go)
    {
        // Only this handler passes isLimitDis; present and buy-or-present always pass false.
        Proxy.shopTipProxy.show(baseHeroShowItemVo.skinId, shopHeroItemVo.isLimitDis);
    }

    private void onClickNotBuy(GameObject go)
    {
        // skinType 1 opens the passport only when heroIsBuy is 7. skinType 7 always opens it, and
        // skinType 4 sets ShowShopWhenOpen and requests SeasonInfo. Every other case falls through
        // to the heroIsBuy switch.
        if (shopHeroItemVo.skinType == 1)
        {
            if (shopHeroItemVo.heroIsBuy == 7)
            {
                Proxy.indexSceneProxy.view.openPassportView();
                return;
            }
        }
        else
        {
            if (shopHeroItemVo.skinType == 7)
            {
                Proxy.indexSceneProxy.view.openPassportView();
                return;
            }
            if (shopHeroItemVo.skinType == 4)
            {
                Proxy.battleRankProxy.ShowShopWhenOpen = true;
                new BaseRqst(protocol.MSG.SeasonInfo).send();
                return;
            }
        }

        // heroIsBuy 5 sets the army show type and requests ArmyInfo, and 6 requests
        // HeroLotteryInfo. Any other value shows labNotBuy as a text tip; for example, skinType 2
        // with heroIsBuy 5 requests ArmyInfo.
        switch (shopHeroItemVo.heroIsBuy)
        {
            case 5:
                Proxy.armyNewProxy.armyShowType = ArmyShowType.Good;
                new BaseRqst(protocol.MSG.ArmyInfo).send();
                break;
            case 6:
                new BaseRqst(protocol.MSG.HeroLotteryInfo).send();
                break;
            default:
                Proxy.textTipProxy.addText(shopHeroItemVo.labNotBuy);
                break;
        }
    }

    private void onClickPresent(GameObject go)
    {
        Proxy.shopTipProxy.show(baseHeroShowItemVo.skinId, false);
    }

    private void onClickBuyOrPresent(GameObject go)
    {
        Proxy.shopTipProxy.show(baseHeroShowItemVo.skinId, false);
    }

    private void onClickPiece(GameObject go)
    {
        // commonSuiShop is set only by ShopHeroItemVo's CommonSuiShop constructor, so this handler
        // depends on a fragment card.
        var commonSuiShop = shopHeroItemVo.commonSuiShop;

        var enough = Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.SUIPIAN, commonSuiShop.ItemId, commonSuiShop.ItemNum, true);
        if (enough == false)
        {
            return;
        }

        // The check above uses the fragment item id and count, while the request sends the shop
        // entry's own Id.
        new SuiShopBuyRqst(commonSuiShop.Id).send();
    }

    private void onClickFrame(GameObject go)
    {
        Proxy.heroInfoProxy.show(baseHeroShowItemVo.skinId);
        // ShopHeroPanel reads this flag to keep the hero type and scroll position when the shop is
        // shown again.
        Proxy.shopProxy.BJumpToHeroInfoView = true;
    }

    private void OnEnable()
    {
        // These are paired with the removals in OnDisable, so inactive cards receive no item
        // events.
        Model.eventManager.addEventListener(protocol.ITEM_TYPE.HERO.ToString(), onHeroUpdate);
        Model.eventManager.addEventListener(protocol.ITEM_TYPE.SKIN.ToString(), onSkinUpdate);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(protocol.ITEM_TYPE.HERO.ToString(), onHeroUpdate);
        Model.eventManager.removeEventListener(protocol.ITEM_TYPE.SKIN.ToString(), onSkinUpdate);
    }

    private void onHeroUpdate(GameEventArgs e)
    {
        var commonItem = e.data as protocol.CommonItem;
        // Hero events match on this skin's HeroId from SkinIdBaseMap; skin events match the skin
        // id directly.
        var skinIdBaseVo = BaseData.SkinIdBaseMap[baseHeroShowItemVo.skinId];

        if (commonItem.ItemId == skinIdBaseVo.HeroId)
        {
            updateData(new ShopHeroItemVo(baseHeroShowItemVo.skinId));
        }
    }

    private void onSkinUpdate(GameEventArgs e)
    {
        var commonItem = e.data as protocol.CommonItem;

        if (commonItem.ItemId == baseHeroShowItemVo.skinId)
        {
            updateData(new ShopHeroItemVo(baseHeroShowItemVo.skinId));
        }
    }
    
    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        shopHeroItemVo = data as ShopHeroItemVo;
        if (shopHeroItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        // The state name is the enum member's ToString, so UIState must have a state with that
        // exact name.
        uiState.ChangeToState(shopHeroItemVo.currentState.ToString());

        pieceCostItem.updateData(shopHeroItemVo.pieceCostItemVo);
        costGrid.flushData(shopHeroItemVo.costList);
        costGrid.transform.localPosition = shopHeroItemVo.costPosition;
        // With exactly one cost entry, the first view sits at x -22; otherwise it sits at x -67.
        // Both use y -9.
        if (costGrid.array.Count == 1)
        {
            costGrid.views[0].transform.localPosition = new Vector3(-22f, -9f,0f);
        }
        else
        {
            costGrid.views[0].transform.localPosition = new Vector3(-67f, -9f, 0f);
        }
        

        labNotBuy.text = shopHeroItemVo.labNotBuy;
        if (btnClickEffect == null)
        {
            Debug.LogError(index);
        }
        btnClickEffect.updateColor();

        // discount may be absent; in that case the badge label is left untouched.
        if (discount != null)
        {
            discount.SetActive(shopHeroItemVo.showDiscount);
            labDiscount.text = shopHeroItemVo.labDiscount;
        }
    }
}
