/*
 * Holds the client-side state for the invite and recall feature and keeps it in step with server
 * messages. init subscribes one handler per message type. Info responses replace the proxy's lists
 * and flags. Reward-take responses apply the returned update to the user model, show the reward
 * tip and redraw the matching panel of olderRecallView. The view reads these fields when it
 * rebuilds its grids, and it sends the info requests whose responses land here, so a panel shows
 * fresh data only after its handler has run.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class OlderRecallProxy: UIProxy<OlderRecallView>
{
    /// <summary>
    /// Selected sub-tab of the quest panel. RecallSubTabItemVo compares each task type against it
    /// to mark the selected sub-tab, and the view's selectSubTab overwrites it.
    /// </summary>
    public INVITE_TASK_TYPE inviteTaskType = INVITE_TASK_TYPE.LOGIN;   //默认显示邀请玩家登录


    /// <summary>
    /// Top tab of the view. selectTab returns early when the new value equals this one, and
    /// assigning it directly does not redraw anything by itself.
    /// </summary>
    public OlderRecallEnum selectedTab;

    public CommonUserBrief inviteCodeBind = new CommonUserBrief();  //绑定1级邀请码


    public string inviteCode;   //邀请码

    public List<CommonRechargeBackReward> rechargeBackList = new List<CommonRechargeBackReward>();  //我被别人邀请返利列表

  

    public List<bool> boxTakedList = new List<bool>();   //召回玩家领取奖励的次数

    public List<CommonInviteeForInvitorReward> invitorRewardList = new List<CommonInviteeForInvitorReward>();  //召回老玩家奖励列表

    public List<CommonInviteeRewardInfo> inviteeQuestList = new List<CommonInviteeRewardInfo>();  //回归玩家任务奖励列表

    /// <summary>
    /// Set from InviteCodeInvitor responses, and forced to true locally once the bind-reward take
    /// response arrives.
    /// </summary>
    public bool boxTaked;  //绑定邀请码奖励是否已经领取

    /// <summary>
    /// Copied from the login response. The view uses it to choose between asking the server for
    /// invitee data and building defaults locally.
    /// </summary>
    public bool isOlder = false;


    public OlderRecallProxy()
    {
    }



    /// <summary>
    /// Every handler below is registered here, so init must have run before the matching message
    /// arrives or that message is not handled.
    /// </summary>
    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.Login, onLogin);
        MsgManager.Instance.addEventListener(MSG.InviteCodeBind, onInviteCodeBind);
        MsgManager.Instance.addEventListener(MSG.InviteCodeInvitor, onInviteCodeInvitor);
        MsgManager.Instance.addEventListener(MSG.InviteInviteeBindInvitorRewardTake, onInviteInviteeBindInvitorRewardTake);
        MsgManager.Instance.addEventListener(MSG.InviteRechargeBackInfo, onInviteRechargeBackInfo);
        MsgManager.Instance.addEventListener(MSG.InviteRechargeBackTake, onInviteRechargeBackTake);
        MsgManager.Instance.addEventListener(MSG.InviteInvitorRewardInfo, onInviteInvitorRewardInfo);
        MsgManager.Instance.addEventListener(MSG.InviteInvitorRewardLoginTake, onInviteInvitorRewardLoginTake);
        MsgManager.Instance.addEventListener(MSG.InviteInvitorRewardBackNumTake, onInviteInvitorRewardBackNumTake);
        MsgManager.Instance.addEventListener(MSG.InviteInviteeRewardTake, onInviteInviteeRewardTake);
        MsgManager.Instance.addEventListener(MSG.InviteInviteeRewardInfo, onInviteInviteeRewardInfo);

        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
    }

    void onLogin(GameEventArgs e)
    {
        LoginResponse resp = (e.data as Message).response.loginResponse;
        isOlder = resp.isOldInvitee;


    }

    void onInviteInviteeRewardInfo(GameEventArgs e)
    {


        InviteInviteeRewardInfoResponse resp = (e.data as Message).response.inviteInviteeRewardInfoResponse;
        // The list is stored before the redraws below, so they read the new data.
        inviteeQuestList = Utils.DeepCopyWithBinarySerialize(resp.list);
        // An empty list keeps the current sub-tab; otherwise the first task type becomes the
        // selected sub-tab, so every refresh resets it.
        if (resp.list.Count > 0)
            inviteTaskType = resp.list[0].taskType;
        View.olderRecallView.comeBackQuestPanel.redraw();
        View.olderRecallView.redrawTheSubGrid();
    }

    void onInviteInviteeRewardTake(GameEventArgs e)
    {

        InviteInviteeRewardTakeResponse resp = (e.data as Message).response.inviteInviteeRewardTakeResponse;
        // Take handlers share one order: the update is applied to the user model before the reward
        // tip reads it, and the panel is redrawn afterwards.
        Model.userVo.update(resp.commonUpdate);
        Proxy.rewardTipProxy.updateReward(resp.commonUpdate);
        Proxy.rewardTipProxy.show(); 
        View.olderRecallView.comeBackQuestPanel.redraw();

    }

    void onInviteInvitorRewardBackNumTake(GameEventArgs e)
    {
        InviteInvitorRewardBackNumTakeResponse resp = (e.data as Message).response.inviteInvitorRewardBackNumTakeResponse; 
        Model.userVo.update(resp.commonUpdate);
        Proxy.rewardTipProxy.updateReward(resp.commonUpdate);
        Proxy.rewardTipProxy.show(); 
        View.olderRecallView.recallWelfarePanel.redraw();
    }

    void onInviteInvitorRewardLoginTake(GameEventArgs e)
    {
        InviteInvitorRewardLoginTakeResponse resp = (e.data as Message).response.inviteInvitorRewardLoginTakeResponse;
        Model.userVo.update(resp.commonUpdate);
        Proxy.rewardTipProxy.updateReward(resp.commonUpdate);
        Proxy.rewardTipProxy.show(); 
        View.olderRecallView.recallWelfarePanel.redraw(); 
    }

    void onInviteInvitorRewardInfo(GameEventArgs e)
    {

        InviteInvitorRewardInfoResponse resp = (e.data as Message).response.inviteInvitorRewardInfoResponse;
        inviteCode = resp.inviteCode;  //邀请码
        // Drives both the gift grid and the progress bar of RecallWelfarePanel. Entry i matches
        // box number i + 1 in InviteInvitorRewardBackNumTakeRqst.
        boxTakedList = Utils.DeepCopyWithBinarySerialize(resp.boxTakedList);   //已经领取的宝箱列表
        invitorRewardList = Utils.DeepCopyWithBinarySerialize(resp.inviteeInfoList);  //召回老玩家奖励列表
        View.olderRecallView.recallWelfarePanel.redraw(); 
    }

    void onInviteRechargeBackTake(GameEventArgs e)
    {

        InviteRechargeBackTakeResponse resp = (e.data as Message).response.inviteRechargeBackTakeResponse;
        Model.userVo.update(resp.commonUpdate);
        Proxy.rewardTipProxy.updateReward(resp.commonUpdate);
        Proxy.rewardTipProxy.show();  
        // RecallRebateItem already removed the taken entry from rechargeBackList when it sent the
        // request, so this redraw rebuilds the grid without it.
        View.olderRecallView.recallRebatePanel.redraw();
    }

    void onInviteRechargeBackInfo(GameEventArgs e)
    {

        InviteRechargeBackInfoResponse resp = (e.data as Message).response.inviteRechargeBackInfoResponse;
        rechargeBackList = Utils.DeepCopyWithBinarySerialize(resp.list);
        // Orders by backRewardId, descending; for example, ids 3, 7, 5 become 7, 5, 3.
        rechargeBackList.Sort((x, y) => -x.backRewardId.CompareTo(y.backRewardId));
        View.olderRecallView.recallRebatePanel.redraw();
    }

    void onInviteInviteeBindInvitorRewardTake(GameEventArgs e)
    {
        InviteInviteeBindInvitorRewardTakeResponse resp = (e.data as Message).response.inviteInviteeBindInvitorRewardTakeResponse;
        Model.userVo.update(resp.commonUpdate);
        Proxy.rewardTipProxy.updateReward(resp.commonUpdate);
        Proxy.rewardTipProxy.show();  

        // This response carries no taken flag, so the state is set here directly.
        boxTaked = true;
        View.olderRecallView.comeBackWelfarePanel.redraw();

    }

    void onInviteCodeInvitor(GameEventArgs e)
    {

        InviteCodeInvitorResponse resp = (e.data as Message).response.inviteCodeInvitorResponse;
        inviteCodeBind = Utils.DeepCopyWithBinarySerialize(resp.invitor);
        // Unlike the bind response, this one also reports whether the bind reward was already
        // taken.
        boxTaked = resp.boxTaked;
        View.olderRecallView.comeBackWelfarePanel.redraw();

    }

    void onInviteCodeBind(GameEventArgs e)
    {
        InviteCodeBindResponse resp = (e.data as Message).response.inviteCodeBindResponse;
        inviteCodeBind = Utils.DeepCopyWithBinarySerialize(resp.invitor);
        View.olderRecallView.comeBackWelfarePanel.redraw();
    }

    //直接删除
    public void removeRechargeList(int id)
    {
        // Matches on backRewardId. An unknown id leaves the list unchanged, and when ids repeat
        // only the first match is removed.
        CommonRechargeBackReward vo = rechargeBackList.Find(x => x.backRewardId == id);
        if(vo != null)
            rechargeBackList.Remove(vo);
    }

    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        
       
    }
}
