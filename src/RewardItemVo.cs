/*
 * Builds the view data for a reward slot from a CommonItem, or from a type, id and count that are
 * first wrapped into a CommonItem. The item type picks one of three shapes: a medal, a head frame,
 * or any other reward.
 */
using protocol;

public class RewardItemVo
{
	#region properties

	public BaseRewardItemVo baseRewardItemVo;
	public BaseMedalItemVo baseMedalItemVo;
	public string bgIcon;
	public string headNameStr;
	#endregion
	
	public RewardItemVo(CommonItem commonItem)
	{
		init(commonItem);
	}
	
	public RewardItemVo(int itemType, int itemId, int itemNum)
	{
		init((ITEM_TYPE)itemType, itemId, itemNum);
	}
	
	public RewardItemVo(ITEM_TYPE itemType, int itemId, int itemNum)
	{
		init(itemType, itemId, itemNum);
	}
	
	private void init(ITEM_TYPE itemType, int itemId, int itemNum)
	{
		CommonItem commonItem = new CommonItem();
		commonItem.ItemType = itemType;
		commonItem.ItemId = itemId;
		commonItem.ItemNum = itemNum;
		init(commonItem);
	}
	
	private void init(CommonItem commonItem)
	{
		// Only one sub-object is set per shape, and RewardItem passes the null ones on to its
		// child views. Medals and ordinary rewards use the "isNullSprite" frame name.
		if (commonItem.ItemType == ITEM_TYPE.MEDAL_ID)
		{
			baseRewardItemVo = null;
			bgIcon = "isNullSprite";
			baseMedalItemVo = new BaseMedalItemVo(commonItem);
		}
		else if (commonItem.ItemType == ITEM_TYPE.HEAD_BOX_ID)
		{
			baseMedalItemVo = null;
			baseRewardItemVo = null;
			bgIcon = Proxy.userProxy.getItemIcon(commonItem);
			// headNameStr stays null when the frame id has no entry in PictureFrameBaseMap.
			if (BaseData.PictureFrameBaseMap.ContainsKey(commonItem.ItemId))
			{
				headNameStr = BaseData.PictureFrameBaseMap[commonItem.ItemId].Name;
			}
		}
		else
		{
			baseMedalItemVo = null;
			bgIcon = "isNullSprite";
			baseRewardItemVo = new BaseRewardItemVo(commonItem);
		}
	}
	
}
