/// <summary>
/// Achievement item. 成就项
/// </summary>
public class AchievementItemVo
{
	public int id;

	public int type;

	public int GoalNum;

	public int Mtype;

	public int Num; 

	public int currentGoalNum;

	public string Name;

	public string Dec;

	public bool rewardState;//金币是否已经领过

	public bool isGet;//金币物品按钮是否可以点击
	/// <summary>
	/// Copies the static fields for id from BaseData.AchievementBaseMap and takes progress and
	/// claim state from the server entry. isGet is true once progress reaches the goal: goal 10
	/// with progress 10 gives true, and 9 gives false.
	/// </summary>
	public AchievementItemVo(int id,int  goalNum,bool rewardState)
	{
		this.id = id;

		Name = BaseData.AchievementBaseMap[id].Name;
		Dec = BaseData.AchievementBaseMap[id].Dec;
		Mtype = BaseData.AchievementBaseMap[id].MType;
		Num = BaseData.AchievementBaseMap[id].Num;
		GoalNum = BaseData.AchievementBaseMap[id].GoalNum;
		type = BaseData.AchievementBaseMap[id].Type;

		currentGoalNum = goalNum;
		this.rewardState = rewardState;
		if (currentGoalNum >= GoalNum)
		{
			isGet = true;
		}
		else if (currentGoalNum < GoalNum)
		{
			isGet = false;
		}
	}
}
