/*
 * Tab entries for the turntable view. Each Vo records its lottery type and, only at construction,
 * whether that type matches the proxy's selectedTab, so the view must rebuild the Vos after every
 * tab change. Clicking an item passes its type to the view's selectTab. An item given anything
 * other than a Vo hides itself.
 */
using UnityEngine;
using protocol;

public class TurnTableTwoTabItemVo : BaseTabItemVo
{
    public LOTTERY_TYPE currentTabEnum;
    public TurnTableTwoTabItemVo(string labName, LOTTERY_TYPE shopTabEnum)
        : base(labName, shopTabEnum == Proxy.turnTableTwoProxy.selectedTab)
    {
        this.currentTabEnum = shopTabEnum;
    }
}

public class TurnTableTwoTabItem : BaseTabItem
{
    private TurnTableTwoTabItemVo shopTabItemVo;

    protected override void onClickItem(UnityEngine.GameObject go)
    {
        View.turnTableTwoView.selectTab(shopTabItemVo.currentTabEnum);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        shopTabItemVo = data as  TurnTableTwoTabItemVo;
        if (null == shopTabItemVo)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
    }
}
