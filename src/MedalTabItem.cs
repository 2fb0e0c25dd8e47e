/*
 * Tab for the medal view. The vo marks itself selected when its enum equals
 * medalProxy.selectedTab, and clicking asks View.medalView to switch to that tab.
 */
using UnityEngine;

public class MedalTabItemVo : BaseTabItemVo
{
    public MedalTabEnum medalTabEnum;

    public MedalTabItemVo(string labName, MedalTabEnum medalTabEnum)
        : base(labName, medalTabEnum == Proxy.medalProxy.selectedTab, 0)
    {
        this.medalTabEnum = medalTabEnum;
    }
}
public class MedalTabItem : BaseTabItem
{
    private MedalTabItemVo medalTabItemVo;

    public MedalTabItem()
    {
    }

	protected override void onClickItem(GameObject go)
    {
        View.medalView.selectTab(medalTabItemVo.medalTabEnum);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.medalTabItemVo = data as MedalTabItemVo;
        if (this.medalTabItemVo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
    }
}
