/*
 * Provides the tab data and the renderer for the mode tabs in HeroStarGoodPanel.
 */
using UnityEngine;

public class HeroStarTabItemVo : BaseTabItemVo
{
    public HeroStarTabEnum currentTabEnum;
    public HeroStarTabItemVo(string labName, HeroStarTabEnum heroStarTabEnum)
        :base(labName, heroStarTabEnum == Proxy.battlePrepareProxy.selectedTab, 0)
    {
        this.currentTabEnum = heroStarTabEnum;
    }

}

public class HeroStarTabItem : BaseTabItem
{
    private HeroStarTabItemVo heroStarTabItemVo;

   override protected void onClickItem(GameObject go)
    {
        if(View.battlePrepareView != null)
        {
            // Nothing happens if the battle-prepare view does not exist. Otherwise the mode change
            // goes through selectTab, which ignores the tab that is already selected.
            View.battlePrepareView.heroStarGoodPanel.selectTab(heroStarTabItemVo.currentTabEnum);
        }       
    }
   override public void updateData(object data)
    {
        base.updateData(data);
        this.heroStarTabItemVo = data as HeroStarTabItemVo;
        if (heroStarTabItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
    }
}
