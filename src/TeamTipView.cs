using UnityEngine;

/// <summary>
/// The team invitation popup: who invites to which battle, with join and refuse.
/// </summary>
public class TeamTipView : UIBaseView
{
    public BaseUserItem userItem;
    public UILabel labTip;
    public GameObject btnAgree;
    public GameObject btnRefuse;

    void Awake()
    {
        Utils.addUIItemComponent(this, new string[] { "userItem" });
        Utils.setUiItemWithSameName(this, new string[] { "labTip", "btnAgree", "btnRefuse" });
        UIEventListener.Get(btnAgree).onClick = onClickAgree;
        UIEventListener.Get(btnRefuse).onClick = onClickRefuse;
    }

    /// <summary>
    /// Joins as a chat line's join button does: the battle type is set before the request so the
    /// prepare screen has it when the reply comes.
    /// </summary>
    private void onClickAgree(GameObject go)
    {
        TeamTipProxy proxy = Proxy.teamTipProxy;
        Proxy.battlePrepareProxy.teamId = proxy.teamId;
        Model.battleVo.setTheBattleType(proxy.battleType, proxy.teamType, proxy.isBanPick);
        new TeamJoinRqst(proxy.teamId, Constant.Version, proxy.battleType, proxy.teamType, proxy.isBanPick).send();
        proxy.teamTipItemList.Clear();
        proxy.hide();
    }

    private void onClickRefuse(GameObject go)
    {
        new TeamRefuseRqst(Proxy.teamTipProxy.applyUid, Proxy.teamTipProxy.teamId).send();
        Proxy.teamTipProxy.showNext();
    }

    public override void show()
    {
        base.show();
        redraw();
    }

    public void redraw()
    {
        TeamTipProxy proxy = Proxy.teamTipProxy;
        userItem.updateData(new BaseUserItemVo(proxy.playerInviteName, proxy.headImage, proxy.headBoxId, proxy.vipLevel));
        labTip.text = string.Format("{0}邀请你一起进行{1}", proxy.playerInviteName, Proxy.battleProxy.getBattleTypeName(proxy.battleType));
    }
}
