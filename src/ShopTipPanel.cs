/*
 * Purchase dialog for the skin held in Proxy.shopTipProxy.selectedSkinId. A skin with Quality -1
 * stands for buying its hero with silver, gold or diamonds; any other skin is bought or gifted
 * with diamonds. redraw rebuilds the title, preview, cost list and button set from the skin and
 * hero tables. Each buy button checks the balance with Proxy.userProxy.costItemEnough before
 * sending a request, while the gift button only asks ShopTipView to slide the friend picker in or
 * out.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
//皮肤开启
public class ShopTipPanel : MonoBehaviour
{
    public UILabel labTitle;
    public UILabel coinTitle;
    public BaseHeroShowItem baseHeroShowItem;
    public UIGrid btnGrid;
	//购买
    public GameObject btnGold;
    public GameObject btnCoin;
    public GameObject btnDiamYellow;
    public GameObject btnDiamGreen;
    //赠送
    public GameObject btnPresent;
    //关闭
    public GameObject btnClose;
    //银币未到购买时间
    public GameObject btnCoinGrey;
    
    public DataGroup costGrid;
    private bool isInit;
    /// <summary>
    /// This list is bound to costGrid once in init; redrawCostGrid clears and refills the same
    /// list.
    /// </summary>
    public List<ShopTipCostItemVo> costList = new List<ShopTipCostItemVo>();

    void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.addUIItemComponent(this, new string[] {"baseHeroShowItem"});
        Utils.setUiItemWithSameName(this, new string[] { "btnDiamYellow", "btnDiamGreen", "btnPresent", "btnCoin", "btnGold", "btnCoinGrey" }, "btnGrid");
		Utils.setUiItemWithSameName(this, new string[]{ "btnClose", "costGrid", "btnGrid" });
        Utils.setUiItemWithSameName(this, new string[]{"labTitle", "coinTitle"}, "title");
        this.costGrid.init(this.costList, typeof(ShopTipCostItem));
        UIEventListener.Get(this.btnDiamYellow).onClick = this.onClickDiamYellow;
        UIEventListener.Get(btnDiamGreen).onClick = this.onClickDiamGreen;
        UIEventListener.Get(this.btnPresent).onClick = this.onClickPresent;
        UIEventListener.Get(this.btnCoin).onClick = this.onClickCoin;
        UIEventListener.Get(this.btnGold).onClick = this.onClickGold;
        UIEventListener.Get(btnClose).onClick = this.onClickClose;
        UIEventListener.Get(this.btnCoinGrey).onClick = this.onCoinGrey;
    }
    private void onCoinGrey(GameObject go)
    {
        Proxy.textTipProxy.addText("暂未到银币购买时间");
    }

    void Awake()
    {
        this.init();
    }

    private void onClickDiamGreen(GameObject go)
    {
        int skinId = Proxy.shopTipProxy.selectedSkinId;
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
        // The green diamond button buys the skin at its discounted diamond price.
        int discount = Proxy.shopProxy.getDisCount(protocol.ITEM_TYPE.SKIN, skinIdBaseVo.Id);
        if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.DIAM, discount, true))
        {
            return;
        }
        // The request is sent only after the balance check passes; ShopTipProxy.onSkinBuy handles
        // the reply.
        new SkinBuyRqst(skinId, protocol.SHOP_TYPE.SHOP_NORMAL).send();
    }
    private void onClickPresent(GameObject go)
    {
        View.shopTipView.onClickPresent();
    }

    private void onClickCoin(GameObject go)
    {
        onHeroBuy(protocol.ITEM_TYPE.COIN);
    }
    private void onClickGold(GameObject go)
    {
        onHeroBuy(protocol.ITEM_TYPE.GOLD);
    }

    private void onClickDiamYellow(GameObject go)
    {
        onHeroBuy(protocol.ITEM_TYPE.DIAM);
    }
    //购买英雄
    private void onHeroBuy(protocol.ITEM_TYPE itemType)
    {
        int skinId = Proxy.shopTipProxy.selectedSkinId;
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
        // The price comes from the hero table for silver and gold, and from the shop discount for
        // diamonds; any other item type leaves the count at 0.
        int count = 0;
        switch (itemType)
        {
            case protocol.ITEM_TYPE.COIN:
                count = heroBaseVo.Silver;
                break;
            case protocol.ITEM_TYPE.GOLD:
                count = heroBaseVo.Gold;
                break;
            case protocol.ITEM_TYPE.DIAM:
                count = Proxy.shopProxy.getDisCount(protocol.ITEM_TYPE.HERO, heroBaseVo.Id);
                break;
        }
        if (!Proxy.userProxy.costItemEnough(itemType, count, true))
        {
            return;
        }
        // The purchase is made by hero id, not skin id; ShopTipProxy.onHeroBuy handles the reply.
        new HeroBuyRqst(skinIdBaseVo.HeroId, itemType, protocol.SHOP_TYPE.SHOP_NORMAL).send();
    }

    private void onClickClose(GameObject go)
    {
        Proxy.shopTipProxy.hide();
    }

    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        this.redraw();
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        this.redrawTitle();
        this.redrawShowItem();
        this.redrawCostGrid();
        this.redrawBtn();
    }

    private void redrawTitle()
    {
        int skinId = Proxy.shopTipProxy.selectedSkinId;
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
        // Quality -1 marks a hero purchase; any other value is a skin purchase or gift.
        this.labTitle.text = skinIdBaseVo.Quality == -1 ? "英雄购买" : "皮肤购买/赠送";
    }

    private void redrawShowItem()
    {
        this.baseHeroShowItem.updateData(new BaseHeroShowItemVo(Proxy.shopTipProxy.selectedSkinId));
    }
    private void redrawCostGrid()
    {
        this.costList.Clear();
        int skinId = Proxy.shopTipProxy.selectedSkinId;
        //英雄皮肤有两种
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
        if (skinIdBaseVo.Quality == -1)
        {
            // Silver and gold prices are left out when the tip was opened with isLimitDis, which
            // leaves only the diamond entry.
            if (!Proxy.shopTipProxy.isLimitDis)
            {
                if (heroBaseVo.Silver != 0)
                {
                    this.costList.Add(new ShopTipCostItemVo(protocol.ITEM_TYPE.COIN, heroBaseVo.Silver, Color.white, heroBaseVo.Silver));
                }
                if (heroBaseVo.Gold != 0)
                {
                    this.costList.Add(new ShopTipCostItemVo(protocol.ITEM_TYPE.GOLD, heroBaseVo.Gold, Color.white, heroBaseVo.Gold));
                }
            }
            // The diamond entry shows the discounted price against the full Diam price, so the
            // original-price marker appears whenever the two differ.
            if (heroBaseVo.DiamDis != 0)
            {
                int discount = Proxy.shopProxy.getDisCount(protocol.ITEM_TYPE.HERO, heroBaseVo.Id);
                this.costList.Add(new ShopTipCostItemVo(protocol.ITEM_TYPE.DIAM, discount, new Color(254f / 255f, 245f / 255f, 1f / 255f), heroBaseVo.Diam));
            }
        }
        else
        {
            // A skin with Num 0 gets no cost entry; otherwise Num is the original diamond price
            // and the discount is shown against it.
            if (skinIdBaseVo.Num != 0)
            {
                int discount = Proxy.shopProxy.getDisCount(protocol.ITEM_TYPE.SKIN, skinIdBaseVo.Id);
                this.costList.Add(new ShopTipCostItemVo(protocol.ITEM_TYPE.DIAM, discount, new Color(254f / 255f, 245f / 255f, 1f / 255f), skinIdBaseVo.Num));
            }
        }

        this.costGrid.flushData();
    }

    private void redrawBtn()
    {
        int skinId = Proxy.shopTipProxy.selectedSkinId;
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
        // The notice is cleared first, so the silver opening notice remains only when the time
        // check below sets it.
        this.coinTitle.text = string.Empty;
        if (skinIdBaseVo.Quality == -1)
        {
            // The coin and gold buttons follow the same isLimitDis and nonzero-price rules as the
            // cost entries.
            this.btnCoin.SetActive(!Proxy.shopTipProxy.isLimitDis && heroBaseVo.Silver != 0);
            this.btnGold.SetActive(!Proxy.shopTipProxy.isLimitDis && heroBaseVo.Gold != 0);
            this.btnDiamYellow.SetActive(!(heroBaseVo.Diam == 0));
            this.btnDiamGreen.SetActive(false);
            this.btnPresent.SetActive(false);
            this.btnCoinGrey.SetActive(false);
            // LimitTime must match this pattern exactly, or ParseExact throws a FormatException.
            DateTime begintime = DateTime.ParseExact(heroBaseVo.LimitTime, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.CurrentCulture);
            // Before the silver opening time, the silver button is swapped for the grey one, whose
            // click only shows a notice, and the title shows the opening date.
            if (begintime > Proxy.timeProxy.getNowDateTime())
            {
                this.btnCoin.SetActive(false);
                this.btnCoinGrey.SetActive(true);
                this.coinTitle.text = string.Format("{0}年{1}月{2}号开放银币购买", begintime.Year, begintime.Month, begintime.Day);
            }
        }
        else
        {
            this.btnCoin.SetActive(false);
            this.btnGold.SetActive(false);
            this.btnDiamYellow.SetActive(false);
            // The green diamond button is hidden once the player owns the skin; gifting stays
            // available.
            this.btnDiamGreen.SetActive(!Model.userVo.isSkinBuy(skinId));
            this.btnPresent.SetActive(true);
            this.btnCoinGrey.SetActive(false);
        }
        // The grid is laid out again after the buttons are toggled.
        this.btnGrid.Reposition();
    }
}
