/*
 * Wraps searchName in an ArmySearchRequest and attaches it to a new Request tagged MSG.ArmySearch.
 */
using protocol;

public class ArmySearchRqst : BaseRqst
{
    public ArmySearchRqst(string searchName) : base(MSG.ArmySearch)
    {
        this.request = new Request();

        ArmySearchRequest requestInfo = new ArmySearchRequest();
		requestInfo.searchName = searchName;
		this.request.armySearchRequest = requestInfo;
    }

}
