/*
 * Shows one currency's icon and amount and keeps them current. updateData fills the row from a
 * UserMoneyItemVo and subscribes to the event named after the item type. OnDisable drops that
 * subscription and OnEnable restores it. When the event carries the same item id, or no
 * CommonItem, the row is rebuilt from a fresh vo of the same item.
 */
using UnityEngine;

/// <summary>
/// One currency of the bar: its icon and the amount the player holds, redrawn when that amount
/// changes.
/// </summary>
public class UserMoneyItem : BaseItemRender
{
    public UISprite icon;
    public UILabel labCount;

    private UserMoneyItemVo vo;
    private string listenType;
    private bool isInit;

    /// <summary>
    /// Guarded so the field binding runs once, whichever of Awake or an early updateData call comes
    /// first.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "icon", "labCount" });
    }

    void Awake()
    {
        init();
    }

    void OnEnable()
    {
        if (vo != null)
        {
            listen(vo.commonItem.ItemType.ToString());
        }
    }

    void OnDisable()
    {
        listen(null);
    }

    /// <summary>
    /// UserVo announces each change under the name of the item type.
    /// </summary>
    private void listen(string itemType)
    {
        // Removing the previous listener first keeps at most one subscription, so a repeated
        // updateData or the null from OnDisable leaves no stale listener behind.
        if (listenType != null)
        {
            Model.eventManager.removeEventListener(listenType, onItemUpdate);
        }
        listenType = itemType;
        if (listenType != null)
        {
            Model.eventManager.addEventListener(listenType, onItemUpdate);
        }
    }

    private void onItemUpdate(GameEventArgs e)
    {
        protocol.CommonItem commonItem = e.data as protocol.CommonItem;
        if (commonItem == null || commonItem.ItemId == vo.commonItem.ItemId)
        {
            updateData(new UserMoneyItemVo(vo.commonItem));
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as UserMoneyItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        icon.spriteName = vo.icon;
        labCount.text = vo.labCount;
        listen(vo.commonItem.ItemType.ToString());
    }
}
