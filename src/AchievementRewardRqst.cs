/*
 * Wraps one achievement id in an AchievementRewardRequest and attaches it to a fresh Request
 * tagged MSG.AchievementReward.
 */
using protocol;

public class AchievementRewardRqst : BaseRqst
{
    public AchievementRewardRqst(int achievementId) : base(MSG.AchievementReward)
    {
        this.request = new Request();

        AchievementRewardRequest requestInfo = new AchievementRewardRequest();
        requestInfo.achievementId = achievementId;
        this.request.achievementRewardRequest = requestInfo;
    }

}
