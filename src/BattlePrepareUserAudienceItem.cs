/*
 * Draws one audience seat in the battle-prepare room: BattlePrepareUserAudienceItemVo carries the
 * seat's state and BattlePrepareUserAudienceItem renders it as a grid row. A seat is either an
 * empty placeholder, which shows a join button, or a member built from a TeamUser, which shows
 * leader and ready marks. Pressing join creates the team if needed and, once a teamId exists, asks
 * to move the player into this seat's tid and pos. While the row is enabled it listens for team
 * chat and shows lines from its own member for two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class BattlePrepareUserAudienceItemVo : BaseUserItemVo
{
    /// <summary>
    /// True only from the placeholder constructor; in the item it selects the join button and the
    /// larger icon size.
    /// </summary>
    public bool notsure;
    public bool leader;
    public string uid;
    public int tid;
    public int pos;
    public bool isReady;

    /// <summary>
    /// Empty seat: no user data, only its team id and position, with icon set to the sprite name
    /// bgNull.
    /// </summary>
    public BattlePrepareUserAudienceItemVo(int tid, int pos)
        : base(string.Empty, 0, 0, 0)
    {
        this.notsure = true;
        this.leader = false;
        this.tid = tid;
        this.pos = pos;

        icon = "bgNull";
    }

    public BattlePrepareUserAudienceItemVo(TeamUser teamUser)
        : base(teamUser)
    {
        this.notsure = false;
        this.uid = teamUser.uid;
        this.leader = teamUser.isLeader;
        this.tid = teamUser.tId;
        this.pos = teamUser.pos;
        isReady = teamUser.isReady;
    }

    /// <summary>
    /// This constructor sets neither tid nor pos, so both stay 0, and notsure stays false.
    /// </summary>
    public BattlePrepareUserAudienceItemVo(string uid, CommonUser commonUser, bool leader)
        : base(commonUser)
    {
        this.uid = uid;
        this.leader = leader;
    }
}

public class BattlePrepareUserAudienceItem : BaseUserItem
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

    //按钮
    public UISprite btn;

    //聊天内容
    public UILabel labChat;

    public UISprite prepareOK;

    public UILabel prepareState;
    //***********************************************************************

    private BattlePrepareUserAudienceItemVo battlePrepareUserItemVo;

    #region 界面回调方法
    //***********************************************************************

    protected override void initItem()
    {
        base.initItem();

        Utils.setUiItemWithSameName(this, new string[] { "notsure", "leader", "chat", "btn", "prepareState", "prepareOK" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "labChat" }, "chat");

        UIEventListener.Get(btn.gameObject).onClick = onClickStart;
    }

    private void OnEnable()
    {
        // Subscribed on enable and removed on disable, so a hidden row receives no chat events.
        Model.eventManager.addEventListener(BaseEvent.ChatAsyn, onChatAsyn, 0);
    }

    private void OnDisable()
    {

        Model.eventManager.removeEventListener(BaseEvent.ChatAsyn, onChatAsyn);
    }

    private void onClick(GameObject go)
    {
        TeamPosChangeRqst ret = new TeamPosChangeRqst(battlePrepareUserItemVo.tid, battlePrepareUserItemVo.pos);
        ret.send();
    }

    /// <summary>
    /// Join button: the same gating as the room's add-robot buttons, followed by a seat change once
    /// a team id exists.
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
        // Only team chat from this row's member counts; a placeholder has a null uid, so no chat
        // line matches it.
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

        battlePrepareUserItemVo = data as BattlePrepareUserAudienceItemVo;
        // Data that is null or of another type hides the row.
        if (battlePrepareUserItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        if (battlePrepareUserItemVo.notsure)
        {
            // Placeholders get a 60×60 icon, members 54×54.
            icon.height = 60;
            icon.width = 60;
        }
        else
        {
            icon.height = 54;
            icon.width = 54;
        }
        // Ready marks appear only for filled non-leader seats: not ready shows prepareState with
        // 准备中, ready shows prepareOK, and the leader shows neither.
        prepareState.gameObject.SetActive(!battlePrepareUserItemVo.notsure && !battlePrepareUserItemVo.isReady && !battlePrepareUserItemVo.leader);
        prepareOK.gameObject.SetActive(!battlePrepareUserItemVo.notsure && battlePrepareUserItemVo.isReady && !battlePrepareUserItemVo.leader);
        prepareState.text = battlePrepareUserItemVo.leader ? string.Empty : (battlePrepareUserItemVo.isReady ? string.Empty : "准备中");
        // The join button appears only on an empty seat.
        btn.gameObject.SetActive(battlePrepareUserItemVo.notsure);
        leader.SetActive(battlePrepareUserItemVo.leader);
        chat.SetActive(false);
    }
}
