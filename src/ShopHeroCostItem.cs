/*
 * Defines a cost entry that can also show the original, undiscounted price, plus the renderer that
 * adds this to BaseCostItem. origin is true only when the price differs from originCount. For
 * example, (DIAM, 80, 100) shows "100" as the original, while (DIAM, 100, 100) and the
 * two-argument constructor hide it.
 */
using UnityEngine;

public class ShopHeroCostItemVo : BaseCostItemVo
{
    public string labOrigin;
    public bool origin;

    public ShopHeroCostItemVo(protocol.ITEM_TYPE itemType, int count, int originCount) : base(itemType, count)
    {
        origin = count != originCount;
        labOrigin = originCount.ToString();
    }

    public ShopHeroCostItemVo(protocol.ITEM_TYPE itemType, int count) : base(itemType, count)
    {
        origin = false;
        labOrigin = "";
    }
}

public class ShopHeroCostItem : BaseCostItem
{
    public UILabel labOrigin;
    public GameObject origin;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "labOrigin" }, "origin");
        Utils.setUiItemWithSameName(this, new string[] { "origin" });
    }

    public override void updateData(object data)
    {
        // The base display is updated first, then the original-price parts.
        base.updateData(data);

        init();

        var vo = data as ShopHeroCostItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        labOrigin.text = vo.labOrigin;
        origin.SetActive(vo.origin);
    }
}
