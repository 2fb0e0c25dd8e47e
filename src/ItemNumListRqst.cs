/*
 * Builds the item-list query for one ITEM_TYPE, wrapped in an ItemNumListRequest under
 * MSG.ItemNumList.
 */
using protocol;

/// <summary>
/// 获取物品列表
/// </summary>
public class ItemNumListRqst : BaseRqst {
	public ItemNumListRqst(ITEM_TYPE ItemType) : base(MSG.ItemNumList) {
		request = new Request();
		ItemNumListRequest realRequest = new ItemNumListRequest();
		realRequest.ItemType = ItemType;
		request.itemNumListRequest = realRequest;
	}
}
