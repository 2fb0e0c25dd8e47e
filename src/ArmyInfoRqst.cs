/*
 * Builds an MSG.ArmyInfo message; this constructor sets no request body.
 */
using protocol;

public class ArmyInfoRqst : BaseRqst
{
    public ArmyInfoRqst() : base(MSG.ArmyInfo)
    {
    }

}
