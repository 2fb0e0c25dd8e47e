/*
 * Drives the spectator pick screen from battle messages. On battle login it opens the view only
 * for observers outside ban-pick. While the view is up, each ready-status message refreshes user
 * data and reacts to the new stage. currentStatus holds the last stage seen, so the skin countdown
 * starts once each time skin selection begins.
 */
using protocol;

public class BattleLookProxy : UIProxy<BattleLookView>
{
    public BATTLE_STATUS currentStatus;

    public BattleLookProxy()
    {
    }

    protected override void init()
    {
        base.init();
        // Both listeners are registered once in init, so the handlers run for every later
        // BattleLogin and BattleReadyStatus message.
        MsgManager.Instance.addEventListener(MSG.BattleLogin, new VelvitroEvent(onBattleLogin), 0);
        MsgManager.Instance.addEventListener(MSG.BattleReadyStatus, new VelvitroEvent(onBattleReadyStatus), 0);
    }

    private void onBattleLogin(GameEventArgs e)
    {
        if (Model.battleVo.isBanPick == false && Model.battleVo.isObserver)
        {
            show();
        }
    }

    private void onBattleReadyStatus(GameEventArgs e)
    {
        var response = (e.data as Message).response.battleReadyStatusResponse;
        // While the view is hidden the message is dropped entirely, and currentStatus is not
        // updated either.
        if (view.gameObject.activeInHierarchy == false)
        {
            return;
        }

        Model.battleVo.updateBattleUserVos(response.userList);

        switch (response.status)
        {
            case BATTLE_STATUS.SEL:
                view.redraw();
                break;
            case BATTLE_STATUS.SEL_SKIN:
                view.redraw();
                // Compares with the previous stage: a move from SEL to SEL_SKIN starts the
                // 5-second skin countdown, while repeated SEL_SKIN messages only redraw.
                if (currentStatus != BATTLE_STATUS.SEL_SKIN)
                {
                    view.startSelectSkin();
                }
                break;
            case BATTLE_STATUS.LOADING:
                Proxy.shopTipProxy.hide();
                Proxy.battleLoadingProxy.show();
                break;
            default: 
                break;
        }
        currentStatus = response.status;
    }
}
