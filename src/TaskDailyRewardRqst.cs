/*
 * Builds the daily task reward claim for one task id, wrapped in a TaskDailyRewardRequest under
 * MSG.TaskDailyReward.
 */
using protocol;

/// <summary>
/// 日常任务的领取任务奖励
/// </summary>
public class TaskDailyRewardRqst : BaseRqst {
	public TaskDailyRewardRqst(int id) : base(MSG.TaskDailyReward) {
		request = new Request();
		TaskDailyRewardRequest realRequest = new TaskDailyRewardRequest();
		realRequest.id = id;
		request.taskDailyRewardRequest = realRequest;
	}
}
