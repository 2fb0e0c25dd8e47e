/*
 * Tab for the defeat effect panel: the vo is marked selected when its type equals the proxy's
 * selectUserDefeatEffectType at construction, and a click passes the type to the panel's
 * selectTab.
 */
using UnityEngine;

public class UserDefeatEffectTabItemVo : BaseTabItemVo
{
    public UserDefeatEffectTabEnum effctType;

    public UserDefeatEffectTabItemVo(string labName, UserDefeatEffectTabEnum tmpEffectType)
        :
        base(labName, tmpEffectType == Proxy.userProxy.selectUserDefeatEffectType, 0)
    {
        this.effctType = tmpEffectType;
    }
}

public class UserDefeatEffectTabItem : BaseTabItem
{
    private UserDefeatEffectTabItemVo userDefeatEffectTabItemVo;

    protected override void onClickItem(GameObject go)
    {
        Proxy.userProxy.view.userDefeatEffectPanel.selectTab(userDefeatEffectTabItemVo.effctType);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        // The vo kept here is the one the click handler reads its effect type from.
        userDefeatEffectTabItemVo = data as UserDefeatEffectTabItemVo;

        if (userDefeatEffectTabItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }

        this.gameObject.SetActive(true);
    }
}
