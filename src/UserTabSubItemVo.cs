/*
 * Sub-tab data: the background is plain white when this is the proxy's selected sub-tab, else
 * white with alpha A6; the label comes from the proxy's name map.
 */
using UnityEngine;

/// <summary>
/// 标签子项数据
/// </summary>
public class UserTabSubItemVo
{
    public string labName;
    public Color bgColor;
    public UserTabSubEnum userTabSubEnum;

    public UserTabSubItemVo(UserTabSubEnum userTabSubEnum)
    {
        this.userTabSubEnum = userTabSubEnum;
        bgColor = userTabSubEnum == Proxy.userProxy.selectedTabSub ? Color.white : Utils.hexToColor("FFFFFFA6");
        labName = Proxy.userProxy.tabSubNames[userTabSubEnum];
    }
}
