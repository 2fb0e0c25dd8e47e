/// <summary>
/// Sends one id under CrystalShopBuy, wrapped in its request type on a new protocol.Request.
/// </summary>
public class CrystalShopBuyRqst : BaseRqst
{
	public CrystalShopBuyRqst(int id) : base(protocol.MSG.CrystalShopBuy)
	{
		request = new protocol.Request();
		protocol.CrystalShopBuyRequest crystalShopBuyRequest = new protocol.CrystalShopBuyRequest();
		crystalShopBuyRequest.id = id;
		request.crystalShopBuyRequest = crystalShopBuyRequest;
	}
}
