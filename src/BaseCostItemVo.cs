/*
 * Describes an item cost or reward for display: its type, id, amount, icon name, and the amount
 * text with its color. Every constructor except the empty one funnels into the four-argument init,
 * which fills all fields and resolves the icon through Proxy.userProxy.getItemIcon. The shorter
 * overloads supply item id 0 and a white color.
 */
using UnityEngine;
using protocol;


public class BaseCostItemVo
{
	public string labCount;
	public string icon;
	public Color countColor;
	
	public ITEM_TYPE itemType;
	public int itemId; 
	public int count;
    /// <summary>
    /// Leaves every field at its default, with no icon lookup, so the caller must fill the fields.
    /// </summary>
    public BaseCostItemVo() { }
    public BaseCostItemVo(ITEM_TYPE itemType,int count)
	{
		init (itemType, count);
	}
	/// <summary>
	/// The int is cast to ITEM_TYPE without any range check.
	/// </summary>
	public BaseCostItemVo(int itemType,int count)
	{
		init ((ITEM_TYPE)itemType, count);
	}
	public BaseCostItemVo(ITEM_TYPE itemType,int itemId,int itemNum)
	{
		init (itemType, itemId, itemNum);
	}
	public BaseCostItemVo(int itemType,int itemId,int itemNum)
	{
		init ((ITEM_TYPE)itemType, itemId, itemNum);
	}
	public BaseCostItemVo(int itemType,int itemId,int itemNum, Color countColor)
	{
		init ((ITEM_TYPE)itemType, itemId, itemNum, countColor);
	}
	public BaseCostItemVo(ITEM_TYPE itemType,int itemId,int itemNum, Color countColor)
	{
		init (itemType, itemId, itemNum, countColor);
	}
	
	public BaseCostItemVo(ITEM_TYPE itemType,int count, Color countColor)
	{
		init (itemType, count, countColor);
	}
	
	public BaseCostItemVo(CommonItem commonItem, string labCount , Color countColor)
	{
		init(commonItem.ItemType, commonItem.ItemId, commonItem.ItemNum, countColor);
		// Overwrites the amount text set by init, so the caller's string is shown while count
		// keeps the numeric amount.
		this.labCount = labCount;
	}
	public BaseCostItemVo(CommonItem commonItem)
	{
		init(commonItem.ItemType,commonItem.ItemId,commonItem.ItemNum);
	}
	
	public BaseCostItemVo(CommonItem commonItem,Color countColor)
	{
		init(commonItem.ItemType, commonItem.ItemId, commonItem.ItemNum, countColor);
	}
	
	protected void init(ITEM_TYPE itemType, int count)
	{
        init(itemType, count, Color.white);
	}
	/// <summary>
	/// Count-only costs are stored with item id 0; for example (GOLD, 500) becomes type GOLD, id 0,
	/// count 500, text "500".
	/// </summary>
	protected void init(ITEM_TYPE itemType, int count, Color countColor)
	{
		init(itemType, 0, count,countColor);
	}
	
	protected void init(ITEM_TYPE itemType, int itemId, int count)
	{
        init(itemType, itemId, count, Color.white);
	}
	protected void init(ITEM_TYPE itemType, int itemId, int count, Color countColor)
	{
		this.itemType = itemType;
		this.itemId = itemId; 
		this.count = count;
		this.icon = Proxy.userProxy.getItemIcon (itemType, itemId, false);
		this.labCount = count.ToString();
        this.countColor = countColor;
	}
}
