/*
 * Builds a single-item query keyed by both ITEM_TYPE and ItemId, wrapped in an ItemNumRequest
 * tagged MSG.ItemNum.
 */
using protocol;

/// <summary>
/// 获取道具
/// </summary>
public class ItemNumRqst : BaseRqst {
	public ItemNumRqst(ITEM_TYPE ItemType, int ItemId) : base(MSG.ItemNum) {
		request = new Request();
		ItemNumRequest realRequest = new ItemNumRequest();
		realRequest.ItemType = ItemType;
		realRequest.ItemId = ItemId;
		request.itemNumRequest = realRequest;
	}
}
