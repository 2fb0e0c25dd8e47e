/*
 * Side slot used by the room's blue and red grids: BattlePrepareUserRoomItemVo holds one slot's
 * state, including whether the occupant is a robot, and BattlePrepareUserRoomItem draws it. Empty
 * slots offer a join button that creates the team if needed and then requests a seat change to the
 * slot's tid and pos. Filled non-leader slots give the local leader a close button that sends
 * TeamRobotRemoveRqst. Ready and leader marks, the robot head sprite and a two-second team-chat
 * bubble are set per row from the view-model and from Proxy.battlePrepareProxy.isLeader.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class BattlePrepareUserRoomItemVo : BaseUserItemVo
{
    public bool notsure;
    public bool leader;
    public bool isRobot;

    public string uid;
    public bool isReady;

    public int tid;
    public int pos;

    /// <summary>
    /// Placeholder built by redraw: tid is 1 for blue and 2 for red, pos runs 1..startInt, and icon
    /// is set to bgNull.
    /// </summary>
    public BattlePrepareUserRoomItemVo(int tid, int pos)
        : base(string.Empty, 0, 0, 0)
    {
        isRobot = false;
        this.notsure = true;
        this.leader = false;
        this.tid = tid;
        this.pos = pos;

        icon = "bgNull";
    }

    /// <summary>
    /// Filled slot; pos keeps the server value, so in SPECIAL_TASK a red member carries pos 6..10
    /// while red placeholders carry 1..5.
    /// </summary>
    public BattlePrepareUserRoomItemVo(TeamUser teamUser)
        : base(teamUser)
    {
        this.isRobot = teamUser.isRobot;
        this.notsure = false;
        this.uid = teamUser.uid;
        this.leader = teamUser.isLeader;
        this.tid = teamUser.tId;
        this.pos = teamUser.pos;
        this.isReady = teamUser.isReady;

    }

    /// <summary>
    /// tid, pos and isRobot stay at their defaults here, and notsure stays false.
    /// </summary>
    public BattlePrepareUserRoomItemVo(string uid, CommonUser commonUser, bool leader)
        : base(commonUser)
    {
        this.uid = uid;
        this.leader = leader;
    }
}

public class BattlePrepareUserRoomItem : BaseUserItem
{
    //***********************************************************************

    //头像名字背景
    //headBg

    //头像图片
    //icon

    //不确定
    public GameObject notsure;

    //队长标记
    public GameObject leader;

    //聊天背景

    public GameObject chat;

    //移除按钮
    public GameObject btnClose;

    public GameObject btn;

    //聊天内容
    public UILabel labChat;


    public UISprite prepareOK;

    public UILabel prepareState;
    //***********************************************************************

    private BattlePrepareUserRoomItemVo battlePrepareUserItemVo;

    #region 界面回调方法
    //***********************************************************************

    protected override void initItem()
    {
        base.initItem();

        Utils.setUiItemWithSameName(this, new string[] { "notsure", "leader", "chat", "btn", "btnClose", "prepareState", "prepareOK" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "labChat" }, "chat");

        // btn is the join button on empty slots; btnClose removes an occupant.
        UIEventListener.Get(btn).onClick = onClickStart;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.ChatAsyn, onChatAsyn, 0);
    }

    private void OnDisable()
    {

        Model.eventManager.removeEventListener(BaseEvent.ChatAsyn, onChatAsyn);
    }

    private void onClickClose(GameObject go)
    {
        TeamRobotRemoveRqst ret = new TeamRobotRemoveRqst(battlePrepareUserItemVo.tid, battlePrepareUserItemVo.pos);
        ret.send();
    }

    private void onClick(GameObject go)
    {
        TeamPosChangeRqst ret = new TeamPosChangeRqst(battlePrepareUserItemVo.tid, battlePrepareUserItemVo.pos);
        ret.send();
    }

    /// <summary>
    /// Same gating as the room's add-robot buttons: a failed hero check or a started match ends the
    /// click, and a team is created only when none exists.
    /// </summary>
    private void onClickStart(GameObject go)
    {
        //淘汰赛验证人机
        if (!Proxy.battleBanProxy.isHeroEnough(Model.battleVo.teamType, Model.battleVo.isBanPick))
            return;

        //定下来了,无法更改
        if (Proxy.battlePrepareProxy.isBeginMatch) return;
        //如果已经创建,就不执行创建操作
        if (Proxy.battlePrepareProxy.isCreatTeam)
        {

        }
        else
        {
            TeamCreateRqst ret = new TeamCreateRqst(Model.battleVo.battleType, Model.battleVo.teamType, Constant.Version, Model.battleVo.isBanPick);
            ret.send();
        }
        StartCoroutine(waitForCreateTeam());

    }

    private IEnumerator waitForCreateTeam()
    {
        // tid and pos are read when the wait ends, so the row's data at that moment decides the
        // target seat.
        yield return new WaitUntil(() => Proxy.battlePrepareProxy.teamId != 0);
        TeamPosChangeRqst ret = new TeamPosChangeRqst(battlePrepareUserItemVo.tid, battlePrepareUserItemVo.pos);
        ret.send();
    }

    private void onChatAsyn(GameEventArgs e)
    {
        ChatAsynResponse rsp = e.data as ChatAsynResponse;
        // Only team chat from this slot's member counts; placeholders have a null uid, so no chat
        // line matches them.
        if (rsp.chatType != CHAT_Type.TEAM)
            return;
        if (battlePrepareUserItemVo == null)
            return;

        ChatInfo chat = rsp.chatInfo;
        if (!chat.uid.Equals(battlePrepareUserItemVo.uid))
            return;

        labChat.text = chat.text;
        this.chat.SetActive(true);
        // Stopping before starting lets a new line restart the two-second timer.
        StopCoroutine(delayCloseChat());
        StartCoroutine(delayCloseChat());
    }

    private IEnumerator delayCloseChat()
    {
        yield return new WaitForSeconds(2f);
        chat.SetActive(false);
    }

    //***********************************************************************
    #endregion

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        battlePrepareUserItemVo = data as BattlePrepareUserRoomItemVo;
        // Data that is null or of another type hides the row.
        if (battlePrepareUserItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        // Empty slots use an 84×84 icon, filled ones 75×75.
        if (battlePrepareUserItemVo.notsure)
        {
            icon.height = 84;
            icon.width = 84;
        }
        else
        {
            icon.height = 75;
            icon.width = 75;
        }
        // The leader's own row and empty slots never show close; a viewer who is not leader never
        // sees it.
        if (Proxy.battlePrepareProxy.isLeader)
            btnClose.SetActive(!battlePrepareUserItemVo.leader && !battlePrepareUserItemVo.notsure);
        else
            btnClose.SetActive(false);
        leader.SetActive(battlePrepareUserItemVo.leader);
        // Ready marks appear only for filled non-leader slots: not ready shows prepareState with
        // 准备中, ready shows prepareOK.
        prepareState.gameObject.SetActive(!battlePrepareUserItemVo.notsure && !battlePrepareUserItemVo.isReady && !battlePrepareUserItemVo.leader);
        prepareOK.gameObject.SetActive(!battlePrepareUserItemVo.notsure && battlePrepareUserItemVo.isReady && !battlePrepareUserItemVo.leader);
        prepareState.text = battlePrepareUserItemVo.leader ? string.Empty : (battlePrepareUserItemVo.isReady ? string.Empty : "准备中");
        // This runs after base.updateData, so for robots head_Robert is the sprite name the row
        // ends with.
        if (battlePrepareUserItemVo.isRobot) icon.spriteName = "head_Robert";

        chat.SetActive(false);
        // The same battle types as isDiyModelBattleType in the room panel: there the join button
        // is always hidden; otherwise only empty slots show it.
        if (Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK || Model.battleVo.battleType == BATTLE_TYPE.COMPETITION)
            btn.SetActive(false);
        else
            btn.SetActive(battlePrepareUserItemVo.notsure);
    }
}
