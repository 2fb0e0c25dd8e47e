/*
 * Copies name and the IsUseDiam flag into an ArmyCreateRequest on a new Request tagged
 * MSG.ArmyCreate.
 */
using protocol;

public class ArmyCreateRqst : BaseRqst
{
    public ArmyCreateRqst(string name, bool IsUseDiam) : base(MSG.ArmyCreate)
    {
        this.request = new Request();

        ArmyCreateRequest requestInfo = new ArmyCreateRequest();
		requestInfo.name = name;
		requestInfo.IsUseDiam = IsUseDiam;
		this.request.armyCreateRequest = requestInfo;
    }

}
