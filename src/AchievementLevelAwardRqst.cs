/*
 * Packs the given achievement level id into an AchievementLevelAwardRequest and attaches it to a
 * new Request tagged MSG.AchievementLevelAward.
 */
using protocol;

public class AchievementLevelAwardRqst : BaseRqst
{
    public AchievementLevelAwardRqst(int achievementlevId) : base(MSG.AchievementLevelAward)
    {
        this.request = new Request();

        AchievementLevelAwardRequest requestInfo = new AchievementLevelAwardRequest();
		requestInfo.achievementlevId = achievementlevId;
		this.request.achievementLevelAwardRequest = requestInfo;
    }

}
