/*
 * Tab header that also hosts a grid of sub-tabs. initItem binds the sub grid with no list, and
 * updateData fills it from the item data, shows or hides and colours the sub tip, or hides the
 * whole item when given no data. Clicking selects the tab in the user view.
 */
using UnityEngine;

/**
 * 标题架
 */
public class UserTabItem : BaseTabItem
{
    UserTabItemVo userTabItemVo;

    public DataGroup subGrid;
    public UILabel   subTip;
    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new[]{"subGrid", "subTip"});
        subGrid.init(null, typeof(UserTabSubItem));
    }

    protected override void onClickItem(GameObject go)
    {
        View.userView.selectTab(userTabItemVo.userTabEnum);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        userTabItemVo = data as UserTabItemVo;

        if (userTabItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        subGrid.flushData(userTabItemVo.userTabSubItemVos);
        subTip.gameObject.SetActive(userTabItemVo.showSubTip);
        subTip.color = userTabItemVo.subTipColor;
    }
}
