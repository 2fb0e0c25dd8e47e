/*
 * Drives the hero, skin and fragment tabs of the shop. redraw rebuilds the hero-type tabs, the
 * not-owned toggle and the card grid for shopProxy.selectedTab and selectedHeroType. Cards are
 * built into heroList, split into rows of five in heroArrList, and rendered through a
 * UIWrapContentHelper over heroGrid's UIWrapContent. Each tab keeps its own not-owned flag.
 * BJumpToHeroInfoView makes show keep the hero type and scroll position, and show clears the flag
 * afterwards.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class ShopHeroPanel : MonoBehaviour
{
    public GameObject selectNotHave;
    public GameObject btnNothave;
    public GameObject noHero;

    public DataGroup heroGrid;
    public DataGroup tabGrid;

    public UIScrollView heroItems;

    private bool isInit = false;

    private UIWrapContentHelper _wrapContentHelper;
    public List<ShopHeroTabItemVo> tabList;
    public List<ShopHeroItemVo> heroList;
    public List<ShopHeroItemListVo> heroArrList;
    /// <summary>
    /// Only the hero, skin and fragment tabs have a flag here, and each starts false, so owned
    /// items are shown too.
    /// </summary>
    private Dictionary<ShopTabEnum, bool> tab2SelectNotHave = new Dictionary<ShopTabEnum, bool>
    {
        {ShopTabEnum.hero, false },
        { ShopTabEnum.skin, false },
        { ShopTabEnum.piece, false },
    };

    /// <summary>
    /// The list instances made here are passed to the grids in init and refilled in place by every
    /// redraw.
    /// </summary>
    public ShopHeroPanel()
    {
        tabList = new List<ShopHeroTabItemVo>();
        heroList = new List<ShopHeroItemVo>();
        heroArrList = new List<ShopHeroItemListVo>();
    }

    private void init()
    {
        if (isInit == true)
        {
            return;
        }

        isInit = true;
        
        Utils.setUiItemWithSameName(this, new string[] { "selectNotHave" }, "btnNothave");
        Utils.setUiItemWithSameName(this, new string[] { "heroGrid" }, "heroItems");
        Utils.setUiItemWithSameName(this, new string[] { "btnNothave", "heroItems", "tabGrid", "noHero"});

        heroGrid.init(heroArrList, typeof(ShopHeroItemList));
        tabGrid.init(tabList, typeof(ShopHeroTabItem));
        _wrapContentHelper = UIWrapContentHelper.Create(heroGrid.GetComponent<UIWrapContent>());

        UIEventListener.Get(btnNothave).onClick = onClickNothave;
    }

    private void onClickNothave(GameObject go)
    {
        var currentTab = Proxy.shopProxy.selectedTab;
        // Flips only the current tab's flag; the other tabs keep their setting.
        tab2SelectNotHave[currentTab] = !tab2SelectNotHave[currentTab];
        redraw();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        // Returning from hero info keeps the previous hero type; any other open resets it to 0.
        if (!Proxy.shopProxy.BJumpToHeroInfoView)
        {
            Proxy.shopProxy.selectedHeroType = 0;
        }
        redraw();

        // Cleared only after redraw, so redrawHeroGrid still sees it and skips the scroll reset.
        Proxy.shopProxy.BJumpToHeroInfoView = false;
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void selectTab(int heroType)
    {
        // Selecting the type that is already selected causes no redraw and no scroll reset.
        if (heroType == Proxy.shopProxy.selectedHeroType)
        {
            return;
        }

        Proxy.shopProxy.selectedHeroType = heroType;
        redraw();
    }

    public void redraw()
    {
        redrawTabGrid();
        redrawSelectNotHave();
        redrawHeroGrid();
    }
    
    private void redrawTabGrid()
    {
        tabList.Clear();
        // Always five tabs, for hero types 0 to 4; each is marked selected when it equals
        // selectedHeroType.
        for (int i = 0; i < 5; i++)
        {
            tabList.Add(new ShopHeroTabItemVo(i));
        }

        tabGrid.flushData();
    }

    private void redrawSelectNotHave()
    {
        selectNotHave.SetActive(tab2SelectNotHave[Proxy.shopProxy.selectedTab]);
    }

    private void redrawHeroGrid()
    {
        // Tabs other than these three add no cards, which leaves the grid empty and shows noHero.
        heroList.Clear();
        switch (Proxy.shopProxy.selectedTab)
        {
            case ShopTabEnum.hero:
                redrawTabHero();
                break;
            case ShopTabEnum.skin:
                redrawTabSkin();
                break;
            case ShopTabEnum.piece:
                redrawTabPiece();
                break;
        }

        heroArrList.Clear();
        List<ShopHeroItemVo> tmpShopHeroItemVoArr = null;
        for (int i = 0; i < heroList.Count; i++)
        {
            // Every fifth card starts a new row. For example, 12 cards give rows of 5, 5 and 2.
            if (i % 5 == 0)
            {
                tmpShopHeroItemVoArr = new List<ShopHeroItemVo>();
                heroArrList.Add(new ShopHeroItemListVo(tmpShopHeroItemVoArr));
            }
            
            if (tmpShopHeroItemVoArr != null)
            {
                tmpShopHeroItemVoArr.Add(heroList[i]);
            };
        }

        // The callback is replaced on every redraw; a recycled object whose index is past the last
        // row is hidden.
        _wrapContentHelper.OnRenderEvent = (o, index) =>
        {
            if (index >= heroArrList.Count)
            {
                o.SetActive(false);
                return;
            }

            heroGrid.flushItem(o, index);
        };
        //如果从英雄信息界返回,就不重置
        if (!Proxy.shopProxy.BJumpToHeroInfoView)
        {
            this.heroItems.ResetPosition();
            this._wrapContentHelper.ResetScroll();
        }
        _wrapContentHelper.Refresh(heroArrList.Count,false);

        noHero.SetActive(heroList.Count <= 0);
    }

    private void redrawTabHero()
    {
        // The list from CopyUtils.CreateNewList is sorted and filtered here, then passed to
        // RecoverToListInt once heroList holds the card VOs.
        var heroList = CopyUtils.CreateNewList(Proxy.heroProxy.getHeroList(Proxy.shopProxy.selectedHeroType));
        heroList.Sort((int a, int b) =>
        {
            var skinObj = BaseData.SkinIdBaseMap[a];
            var skinObj1 = BaseData.SkinIdBaseMap[b];
            var heroObj = BaseData.HeroBaseMap[skinObj.HeroId];
            var heroObj1 = BaseData.HeroBaseMap[skinObj1.HeroId];
            var isBuy = Model.userVo.isSkinBuy(a);
            var isBuy1 = Model.userVo.isSkinBuy(b);

            // Unowned entries come first, because false sorts before true; then higher ShopId
            // comes first. For example: unowned ShopId 9, unowned ShopId 4, then owned ShopId 12.
            if (isBuy != isBuy1)
            {
                return isBuy.CompareTo(isBuy1);
            }

            if (heroObj.ShopId != heroObj1.ShopId)
            {
                return heroObj1.ShopId.CompareTo(heroObj.ShopId);
            }

            return 0;
        });
        redrawTabHeroInfo(heroList);
        CopyUtils.RecoverToListInt(heroList);
    }

    private void redrawTabSkin()
    {
        var skinList = CopyUtils.CreateNewList(Proxy.heroProxy.getSkinList(Proxy.shopProxy.selectedHeroType));
        skinList.Sort((int a, int b) =>
        {
            var skinObj = BaseData.SkinIdBaseMap[a];
            var skinObj1 = BaseData.SkinIdBaseMap[b];
            var isBuy = Model.userVo.isSkinBuy(a); ;
            var isBuy1 = Model.userVo.isSkinBuy(b);

            if (isBuy != isBuy1)
            {
                return isBuy.CompareTo(isBuy1);
            }
            // Within the same owned state, skins with a higher Pid come first.
            if (skinObj.Pid != skinObj1.Pid)
            {
                return skinObj1.Pid.CompareTo(skinObj.Pid);
            }
            return 0;
        });
        redrawTabHeroInfo(skinList);
        CopyUtils.RecoverToListInt(skinList);
    }

    private void redrawTabHeroInfo(List<int> selectedSkinList)
    {
        if (tab2SelectNotHave[Proxy.shopProxy.selectedTab])
        {
            // The loop walks backwards, so RemoveAt never shifts entries that have not been
            // checked yet.
            for (int i = selectedSkinList.Count - 1; i >= 0; i--)
            {
                if (Model.userVo.isSkinBuy(selectedSkinList[i]))
                {
                    selectedSkinList.RemoveAt(i);
                }
            }
        }

        for (int i = 0; i < selectedSkinList.Count; i++)
        {
            // Built with the default isLimitDis of false.
            heroList.Add(new ShopHeroItemVo(selectedSkinList[i]));
        }
    }

    private void redrawTabPiece()
    {
        var commonSuiShopList = Proxy.shopProxy.getCommonSuiShopList();
        // With the not-owned flag set, fragment entries whose skin is already bought are removed.
        // A null list produces no cards.
        if (commonSuiShopList != null && tab2SelectNotHave[Proxy.shopProxy.selectedTab])
        {
            for (int i = commonSuiShopList.Count - 1; i >= 0; i--)
            {
                var commonSuiShop = commonSuiShopList[i];
                var isBuySkin = Model.userVo.isSkinBuy(Proxy.shopProxy.getPieceSkinId(commonSuiShop.Id));

                if (isBuySkin)
                {
                    commonSuiShopList.RemoveAt(i);
                }
            }
        }
        
        if (commonSuiShopList != null)
        {
            for (int i = 0; i < commonSuiShopList.Count; i++)
            {
                heroList.Add(new ShopHeroItemVo(commonSuiShopList[i]));
            }
        }
    }
}
