/*
 * Cost entries for the purchase tip: the vo builds each entry's item name and original-price text,
 * and the item shows them, revealing the original-price marker only when the shown price differs
 * from the original.
 */
using UnityEngine;

//折扣卫商物资 vo
public class ShopTipCostItemVo : BaseCostItemVo
{
    public string labName;
    public string labOrigin;
    public bool origin;
    public ShopTipCostItemVo(protocol.ITEM_TYPE itemType, int count, Color countColor,int originCount) : base(itemType, count, countColor)
    {
        // A discount is marked when the shown count differs from the original; for example, count
        // 80 with originCount 100 gives true and labOrigin "100".
        this.origin = !(count == originCount);
        this.labOrigin = originCount.ToString();
        this.labName = Proxy.userProxy.getItemName(itemType);
    }
}
//折扣商物资 item
public class ShopTipCostItem : BaseCostItem
{
    public UILabel labName;
    public UILabel labOrigin;
    public GameObject origin;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[]{"labOrigin"},"origin");
        Utils.setUiItemWithSameName(this, new string[] { "origin", "labName" });
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        ShopTipCostItemVo shopTipCostItemVo = data as ShopTipCostItemVo;
        if (shopTipCostItemVo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        // With the original price visible, the count label moves down to y -14; otherwise it sits
        // at y -4.
        this.labCount.transform.localPosition = shopTipCostItemVo.origin ? new Vector3(46,-14,0) : new Vector3(46,-4, 0); 
        this.labOrigin.text = shopTipCostItemVo.labOrigin;
        this.origin.SetActive(shopTipCostItemVo.origin);
        this.labName.text = shopTipCostItemVo.labName;
    }
}
