/// <summary>
/// Cost entry for the medal tip. The vo adds the item type's display name, fetched from userProxy
/// when it is built, to the base cost data. The item binds labName on top of whatever the base cost
/// item renders, and hides itself when it is given data of any other type.
/// </summary>
public class MedalTipCostItemVo : BaseCostItemVo
{
    public string labName;
    public MedalTipCostItemVo(protocol.ITEM_TYPE itemType,int count)
        : base(itemType, count)
    {
        this.labName = Proxy.userProxy.getItemName(itemType);
    }
}
public class MedalTipCostItem : BaseCostItem
{
    public UILabel labName;

    public MedalTipCostItem()
    {
    }

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "labName" }, string.Empty);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        MedalTipCostItemVo medalTipCostItemVo = data as MedalTipCostItemVo;
        if (medalTipCostItemVo == null)
        {
            base.gameObject.SetActive(false);
            return;
        }
        base.gameObject.SetActive(true);
        this.labName.text = medalTipCostItemVo.labName;
    }
}
