/*
 * Builds an activity reward claim for one id, wrapped in a TaskWeeklyAcRewardRequest under
 * MSG.TaskWeeklyAcReward.
 */
using protocol;

/// <summary>
/// 日常任务的活跃度任务奖励
/// </summary>
public class TaskWeeklyAcRewardRqst : BaseRqst {
	public TaskWeeklyAcRewardRqst(int id) : base(MSG.TaskWeeklyAcReward) {
		request = new Request();
		TaskWeeklyAcRewardRequest realRequest = new TaskWeeklyAcRewardRequest();
		realRequest.id = id;
		request.taskWeeklyAcRewardRequest = realRequest;
	}
}
