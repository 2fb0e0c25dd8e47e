/*
 * Wraps id in an ArmyShopBuyRequest on a new Request tagged MSG.ArmyShopBuy.
 */
using protocol;

public class ArmyShopBuyRqst : BaseRqst
{
    public ArmyShopBuyRqst(int id) : base(MSG.ArmyShopBuy)
    {
        this.request = new Request();

        ArmyShopBuyRequest requestInfo = new ArmyShopBuyRequest();
		requestInfo.id = id;
		this.request.armyShopBuyRequest = requestInfo;
    }

}
