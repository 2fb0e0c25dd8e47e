/*
 * Defines a hero-type tab. The VO takes its label from getHeroTypeDesc and is selected when its
 * type equals shopProxy.selectedHeroType. A click passes the type to ShopHeroPanel.selectTab only
 * if the shop view exists, is active in the hierarchy and has a hero panel.
 */
using UnityEngine;

public class ShopHeroTabItemVo : BaseTabItemVo
{
    public int heroType;

    public ShopHeroTabItemVo(int heroType):base(Proxy.heroProxy.getHeroTypeDesc(heroType), heroType == Proxy.shopProxy.selectedHeroType)
    {
        this.heroType = heroType;
    }
}

public class ShopHeroTabItem : BaseTabItem
{
    private ShopHeroTabItemVo shopHeroTabItemVo;

    protected override void onClickItem(GameObject go)
    {
        if (Proxy.shopProxy.view && Proxy.shopProxy.view.gameObject.activeInHierarchy && Proxy.shopProxy.view.shopHeroPanel != null)
        {
            Proxy.shopProxy.view.shopHeroPanel.selectTab(shopHeroTabItemVo.heroType);
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // Data of any other type hides the tab.
        shopHeroTabItemVo = data as ShopHeroTabItemVo;

        if (shopHeroTabItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
    }
}
