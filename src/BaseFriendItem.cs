/*
 * Extends the user item renderer with a friend's online-state icon, state label and an optional
 * do-not-disturb marker, filled from a BaseFriendItemVo. The base class binds and fills its own
 * widgets first, then this class adds the online-state ones.
 */
using UnityEngine;

public class BaseFriendItem : BaseUserItem
{
    public UISprite onlineState;
    public UILabel labOnlineState;
    public UISprite friendDND;

    protected override void initItem()
    {
        // Base widgets are bound first, then the online-state and do-not-disturb widgets are bound
        // by name.
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "labOnlineState", "onlineState" }, "onlineState");
        Utils.setUiItemWithSameName(this, new string[] { "friendDND" });
    }

    public override void updateData(System.Object data)
    {
        base.updateData(data);
        init();
        BaseFriendItemVo vo = data as BaseFriendItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labOnlineState.text = vo.labOnlineState;
        labOnlineState.color = vo.onlineStateColor;
        onlineState.spriteName = vo.onlineState;
        // The do-not-disturb marker is optional in the prefab, so the code checks it for null
        // before toggling it.
        if (friendDND != null) {
            friendDND.gameObject.SetActive(vo.friendDND);
        }
    }
}
