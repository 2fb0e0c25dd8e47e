/// <summary>
/// Holds one achievement's progress. show is true when the reward state is set or the current count
/// has reached the GoalNum from AchievementBaseMap, and every vo built with show set clears the
/// shared showNull flag.
/// </summary>
public class UserAchievementItemVo : BaseAchievement2ItemVo
{
	public bool show;
	public int currentGoalNum;
	public int GoalNum;
	public UserAchievementItemVo(int id, bool show, int currentGoalNum):base(id)
	{
		this.currentGoalNum = currentGoalNum;
		GoalNum = BaseData.AchievementBaseMap[id].GoalNum;
		this.show = resetShow(show);
		if (this.show){
			Proxy.userProxy.showNull = false;
		}
	}

	public bool resetShow(bool rewardState)
	{
		if (rewardState) {
			return true;
		}
		if (currentGoalNum >= GoalNum){
			return true;
		}
		if(currentGoalNum < GoalNum){
			return false;
		}
		return true;
	}
}
