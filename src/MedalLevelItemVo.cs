/*
 * Builds tab data labelled with the level, marked selected when it equals the proxy's
 * selectedShopLevel.
 */
using UnityEngine;
using protocol;

public class MedalLevelItemVo : BaseTabItemVo
{
    public int level;

    public MedalLevelItemVo(int level)
        : base(level.ToString(), level == Proxy.medalProxy.selectedShopLevel)
    {
        this.level = level;
    }
}
