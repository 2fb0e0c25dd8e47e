/*
 * Hosts the ban/pick screen and switches its sub-panels as the proxy's ban/pick step changes. show
 * resets the proxy to the prepare state, shows the title and user panels and hides the rest, with
 * chat only for players. onStepChange then, for players, maps the step to one of four states
 * (prepare, select, skin, adjust), redraws the header and teams and shows the one panel that
 * matches. Observers skip the state and see a ban or pick panel chosen straight from the step
 * status.
 */
using UnityEngine;
using protocol;

public class BattleBanView : ModuleBaseView
{
    public BattleBanTitlePanel battleBanTitlePanel;
    public BattleBanUserPanel battleBanUserPanel;
    public BattleBanChatPanel battleBanChatPanel;
    public BattleBanPreparePanel battleBanPreparePanel;
    public BattleBanSelectPanel battleBanSelectPanel;
    public BattleBanSkinPanel battleBanSkinPanel;
    public BattleBanAdjustPanel battleBanAdjustPanel;
    public BattleBanObserverBanPanel battleBanObserverBanPanel;
    public BattleBanObserverPickPanel battleBanObserverPickPanel;

    void Awake()
    {
        Utils.addUIItemComponent(this, new string[] { "battleBanTitlePanel", "battleBanUserPanel", "battleBanChatPanel", "battleBanPreparePanel", "battleBanSelectPanel", "battleBanSkinPanel", "battleBanAdjustPanel", "battleBanObserverBanPanel", "battleBanObserverPickPanel" });
    }

    public override void show()
    {
        base.show();

        // currentState is set before reset and before the panels are shown, because the title
        // panel reads it while it draws.
        Proxy.battleBanProxy.currentState = BattleBanEnum.prepare;
        Proxy.battleBanProxy.reset();
        Proxy.battleBanProxy.isFirstShowSkin = true;

        battleBanTitlePanel.show();
        battleBanUserPanel.show();
        battleBanPreparePanel.hide();
        battleBanSelectPanel.hide();
        battleBanSkinPanel.hide();
        battleBanAdjustPanel.hide();
        battleBanObserverBanPanel.hide();
        battleBanObserverPickPanel.hide();

        if (!Model.battleVo.isObserver)
        {
            battleBanChatPanel.show();
        }
        else
        {
            battleBanChatPanel.hide();
        }
    }

    public override void hide()
    {
        base.hide();
        Proxy.battleArmyProxy.hide();
    }

    public void onStepChange()
    {
        CommonBanPickStep commonBanPickStep = Proxy.battleBanProxy.commonBanPickStep;
        // Every step starts from prepare, so a status that sets nothing (BAN, DEFAULT_VIEW, or
        // PICK for a ban/pick player not on turn) shows the prepare panel.
        if (!Model.battleVo.isObserver)
        {
            Proxy.battleBanProxy.currentState = BattleBanEnum.prepare;
            switch(commonBanPickStep.banPickStatus)
            {
                case BATTLE_BAN_PICK_STATUS.BAN:
                    break;
                case BATTLE_BAN_PICK_STATUS.PICK:
                    BattleUserVo vo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
                    // During PICK, a ban/pick player on turn selects a hero, a player outside
                    // ban/pick picks a skin, and a ban/pick player waiting for a turn stays in
                    // prepare.
                    if (vo.isBanPick())
                    {
                        if (vo.isTurn(commonBanPickStep) == true)
                        {
                            Proxy.battleBanProxy.currentState = BattleBanEnum.select;
                        }
                    }
                    else
                    {
                        Proxy.battleBanProxy.currentState = BattleBanEnum.skin;
                    }
                    break;
                case BATTLE_BAN_PICK_STATUS.PER_READY:
                    Proxy.battleBanProxy.currentState = BattleBanEnum.adjust;
                    break;

			case BATTLE_BAN_PICK_STATUS.DEFAULT_VIEW:
				break;
            }

            // The title and user panels redraw once the state is chosen, since the title reads it.
            battleBanTitlePanel.redraw();
            battleBanUserPanel.redraw();

            // Exactly one of the four player panels is shown for each state; the observer panels
            // stay as show left them, hidden.
            switch (Proxy.battleBanProxy.currentState)
            {
                case BattleBanEnum.prepare:
                    battleBanPreparePanel.show();
                    battleBanSelectPanel.hide();
                    battleBanSkinPanel.hide();
                    battleBanAdjustPanel.hide();
                    break;
                case BattleBanEnum.select:
                    battleBanPreparePanel.hide();
                    battleBanSelectPanel.show();
                    battleBanSkinPanel.hide();
                    battleBanAdjustPanel.hide();
                    break;
                case BattleBanEnum.skin:
                    battleBanPreparePanel.hide();
                    battleBanSelectPanel.hide();
                    battleBanSkinPanel.show();
                    battleBanAdjustPanel.hide();
                    break;
                case BattleBanEnum.adjust:
                    battleBanPreparePanel.hide();
                    battleBanSelectPanel.hide();
                    battleBanSkinPanel.hide();
                    battleBanAdjustPanel.show();
                    break;
            }
        }
        else
        {
            battleBanTitlePanel.redraw();
            battleBanUserPanel.redraw();
            // DEFAULT_VIEW and any unlisted status leave both observer panels as they were.
            switch(commonBanPickStep.banPickStatus)
            {
                case BATTLE_BAN_PICK_STATUS.BAN:
                    battleBanObserverBanPanel.show();
                    battleBanObserverPickPanel.hide();
                    break;
                case BATTLE_BAN_PICK_STATUS.PICK:
                    battleBanObserverBanPanel.hide();
                    battleBanObserverPickPanel.show();
                    break;
                case BATTLE_BAN_PICK_STATUS.PER_READY:
                    battleBanObserverBanPanel.hide();
                    battleBanObserverPickPanel.hide();
                    break;
            }
        }
    }
}
