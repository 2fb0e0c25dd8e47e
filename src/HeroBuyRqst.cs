/// <summary>
/// Sends a hero id with an item type and a shop type under HeroBuy, copied into a HeroBuyRequest on
/// a new protocol.Request.
/// </summary>
public class HeroBuyRqst : BaseRqst
{
	public HeroBuyRqst(int heroId, protocol.ITEM_TYPE itemType, protocol.SHOP_TYPE shopType) : base(protocol.MSG.HeroBuy)
	{
		request = new protocol.Request();
		protocol.HeroBuyRequest heroBuyRequest = new protocol.HeroBuyRequest();
		heroBuyRequest.heroId = heroId;
		heroBuyRequest.itemType = itemType;
		heroBuyRequest.shopType = shopType;
		request.heroBuyRequest = heroBuyRequest;
	}
}
