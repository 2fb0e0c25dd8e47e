/*
 * Shows one friend as a row in the battle-prepare friend panel, with buttons for friend requests,
 * team invites, deleting, chatting and sending coins. updateData takes a
 * BattlePrepareFriendItemVo, switches the UIState to its currentState and sets which parts are
 * visible. Whether the index scene module is open decides which friend tip (friendTip2Proxy or
 * friendTipProxy) supplies the selected tab and the panel to redraw. While enabled, the row
 * listens for friend relation and coin responses. Each handler ignores responses for other uids,
 * updates the shared friendInfoVo and redraws through updateData.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class BattlePrepareFriendItem : BaseFriendItem
{
    /// <summary>
    /// State machine on this row; the names passed to it are BattlePrepareFriendItemState values
    /// turned into strings.
    /// </summary>
    private UIState uiState;
    public UISprite bg;

    public UIGrid btn;

    public GameObject btnAgree;
    public GameObject btnInvite;
    public GameObject btnRefuse;

    public GameObject red;


    public GameObject btnAdd;
    public GameObject btnAdded;
    public GameObject btnDelete;
    public GameObject btnInvited;

    public GameObject btnTalk;

    /// <summary>
    /// Data for the row currently shown; it is set by updateData and read by every handler and
    /// click callback.
    /// </summary>
    private BattlePrepareFriendItemVo battlePrepareFriendItemVo;
    public GameObject btnSendGold;
    public GameObject intimacy;

    public FriendRelationshipPanel friendRelationshipPanel;

    /// <summary>
    /// Listeners exist only while the row is active, and OnDisable removes the same five. Because
    /// updateData deactivates the row on null data, a hidden row stops reacting to these messages.
    /// </summary>
    void OnEnable()
    {
        MsgManager.Instance.addEventListener(MSG.FriendSendCoin, onFriendSendCoin, 0);
        MsgManager.Instance.addEventListener(MSG.FriendApplyRelation, onFriendApplyRelation, 0);
        MsgManager.Instance.addEventListener(MSG.FriendDeleteRelation, onFriendDeleteRelation, 0);
        MsgManager.Instance.addEventListener(MSG.FriendConfirmRefuseRelationship, onFriendConfirmRefuseRelationship, 0);
        MsgManager.Instance.addEventListener(MSG.FriendReplyRelation, onFriendReplyRelation, 0);
    }

    void OnDisable()
    {
        MsgManager.Instance.removeEventListener(MSG.FriendSendCoin, onFriendSendCoin);
        MsgManager.Instance.removeEventListener(MSG.FriendApplyRelation, onFriendApplyRelation);
        MsgManager.Instance.removeEventListener(MSG.FriendDeleteRelation, onFriendDeleteRelation);
        MsgManager.Instance.removeEventListener(MSG.FriendConfirmRefuseRelationship, onFriendConfirmRefuseRelationship);
        MsgManager.Instance.removeEventListener(MSG.FriendReplyRelation, onFriendReplyRelation);
    }

    /// <summary>
    /// Every active row gets this message. The response carries no uid, so the target is read from
    /// the request that was sent, kept by NetManager, and only the matching row applies it.
    /// </summary>
    private void onFriendSendCoin(GameEventArgs e)
    {
        var response = (e.data as Message).response.friendSendCoinResponse;
        var request = NetManager.Instance.getRqstMessage(MSG.FriendSendCoin).request.friendSendCoinRequest;
        if (!battlePrepareFriendItemVo.uid.Equals(request.uid))
        {
            return;
        }
        // Applies the resource changes returned by the server to the current user before the row
        // is redrawn.
        Model.userVo.update(response.commonUpdate);
        battlePrepareFriendItemVo.friendInfoVo.isSendCoin = true;
        // Redraws from a new vo built from the updated friendInfoVo and the same isArmy flag,
        // rather than just toggling the button.
        updateData(new BattlePrepareFriendItemVo(battlePrepareFriendItemVo.friendInfoVo, battlePrepareFriendItemVo.isArmy));
    }

    /// <summary>
    /// This handler and the three after it share one pattern: match on
    /// friendRelationInfo.friendUid, copy the server's relation info into friendInfoVo, then
    /// rebuild and redraw.
    /// </summary>
    private void onFriendApplyRelation(GameEventArgs e)
    {
        var response = (e.data as Message).response.friendApplyRelationResponse;
        if (!battlePrepareFriendItemVo.uid.Equals(response.friendRelationInfo.friendUid))
        {
            return;
        }
        battlePrepareFriendItemVo.friendInfoVo.update(response.friendRelationInfo);
        updateData(new BattlePrepareFriendItemVo(battlePrepareFriendItemVo.friendInfoVo, battlePrepareFriendItemVo.isArmy));
    }

    private void onFriendDeleteRelation(GameEventArgs e)
    {
        var response = (e.data as Message).response.friendDeleteRelationResponse;
        if (!battlePrepareFriendItemVo.uid.Equals(response.friendRelationInfo.friendUid))
        {
            return;
        }
        battlePrepareFriendItemVo.friendInfoVo.update(response.friendRelationInfo);
        updateData(new BattlePrepareFriendItemVo(battlePrepareFriendItemVo.friendInfoVo, battlePrepareFriendItemVo.isArmy));
    }

    private void onFriendConfirmRefuseRelationship(GameEventArgs e)
    {
        var response = (e.data as Message).response.friendConfirmRefuseRelationshipResponse;
        if (!battlePrepareFriendItemVo.uid.Equals(response.friendRelationInfo.friendUid))
        {
            return;
        }
        battlePrepareFriendItemVo.friendInfoVo.update(response.friendRelationInfo);
        updateData(new BattlePrepareFriendItemVo(battlePrepareFriendItemVo.friendInfoVo, battlePrepareFriendItemVo.isArmy));
    }

    private void onFriendReplyRelation(GameEventArgs e)
    {
        var response = (e.data as Message).response.friendReplyRelationResponse;
        if (!battlePrepareFriendItemVo.uid.Equals(response.friendRelationInfo.friendUid))
        {
            return;
        }
        battlePrepareFriendItemVo.friendInfoVo.update(response.friendRelationInfo);
        updateData(new BattlePrepareFriendItemVo(battlePrepareFriendItemVo.friendInfoVo, battlePrepareFriendItemVo.isArmy));
    }

    protected override void initItem()
    {
        base.initItem();
        uiState = GetComponent<UIState>();
        Utils.addUIItemComponent(this, new string[] { "friendRelationshipPanel" }, string.Empty);
        // Binds the action buttons by name under the "btn" child; the next call binds the other
        // parts with no prefix.
        Utils.setUiItemWithSameName(this, new string[] { "btnSendGold", "btnRefuse", "btnAdd", "btnAdded", "btnAgree", "btnInvite", "btnDelete", "btnInvited", "btnTalk" }, "btn");
        Utils.setUiItemWithSameName(this, new string[] { "red", "bg", "intimacy" }, string.Empty);

        UIEventListener.Get(btnRefuse).onClick = new UIEventListener.VoidDelegate(this.onClickRefuse);
        UIEventListener.Get(btnAdd).onClick = new UIEventListener.VoidDelegate(this.onClickAdd);
        UIEventListener.Get(btnAdded).onClick = new UIEventListener.VoidDelegate(this.onClickAdded);
        UIEventListener.Get(btnAgree).onClick = new UIEventListener.VoidDelegate(this.onClickAgree);
        UIEventListener.Get(btnInvite).onClick = new UIEventListener.VoidDelegate(this.onClickInvite);
        UIEventListener.Get(btnDelete).onClick = new UIEventListener.VoidDelegate(this.onClickDelete);
        // The click handler sits on the whole row, so tapping anywhere outside the buttons opens
        // chat with this friend.
        UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.onClickTalk);
        UIEventListener.Get(btnSendGold).onClick = new UIEventListener.VoidDelegate(this.onClickSendGold);

        // Only the intimacy icon reacts to hover; it shows or hides a tip through onHoverItem.
        UIEventListener.Get(intimacy).onHover = new UIEventListener.BoolDelegate(this.onHoverItem);
    }

    private void onHoverItem(GameObject go, bool isHover)
    {
        if (isHover)
        {
            // The tip shows the current intimacy value and notes that each team match raises it by
            // one. It is placed at the row's position with a fixed offset.
            Proxy.descTipProxy.show(string.Format("当前亲密度：{0}\n组队匹配一场，亲密度+1！", battlePrepareFriendItemVo.friendInfoVo.intimacy), transform.position, new Vector3(-46f, -18f, 0f), true);
        }
        else
        {
            Proxy.descTipProxy.hide();
        }
    }

    private void onClickSendGold(GameObject go)
    {
        new FriendSendCoinRqst(battlePrepareFriendItemVo.uid).send();
    }

    private void onClickTalk(GameObject go)
    {
        // Chat does not open while the blacklist tab ("banFriend") is selected in whichever friend
        // tip is active.
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            if (Proxy.friendTip2Proxy.selectedTabIndex == "banFriend")
            {
                return;
            }
        }
        else if (Proxy.friendTipProxy.selectedTabIndex == "banFriend")
        {
            return;
        }

        // Merges the friend list with the army list, skipping entries already present, so friends
        // found only through army data can still be looked up.
        var list = new List<CommonFriend>(Model.friendVo.friendList);
        foreach (var x in Model.friendVo.JustForArmyList)
        {
            if (!list.Contains(x))
            {
                list.Add(x);
            }
        }
        // Find returns null when the uid is in neither list.
        var cFriend = list.Find((a => { return a.uid.Equals(battlePrepareFriendItemVo.uid); }));
        // The selected uid is set before show so the chat opens on this friend's conversation.
        Proxy.chatProxy.selectedUid = battlePrepareFriendItemVo.uid;
        Proxy.chatProxy.adjustPrivateRecent(cFriend);
        Proxy.chatProxy.show();
    }

    private void onClickRefuse(GameObject go)
    {
        // Sends the refusal, then asks for the apply list again so pending requests are reloaded.
        new FriendReplyRqst(battlePrepareFriendItemVo.uid, false).send();
        Proxy.textTipProxy.addText("拒绝好友请求");
        new BaseRqst(MSG.FriendApplyList).send();
    }

    private void onClickAdd(GameObject go)
    {
        new FriendApplyRqst(battlePrepareFriendItemVo.uid).send();
        Proxy.textTipProxy.addText("好友请求已经发送");
        // Switches to the added state at once, without waiting for the server;
        // onFriendApplyRelation later redraws from the returned relation info.
        uiState.ChangeToState(BattlePrepareFriendItemState.added.ToString());
    }

    private void onClickAdded(GameObject go)
    {
        return;
    }

    private void onClickAgree(GameObject go)
    {
        new FriendReplyRqst(battlePrepareFriendItemVo.uid, true).send();
        Proxy.textTipProxy.addText("同意好友请求");
        new BaseRqst(MSG.FriendApplyList).send();
    }

    private void onClickInvite(GameObject go)
    {
        // In MAX_RANK battles a rank gap of 8 or more blocks the invite. For example, own 12 and
        // friend 4 gives 8, so the message says the friend's rank is too low; own 3 and friend 11
        // gives -8 (absolute 8), so it says too high.
        if (Model.battleVo.battleType == BATTLE_TYPE.MAX_RANK && Math.Abs(Model.userVo.commonArenaUser.MaxRankId - battlePrepareFriendItemVo.maxRankId) >= 8)
        {
            if (Model.userVo.commonArenaUser.MaxRankId - battlePrepareFriendItemVo.maxRankId > 0)
            {
                Proxy.textTipProxy.addText("对方段位太低，无法与您组队！");
            }
            else
            {
                Proxy.textTipProxy.addText("对方段位太高，无法与您组队！");
            }
            return;
        }

        // A team is created only if none exists yet. Either way the coroutine sends the invite
        // once isCreatTeam is true.
        if (!Proxy.battlePrepareProxy.isCreatTeam)
        {
            new TeamCreateRqst(Model.battleVo.battleType, Model.battleVo.teamType, Constant.Version, Model.battleVo.isBanPick).send();
        }
        StartCoroutine(waitForCreateTeam());

        // The row switches to its invited look immediately, before the invite is sent. Rows in the
        // recent tab and army rows use recentinvited; the others use invited.
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            if (Proxy.friendTip2Proxy.selectedTabIndex == "recentFriend")
            {
                uiState.ChangeToState(BattlePrepareFriendItemState.recentinvited.ToString());
            }
            else if (battlePrepareFriendItemVo.isArmy)
            {
                uiState.ChangeToState(BattlePrepareFriendItemState.recentinvited.ToString());
            }
            else
            {
                uiState.ChangeToState(BattlePrepareFriendItemState.invited.ToString());
            }
        }
        else
        {
            if (Proxy.friendTipProxy.selectedTabIndex == "recentFriend")
            {
                uiState.ChangeToState(BattlePrepareFriendItemState.recentinvited.ToString());
            }
            else if (battlePrepareFriendItemVo.isArmy)
            {
                uiState.ChangeToState(BattlePrepareFriendItemState.recentinvited.ToString());
            }
            else
            {
                uiState.ChangeToState(BattlePrepareFriendItemState.invited.ToString());
            }
        }
    }

    /// <summary>
    /// WaitUntil checks the flag every frame. Deactivating the row stops this coroutine, and then
    /// no invite is sent.
    /// </summary>
    private IEnumerator waitForCreateTeam()
    {
        yield return new WaitUntil(() =>
        {
            return Proxy.battlePrepareProxy.isCreatTeam;
        });
        // The teamId is read only after isCreatTeam is true, so it belongs to the team just
        // created or already present.
        new TeamApplyRqst(battlePrepareFriendItemVo.uid, Proxy.battlePrepareProxy.teamId, Model.battleVo.battleType, Model.battleVo.teamType, Model.battleVo.isBanPick).send();
        Proxy.textTipProxy.addText("队伍邀请已发送");
    }

    private void onClickDelete(GameObject go)
    {
        // The tab comes from friendTip2Proxy when the index scene is open and from friendTipProxy
        // otherwise.
        var selectedTabIndex = Proxy.friendTipProxy.selectedTabIndex;
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            selectedTabIndex = Proxy.friendTip2Proxy.selectedTabIndex;
        }
        // On the friend list tab, deleting needs confirmation and sends a delete request;
        // cancelling does nothing. On the other tabs, the uid is removed from the chat blacklist
        // at once, with no dialog and no request.
        if (selectedTabIndex == "friendList")
        {
            Proxy.errorcodeTipProxy.show(string.Format("确定删除{0}?", battlePrepareFriendItemVo.friendInfoVo.name), () =>
            {
                new FriendDeleteRqst(battlePrepareFriendItemVo.uid).send();
                afterDelete();
            }, () => { return; });
        }
        else
        {
            Proxy.chatProxy.removeBlack(battlePrepareFriendItemVo.uid);
            afterDelete();
        }
    }

    /// <summary>
    /// Runs right after the request is sent, not after a response.
    /// </summary>
    private void afterDelete()
    {
        Proxy.textTipProxy.addText("删除成功");
        // Removes the matching entry by uid from the local friend info list; if none matches, Find
        // yields null and nothing is removed.
        Model.friendVo.friendInfos.Remove(Model.friendVo.friendInfos.Find(x => { return x.uid == battlePrepareFriendItemVo.uid; }));
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            // Redraws the panel of whichever friend tip is open so the removed row disappears.
            View.friendTip2View.battlePrepareFriendPanel.redrawDeleteFriendList();
        }
        else
        {
            View.friendTipView.battlePrepareFriendPanel.redrawDeleteFriendList();
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // init runs before the data is read, so the parts bound in initItem are available below.
        init();
        battlePrepareFriendItemVo = data as BattlePrepareFriendItemVo;
        // Null data or data of another type hides the row and leaves the other parts unchanged.
        if (battlePrepareFriendItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // The state name comes from currentState and must match a state defined on the UIState.
        uiState.ChangeToState(battlePrepareFriendItemVo.currentState.ToString());
        red.SetActive(battlePrepareFriendItemVo.red);
        // The name label's position is supplied by the vo.
        labName.transform.localPosition = battlePrepareFriendItemVo.namePosition;
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            var view = Proxy.friendTip2Proxy.view;
            // Search results use the green background and a blue name outline; all other lists use
            // the standard item background.
            if (view.battlePrepareFriendPanel.isSearchList)
            {
                bg.spriteName = "bg_friend_green";
                labName.effectColor = Utils.hexToColor("3240ff");
            }
            else
            {
                bg.spriteName = "bg_friend_item";
                labName.effectColor = Utils.hexToColor("1B80D6FF");
            }
        }
        else
        {
            var view = Proxy.friendTipProxy.view;
            if (view.battlePrepareFriendPanel.isSearchList)
            {
                bg.spriteName = "bg_friend_green";
                labName.effectColor = Utils.hexToColor("3240ff");
            }
            else
            {
                bg.spriteName = "bg_friend_item";
                labName.effectColor = Utils.hexToColor("1B80D6FF");
            }
        }


        btnSendGold.SetActive(battlePrepareFriendItemVo.showSendGold);
        intimacy.SetActive(battlePrepareFriendItemVo.showIntimacy);
        if (battlePrepareFriendItemVo.showRelationship)
        {
            friendRelationshipPanel.show(battlePrepareFriendItemVo.friendInfoVo);
        }
        else
        {
            friendRelationshipPanel.hide();
        }

        // Toggles the parent of the online indicator, so the indicator and its sibling parts are
        // hidden together.
        onlineState.transform.parent.gameObject.SetActive(battlePrepareFriendItemVo.showOnline);
    }
}
