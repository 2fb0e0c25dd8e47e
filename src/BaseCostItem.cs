/*
 * Shows a cost entry as an icon sprite plus a count label, taking the text, color and sprite name
 * from a BaseCostItemVo. Widgets are bound once through init, which Awake and updateData both
 * call, and data of any other type hides the item.
 */
using UnityEngine;

public class BaseCostItem : BaseItemRender {
    public UISprite icon;
    public UILabel labCount;

    private bool isInit;

    /// <summary>
    /// The isInit guard makes initItem run exactly once, whichever of Awake or updateData reaches
    /// it first.
    /// </summary>
    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        initItem();
    }
    
    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "labCount", "icon" });
    }
    
    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        BaseCostItemVo vo = data as BaseCostItemVo;
        // A null or non-BaseCostItemVo argument fails the as-cast, so the whole item is hidden
        // instead of showing stale values.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labCount.text = vo.labCount;
        labCount.color = vo.countColor;
        icon.spriteName = vo.icon;
    }
}
