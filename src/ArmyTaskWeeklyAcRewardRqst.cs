/*
 * Wraps id in an ArmyTaskWeeklyAcRewardRequest and attaches it to a new Request tagged
 * MSG.ArmyTaskWeeklyAcReward.
 */
using protocol;

public class ArmyTaskWeeklyAcRewardRqst : BaseRqst
{
    public ArmyTaskWeeklyAcRewardRqst(int id) : base(MSG.ArmyTaskWeeklyAcReward)
    {
        this.request = new Request();

        ArmyTaskWeeklyAcRewardRequest requestInfo = new ArmyTaskWeeklyAcRewardRequest();
		requestInfo.id = id;
		this.request.armyTaskWeeklyAcRewardRequest = requestInfo;
    }

}
