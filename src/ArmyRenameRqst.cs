/*
 * Wraps the new name in an ArmyRenameRequest on a new Request tagged MSG.ArmyRename.
 */
using protocol;

public class ArmyRenameRqst : BaseRqst
{
    public ArmyRenameRqst(string name) : base(MSG.ArmyRename)
    {
        this.request = new Request();

        ArmyRenameRequest requestInfo = new ArmyRenameRequest();
		requestInfo.name = name;
		this.request.armyRenameRequest = requestInfo;
    }

}
