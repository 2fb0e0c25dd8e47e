/**
 * 战前准备界面邀请好友按钮界面条目
 */

using protocol;
using UnityEngine;

/// <summary>
/// One invite button per chat channel. A click requests a team if none exists, then a coroutine
/// waits for the team id and posts a team-apply message to that channel.
/// </summary>
public class BattlePrepareInviteItem : BaseItemRender
{
    /**选中时的BG光标*/
    public GameObject bgSelect;    /**名字Label*/
    public UILabel labName;    /**是否已初始化标志*/
    private bool isInit = false;    /**战前准备界面邀请好友按钮界面条目数据结构*/
    BattlePrepareInviteItemVo battlePrepareInviteItemVo;    /**初始化*/
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labName", "bgSelect" }, string.Empty);
        UIEventListener.Get(gameObject).onClick = onClickItem;
        UIEventListener.Get(gameObject).onHover = onHoverItem;
    }    /**点击按钮创建队伍*/
    void onClickItem(GameObject go)
    {
        // With a team already created no request is sent, but the coroutine below still posts the
        // invite.
        if (Proxy.battlePrepareProxy.isCreatTeam)
        {
        }
        else
        {
            new TeamCreateRqst(Model.battleVo.battleType, Model.battleVo.teamType, Constant.Version, Model.battleVo.isBanPick).send();
        }
        // Each click starts its own coroutine, so repeated clicks post one message each once
        // teamId is set. Unity stops the coroutine if this object is deactivated.
        StartCoroutine(waitForCreateTeam());
    }    /**创建队伍*/
    System.Collections.IEnumerator waitForCreateTeam()
    {
        // Checked once per frame. If teamId never becomes non-zero, the message is never sent.
        yield return new WaitUntil(() => Proxy.battlePrepareProxy.teamId != 0);
        ChatTeamApply chatTeamApply = new ChatTeamApply();
        chatTeamApply.teamId = Proxy.battlePrepareProxy.teamId;
        chatTeamApply.battleType = Model.battleVo.battleType;
        chatTeamApply.teamType = Model.battleVo.teamType;
        chatTeamApply.isBanPick = Model.battleVo.isBanPick;
        Debug.Log(chatTeamApply.teamId + " " + chatTeamApply.battleType + " " + chatTeamApply.teamType);
        // The channel comes from this item's data, so each button posts to its own chat type.
        new ChatSendRqst(battlePrepareInviteItemVo.chatType, string.Empty, string.Empty, HORN_Type.NORMAL, false, chatTeamApply).send();
        Proxy.textTipProxy.addText("成功喊话！");
    }    /**显示悬浮效果*/
    void onHoverItem(GameObject go, bool isHover)
    {
        // Hover rebuilds the data with the same name and channel and only showSelect changed,
        // which also recomputes the name colour.
        updateData(new BattlePrepareInviteItemVo(battlePrepareInviteItemVo.labName, battlePrepareInviteItemVo.chatType, isHover));
    }
    private void Awake()
    {
        init();
    }    /**更新数据*/
    public override void updateData(System.Object data)
    {
        base.updateData(data);
        init();
        // Null data, or data of another type, hides the button.
        battlePrepareInviteItemVo = data as BattlePrepareInviteItemVo;
        if (battlePrepareInviteItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labName.text = battlePrepareInviteItemVo.labName;
        labName.color = battlePrepareInviteItemVo.nameColor;
        bgSelect.SetActive(battlePrepareInviteItemVo.showSelect);
    }
}
