/*
 * Builds and renders the tabs of the friend gift popup. A tab is highlighted when it matches the
 * proxy's selectedFriendTab. A click travels from the passport view through the reward panel and
 * the upgrade panel to reach the friend panel's selectTab.
 */
using UnityEngine;

public class PassportUpFriendTabItemVo : BaseTabItemVo
{
    public PassportUpFriendTabEnum passportUpFriendTabEnum;
    public PassportUpFriendTabItemVo(string labName, PassportUpFriendTabEnum passportUpFriendTabEnum) : base(labName, passportUpFriendTabEnum == Proxy.passportProxy.selectedFriendTab, 0)
    {
        this.passportUpFriendTabEnum = passportUpFriendTabEnum;
    }
}

public class PassportUpFriendTabItem : BaseTabItem
{
    private PassportUpFriendTabItemVo passportUpFriendTabItemVo;
    protected override void onClickItem(GameObject go)
    {
        // Every panel in this chain must be bound, or the click throws before any tab changes.
        Proxy.passportProxy.view.passportRewardPanel.passportUpPanel.passportUpFriendPanel.selectTab(passportUpFriendTabItemVo.passportUpFriendTabEnum);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        passportUpFriendTabItemVo = (data as PassportUpFriendTabItemVo);
        if (passportUpFriendTabItemVo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
    }
}
