/*
 * Season shop panel. It lists the static season shop entries whose Term is not later than the
 * cached season id, prices and limits each one, and wires a buy click on each. show sends a shop
 * info request and redraws at once with the counts already held. BattleRankProxy redraws the panel
 * again when the reply arrives. While enabled, a timing listener moves the cached season id
 * forward once after the season end and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class BattleRankShopPanel : MonoBehaviour
{
    public UIScrollView shopItems;
    public DataGroup shopGrid;

    private bool isInit = false;
    public List<ShopItemVo> shopList = new List<ShopItemVo>();

    void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { 
		                "shopGrid"
                    }, "shopItems");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "shopItems"
                    }, string.Empty);

        // The grid is bound to shopList once, so each redraw refills this same list and then calls
        // flushData.
        shopGrid.init(shopList, typeof(ShopItem));

        UIButton close = Utils.FindChildByType<UIButton>(transform, "Btn_close");

        UIEventListener.Get(close.gameObject).onClick = delegate(GameObject gameObject)
        {
            // Closing also switches the currency bar back to the set without the shop currency.
            Proxy.battleRankProxy.view.ShowMoeny(false);
            hide();
            return;
        };
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);

        // The reply arrives later and makes BattleRankProxy redraw this panel. The redraw below
        // uses whatever counts are already stored.
        new BaseRqst(MSG.SeasonShopInfo).send();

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

    void redrawShopGrid()
    {
        shopList.Clear();
        foreach (SeasonShopBaseVo seasonShopBaseVo in BaseData.SeasonShopBaseMap.Values)
        {
            // Entries for future seasons are skipped entirely.
            if (seasonShopBaseVo.Term <= Proxy.battleRankProxy.response.seasonId)
            {
                BaseShopItemVo baseShopItemVo = new BaseShopItemVo();
                baseShopItemVo.Id = seasonShopBaseVo.Id;
                baseShopItemVo.Name = seasonShopBaseVo.Name;
                baseShopItemVo.Desc = seasonShopBaseVo.Desc;
                baseShopItemVo.ShowOrder = seasonShopBaseVo.ShowOrder;
                baseShopItemVo.ItemType = seasonShopBaseVo.ItemType;
                baseShopItemVo.ItemId = seasonShopBaseVo.ItemId;
                baseShopItemVo.ItemNum = seasonShopBaseVo.ItemNum;

                // Combined with the outer check, this holds only when Term equals the current
                // season id. Such entries get Ext = 1 and no price or purchase limit.
                if (seasonShopBaseVo.Term >= Proxy.battleRankProxy.response.seasonId)
                {
                    baseShopItemVo.Ext = 1;
                }
                else
                {
                    // Gem price in item 201, set only when the table gives a positive price.
                    if (seasonShopBaseVo.Price > 0)
                    {
                        baseShopItemVo.Price1 = new CommonItem();
                        baseShopItemVo.Price1.ItemType = ITEM_TYPE.ITEM;
                        baseShopItemVo.Price1.ItemId = 201;//宝石
                        baseShopItemVo.Price1.ItemNum = seasonShopBaseVo.Price;
                    }

                    // Silver price applies to Term 0 and to any season except the one just before
                    // the current one. In season 5, for example, Terms 0 to 3 get silver, Term 4
                    // gets only the gem price, and Term 5 takes the Ext branch.
                    if (seasonShopBaseVo.Term == 0 || seasonShopBaseVo.Term != Proxy.battleRankProxy.response.seasonId - 1)
                    {
                        if (seasonShopBaseVo.Silver > 0)
                        {
                            baseShopItemVo.Price2 = new CommonItem();
                            baseShopItemVo.Price2.ItemType = ITEM_TYPE.COIN;
                            baseShopItemVo.Price2.ItemNum = seasonShopBaseVo.Silver;
                        }
                    }

                    baseShopItemVo.PriceType = 1;

                    baseShopItemVo.LimitedBuyType = seasonShopBaseVo.LimitedBuyType;
                    baseShopItemVo.LimitedBuyTimes = seasonShopBaseVo.LimitedBuyTimes;
                    // The count comes from BattleRankProxy, which adds one per buy reply, so a
                    // redraw after buying shows the new total.
                    baseShopItemVo.HadBuyTimes = Proxy.battleRankProxy.getBuyNum(seasonShopBaseVo.Id);
                }

                ShopItemVo shopItemVo = new ShopItemVo(baseShopItemVo);
                shopItemVo.callFunc = delegate
                {
                    // Buying is refused within 10 seconds either side of seasonEndUnix, while the
                    // season changes over.
                    if (Math.Abs(Proxy.timeProxy.getTimestampNow() - Proxy.battleRankProxy.response.seasonEndUnix) <= 10L)
                    {
                        Proxy.textTipProxy.addText("赛季切换中，请稍后再试！");
                        return;
                    }
                    // Buys a quantity of 1, matching the single increment
                    // BattleRankProxy.onSeasonShopBuy applies to the stored count.
                    SeasonShopBuyRqst rqst = new SeasonShopBuyRqst(baseShopItemVo.Id, 1);
                    rqst.send();
                };

                shopList.Add(shopItemVo);
            }
        }

        // Negating the comparison sorts by ShowOrder, highest first.
        shopList.Sort((a, b) => -a.baseShopItemVo.ShowOrder.CompareTo(b.baseShopItemVo.ShowOrder));

        shopGrid.flushData();
        // Each rebuild scrolls the list back to its start.
        shopItems.ResetPosition();
    }

    void OnEnable()
    {
        // The timing listener is registered only while the panel is enabled and is removed in
        // OnDisable.
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    void onTiming(GameEventArgs e)
    {
        // Fires from 5 seconds after the season end, and only while seasonId still equals
        // lastSeasonId, so the increment happens once until a new season info reply arrives. For
        // example, when season 5 ends at T, at T+5 seasonId becomes 6: Term 6 entries appear with
        // Ext and Term 5 entries become priced.
        if (Proxy.timeProxy.getTimestampNow() >= Proxy.battleRankProxy.response.seasonEndUnix + 5 &&
            Proxy.battleRankProxy.response.seasonId == Proxy.battleRankProxy.lastSeasonId)
        {
            Proxy.battleRankProxy.response.seasonId++;

            redrawShopGrid();
        }
    }
}
