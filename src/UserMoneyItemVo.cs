/*
 * Wraps one item for the currency display: each constructor either takes a CommonItem or builds
 * one from a type and id, then hands it to init, which stores it and reads its icon from the user
 * proxy and its held amount, as text, from the user model.
 */
using protocol;

/**
 * 货币项数据
 */
public class UserMoneyItemVo
{
    /** 数量*/
    public string      labCount;
    /** 图标*/
    public string      icon;
    /** 道具数据*/
    public CommonItem  commonItem;

    /** 构造函数 
   	 * @param	commonItem	道具数据*/
    public UserMoneyItemVo(CommonItem commonItem)
    {
        init(commonItem);
    }

    public UserMoneyItemVo(int itemType, int itemId)
    {
        var vo = new CommonItem();
        vo.ItemType = (ITEM_TYPE) itemType;
        vo.ItemId = itemId;
        init(vo);
    }

    public UserMoneyItemVo(ITEM_TYPE itemType, int itemId)
    {
        var vo = new CommonItem();
        vo.ItemType = itemType;
        vo.ItemId = itemId;
        init(vo);
    }

    private void init(CommonItem commonItem)
    {
        this.commonItem = commonItem;
        icon = Proxy.userProxy.getItemIcon(commonItem);
        labCount = Model.userVo.getItemValue(commonItem).ToString();
    }

}
