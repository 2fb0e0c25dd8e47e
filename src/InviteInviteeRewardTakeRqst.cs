/*
 * Builds the invitee task-reward claim under MSG.InviteInviteeRewardTake, copying the
 * INVITE_TASK_TYPE and the task id into the inner request before attaching it.
 */
using protocol;

/// <summary>
/// 被邀请者领取任务奖励
/// </summary>
public class InviteInviteeRewardTakeRqst : BaseRqst {
	public InviteInviteeRewardTakeRqst(INVITE_TASK_TYPE taskType, int taskId) : base(MSG.InviteInviteeRewardTake) {
		request = new Request();
		InviteInviteeRewardTakeRequest realRequest = new InviteInviteeRewardTakeRequest();
		realRequest.taskType = taskType;
		realRequest.taskId = taskId;
		request.inviteInviteeRewardTakeRequest = realRequest;
	}
}
