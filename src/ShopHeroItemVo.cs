/*
 * Builds the view data for one shop card, either from a fragment-shop entry or from a skin id.
 * currentState selects the card layout in ShopHeroItem, and costList, pieceCostItemVo and
 * labNotBuy feed its widgets. Entries with Quality -1 are treated as heroes, priced in silver,
 * gold and discounted diamonds. Types 4, 7 and 8 always get notbuy, and the remaining entries are
 * skins priced only in diamonds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

public class ShopHeroItemVo : BaseHeroShowItemVo
{
    public ShopHeroItemState currentState;

    public string labNotBuy;
    public string labDiscount;

    public int skinType;
    public int heroIsBuy;
    public List<ShopHeroCostItemVo> costList = new List<ShopHeroCostItemVo>();
    public BaseCostItemVo pieceCostItemVo;
    public SkinIdBaseVo skinIdBaseVo;
    public protocol.CommonSuiShop commonSuiShop;
    public Vector3 costPosition;
    public bool showDiscount;
    public bool isLimitDis;

    public ShopHeroItemVo(protocol.CommonSuiShop commonSuiShop)
    {
        this.commonSuiShop = commonSuiShop;
        // Fragment cards set up the base through init(skinId); skinType and heroIsBuy keep their
        // defaults, and costList stays empty.
        var skinId = Proxy.shopProxy.getPieceSkinId(commonSuiShop.Id);
        init(skinId);
        // y is -36 when showSkinAdd is set and -66 otherwise.
        costPosition = new Vector3(-2.3f, showSkinAdd ? -36f : -66f);

        var isBuy = Model.userVo.isSkinBuy(skinId);
        if (isBuy == true)
        {
            currentState = ShopHeroItemState.pieceHad;
        }
        else
        {
            currentState = ShopHeroItemState.piece;

            var count = Model.userVo.getItemValue(protocol.ITEM_TYPE.SUIPIAN, commonSuiShop.ItemId);
            var maxCount = commonSuiShop.ItemNum;

            var commonItem = new protocol.CommonItem();
            commonItem.ItemType = protocol.ITEM_TYPE.SUIPIAN;
            commonItem.ItemId = commonSuiShop.ItemId;

            // The text is owned/needed, for example "7/10". The color changes once the owned count
            // reaches the needed count.
            var str = string.Format("{0}/{1}", count, maxCount);
            var color = count >= maxCount ? "008f1b" : "ff0048";

            pieceCostItemVo = new BaseCostItemVo(commonItem, str, Utils.hexToColor(color));
        }
    }

    public ShopHeroItemVo(int skinId, bool isLimitDis=false):base(skinId)
    {
        costPosition = new Vector3(-2.3f, showSkinAdd ? -36f : -66f);
        
        skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];

        var heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
        var shopTab = Proxy.shopProxy.selectedTab;

        skinType = skinIdBaseVo.Type;
        heroIsBuy = heroBaseVo.IsBuy;
        pieceCostItemVo = null;
        labNotBuy = Proxy.shopProxy.getBuyDesc(skinIdBaseVo);
        
        // The badge shows only on the mystery tab, and the label formats mysteryDiscount into it.
        showDiscount = shopTab == ShopTabEnum.mystery;
        labDiscount = string.Format("{0}折", Proxy.shopProxy.mysteryDiscount);
        this.isLimitDis = isLimitDis;
        
        costList.Clear();

        var isBuySkin = Model.userVo.isSkinBuy(skinId);
        if (skinIdBaseVo.Quality == -1)
        {
            //英雄
            if (heroIsBuy == 0)
            {
                if (isBuySkin == true)
                {
                    currentState = ShopHeroItemState.heroHad;
                }
                else 
                {
                    currentState = ShopHeroItemState.buy;

                    // With isLimitDis, only the diamond price is listed. Otherwise non-zero silver
                    // and gold come first; for example, Silver 500, Gold 0 and DiamDis 1 give COIN
                    // 500 followed by DIAM.
                    if (isLimitDis == false)
                    {
                        if (heroBaseVo.Silver!=0)
                        {
                            costList.Add(new ShopHeroCostItemVo(protocol.ITEM_TYPE.COIN, heroBaseVo.Silver));
                        }
                        if (heroBaseVo.Gold != 0)
                        {
                            costList.Add(new ShopHeroCostItemVo(protocol.ITEM_TYPE.GOLD, heroBaseVo.Gold));
                        }
                    }

                    if (heroBaseVo.DiamDis!=0)
                    {
                        var discount = Proxy.shopProxy.getDisCount(protocol.ITEM_TYPE.HERO, heroBaseVo.Id);
                        // Shows getDisCount's price with Diam as the original; when the two are
                        // equal, the original label is hidden.
                        costList.Add(new ShopHeroCostItemVo(protocol.ITEM_TYPE.DIAM, discount, heroBaseVo.Diam));
                    }
                }
            }
            else
            {
                currentState = ShopHeroItemState.notbuy;
            }
        }
        else if(skinIdBaseVo.Type == 4 || skinIdBaseVo.Type==7 || skinIdBaseVo.Type==8){
            currentState = ShopHeroItemState.notbuy;
        }
        else
        {
            //皮肤
            if (isBuySkin==true)
            {
                currentState = ShopHeroItemState.skinHad;
            }
            else
            {
                currentState = ShopHeroItemState.buyOrPresent;

                // Num1 being non-zero decides whether a diamond entry appears; Num is shown as the
                // original price.
                if (skinIdBaseVo.Num1 != 0)
                {
                    var discount = Proxy.shopProxy.getDisCount(protocol.ITEM_TYPE.SKIN, skinIdBaseVo.Id);
                    costList.Add(new ShopHeroCostItemVo(protocol.ITEM_TYPE.DIAM, discount, skinIdBaseVo.Num));
                }
            }
        }
    }
}
