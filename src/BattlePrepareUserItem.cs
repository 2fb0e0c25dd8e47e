/*
 * Player slot made of a view-model, BattlePrepareUserItemVo, and a grid row,
 * BattlePrepareUserItem, that draws it. The row hides avatar parts for empty slots, shows leader
 * and ready marks for filled ones, and gives the local leader a close button that sends
 * TeamRobotRemoveRqst with the slot's tid and pos. Team chat from the slot's member shows in a
 * bubble for two seconds while the row is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class BattlePrepareUserItemVo : BaseUserItemVo
{
    public bool notsure;
    public bool leader;

    public string uid;

    public bool isReady;

    public int tid;
    public int pos;

    /// <summary>
    /// Empty slot: notsure is true, and tid and pos stay 0.
    /// </summary>
    public BattlePrepareUserItemVo()
    {
        this.notsure = true;
        this.leader = false;
    }

    /// <summary>
    /// notsure stays false here, so the slot counts as filled.
    /// </summary>
    public BattlePrepareUserItemVo(TeamUser teamUser)
        : base(teamUser)
    {
        this.uid = teamUser.uid;
        this.leader = teamUser.isLeader;
        this.tid = teamUser.tId;
        this.pos = teamUser.pos;
        this.isReady = teamUser.isReady;
    }

    public BattlePrepareUserItemVo(string uid, CommonUser commonUser, bool leader)
        : base(commonUser)
    {
        this.uid = uid;
        this.leader = leader;
    }

    /// <summary>
    /// Marks the entry as leader; uid stays null, so no chat line matches it.
    /// </summary>
    public BattlePrepareUserItemVo(string name, long headImage)
        : base(name, headImage, 0, 0)
    {
        this.leader = true;
    }
}

public class BattlePrepareUserItem : BaseUserItem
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

    #region 本地变量

    /// <summary>
    /// 背景条
    /// </summary>
    public UISprite nameBg;

    /// <summary>
    /// 玩家准备好了!
    /// </summary>
    public UISprite prepareOK;

    //聊天内容
    public UILabel labChat;

    /// <summary>
    /// 队员准备检查
    /// </summary>
    public UILabel prepareState;

    #endregion
    //***********************************************************************

    private BattlePrepareUserItemVo battlePrepareUserItemVo;

    #region 界面回调方法
    //***********************************************************************

    protected override void initItem()
    {
        base.initItem();

        Utils.setUiItemWithSameName(this, new string[] { "notsure", "leader", "nameBg", "chat", "btnClose", "prepareState", "prepareOK" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "labChat" }, "chat");

        // Close is the only click this row binds.
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickClose(GameObject go)
    {
        // Sends the slot's tid and pos as they are at the moment of the click.
        TeamRobotRemoveRqst ret = new TeamRobotRemoveRqst(battlePrepareUserItemVo.tid, battlePrepareUserItemVo.pos);
        ret.send();
    }

    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.ChatAsyn, onChatAsyn, 0);
    }

    private void OnDisable()
    {

        // Paired with the subscription in OnEnable, so a disabled row takes no chat events.
        Model.eventManager.removeEventListener(BaseEvent.ChatAsyn, onChatAsyn);
    }

    private void onChatAsyn(GameEventArgs e)
    {
        ChatAsynResponse rsp = e.data as ChatAsynResponse;
        // Only team chat whose uid equals this slot's uid is shown.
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

        battlePrepareUserItemVo = data as BattlePrepareUserItemVo;
        // Data that is null or of another type hides the row.
        if (battlePrepareUserItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        // Empty slots show only the notsure marker; icon, bgIcon and nameBg are hidden.
        notsure.SetActive(battlePrepareUserItemVo.notsure);

        icon.gameObject.SetActive(!battlePrepareUserItemVo.notsure);
        bgIcon.gameObject.SetActive(!battlePrepareUserItemVo.notsure);
        nameBg.gameObject.SetActive(!battlePrepareUserItemVo.notsure);
        // Ready marks appear only for filled non-leader slots: not ready shows prepareState with
        // 准备中, ready shows prepareOK, and the leader shows neither.
        prepareState.gameObject.SetActive(!battlePrepareUserItemVo.notsure && !battlePrepareUserItemVo.isReady && !battlePrepareUserItemVo.leader);
        prepareOK.gameObject.SetActive(!battlePrepareUserItemVo.notsure && battlePrepareUserItemVo.isReady && !battlePrepareUserItemVo.leader);
        leader.SetActive(battlePrepareUserItemVo.leader);
        prepareState.text = battlePrepareUserItemVo.leader ? string.Empty : (battlePrepareUserItemVo.isReady ? string.Empty : "准备中");
        // Close shows only when the local player leads, this row is not the leader and the slot is
        // filled; a viewer who is not leader never sees it.
        btnClose.SetActive(!battlePrepareUserItemVo.leader && Proxy.battlePrepareProxy.isLeader && !battlePrepareUserItemVo.notsure);
        chat.SetActive(false);
    }
}
