/*
 * Renders one sub-tab from a UserTabSubItemVo, setting its name and background colour, or hiding
 * itself when given no data. Clicking passes its sub-tab enum to the user view. init runs from
 * both Awake and updateData under the isInit guard, since either may come first.
 */
using protocol;
using UnityEngine;

/**
 * 标题架
 */
public class UserTabSubItem : BaseItemRender
{
    public UISprite bg;
    public UILabel  labName;
    private bool    isInit;

    private UserTabSubItemVo userTabSubItemVo;

    private void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.setUiItemWithSameName(this, new[]{"labName", "bg"});

        UIEventListener.Get(gameObject).onClick = onClickItem;
    }
    
    void onClickItem(GameObject go)
    {
        View.userView.selectTabSub(userTabSubItemVo.userTabSubEnum);
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        userTabSubItemVo = data as UserTabSubItemVo;

        if (userTabSubItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labName.text = userTabSubItemVo.labName;
        bg.color = userTabSubItemVo.bgColor;
    }
}
