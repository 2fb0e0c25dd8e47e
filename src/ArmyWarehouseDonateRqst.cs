/*
 * Wraps id in an ArmyWarehouseDonateRequest and attaches it to a new Request tagged
 * MSG.ArmyWarehouseDonate.
 */
using protocol;

public class ArmyWarehouseDonateRqst : BaseRqst
{
    public ArmyWarehouseDonateRqst(int id) : base(MSG.ArmyWarehouseDonate)
    {
        this.request = new Request();

        ArmyWarehouseDonateRequest requestInfo = new ArmyWarehouseDonateRequest();
		requestInfo.id = id;
		this.request.armyWarehouseDonateRequest = requestInfo;
    }

}
