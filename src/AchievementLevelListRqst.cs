/*
 * Packs the uid into an AchievementLevelListRequest, attached to a new Request that BaseRqst tags
 * with MSG.AchievementLevelList.
 */
using protocol;

public class AchievementLevelListRqst : BaseRqst
{
    public AchievementLevelListRqst(string uid) : base(MSG.AchievementLevelList)
    {
        this.request = new Request();

        AchievementLevelListRequest requestInfo = new AchievementLevelListRequest();
		requestInfo.uid = uid;
		this.request.achievementLevelListRequest = requestInfo;
    }

}
