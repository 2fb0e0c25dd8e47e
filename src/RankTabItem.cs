/*
 * Tab entry whose vo is marked selected when its RankTabEnum equals Proxy.rankProxy.selectedTab at
 * construction.
 */
using UnityEngine;

public class RankTabItemVo : BaseTabItemVo
{
    public RankTabEnum rankTabEnum;

    public RankTabItemVo(string labName, RankTabEnum rankTabEnum)
        : base(labName, rankTabEnum == Proxy.rankProxy.selectedTab)
    {
        this.rankTabEnum = rankTabEnum;
    }
}

public class RankTabItem : BaseTabItem
{
    RankTabItemVo rankTabItemVo;

    /// <summary>
    /// Empty override, so tapping a tab does nothing here.
    /// </summary>
    protected override void onClickItem(GameObject go)
    {
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // Data that is not a RankTabItemVo hides the tab.
        rankTabItemVo = data as RankTabItemVo;
        if (rankTabItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
    }
}
