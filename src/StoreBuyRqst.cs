/*
 * Builds a regular store purchase of num units of id, with ITEM_TYPE also carried, wrapped in a
 * StoreBuyRequest under MSG.StoreBuy.
 */
using protocol;

/// <summary>
/// 普通商城购买
/// </summary>
public class StoreBuyRqst : BaseRqst {
	public StoreBuyRqst(int id, int num, ITEM_TYPE itemType) : base(MSG.StoreBuy) {
		request = new Request();
		StoreBuyRequest realRequest = new StoreBuyRequest();
		realRequest.id = id;
		realRequest.num = num;
		realRequest.itemType = itemType;
		request.storeBuyRequest = realRequest;
	}
}
