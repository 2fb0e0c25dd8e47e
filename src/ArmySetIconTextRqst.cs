/*
 * Wraps the text string in an ArmySetIconTextRequest and attaches it to a new Request tagged
 * MSG.ArmySetIconText.
 */
using protocol;

public class ArmySetIconTextRqst : BaseRqst
{
    public ArmySetIconTextRqst(string text) : base(MSG.ArmySetIconText)
    {
        this.request = new Request();

        ArmySetIconTextRequest requestInfo = new ArmySetIconTextRequest();
		requestInfo.text = text;
		this.request.armySetIconTextRequest = requestInfo;
    }

}
