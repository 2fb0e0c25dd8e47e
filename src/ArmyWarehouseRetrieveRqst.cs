/*
 * Wraps id in an ArmyWarehouseRetrieveRequest and attaches it to a new Request tagged
 * MSG.ArmyWarehouseRetrieve.
 */
using protocol;

public class ArmyWarehouseRetrieveRqst : BaseRqst
{
    public ArmyWarehouseRetrieveRqst(int id) : base(MSG.ArmyWarehouseRetrieve)
    {
        this.request = new Request();

        ArmyWarehouseRetrieveRequest requestInfo = new ArmyWarehouseRetrieveRequest();
		requestInfo.id = id;
		this.request.armyWarehouseRetrieveRequest = requestInfo;
    }

}
