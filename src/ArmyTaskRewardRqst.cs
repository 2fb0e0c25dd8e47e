/*
 * Wraps id in an ArmyTaskRewardRequest and attaches it to a new Request tagged MSG.ArmyTaskReward.
 */
using protocol;

public class ArmyTaskRewardRqst : BaseRqst
{
    public ArmyTaskRewardRqst(int id) : base(MSG.ArmyTaskReward)
    {
        this.request = new Request();

        ArmyTaskRewardRequest requestInfo = new ArmyTaskRewardRequest();
		requestInfo.id = id;
		this.request.armyTaskRewardRequest = requestInfo;
    }

}
