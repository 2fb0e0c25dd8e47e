/*
 * Wraps randId in an ArmyRankIdSetRequest and attaches it to a new Request tagged
 * MSG.ArmyRankIdSet.
 */
using protocol;

public class ArmyRankIdSetRqst : BaseRqst
{
    public ArmyRankIdSetRqst(int randId) : base(MSG.ArmyRankIdSet)
    {
        this.request = new Request();

        ArmyRankIdSetRequest requestInfo = new ArmyRankIdSetRequest();
		requestInfo.randId = randId;
		this.request.armyRankIdSetRequest = requestInfo;
    }

}
