/*
 * Wraps id in an ArmyDevoteRewardRequest and attaches it to a new Request tagged
 * MSG.ArmyDevoteReward.
 */
using protocol;

public class ArmyDevoteRewardRqst : BaseRqst
{
    public ArmyDevoteRewardRqst(int id) : base(MSG.ArmyDevoteReward)
    {
        this.request = new Request();

        ArmyDevoteRewardRequest requestInfo = new ArmyDevoteRewardRequest();
		requestInfo.id = id;
		this.request.armyDevoteRewardRequest = requestInfo;
    }

}
