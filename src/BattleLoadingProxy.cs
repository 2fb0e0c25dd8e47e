/*
 * Moves the client from the loading screen into the battle once two conditions are met: the server
 * has sent battle-begin and the loading view has reached 100 percent. Both the battle-begin
 * handler and the loading coroutine call enterBattle, so the one that finishes last triggers the
 * switch. Battle-begin also stores the battle length and answers with a start request; the start
 * response updates the user model.
 */
using protocol;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BattleLoadingProxy : UIProxy<BattleLoadingView>
{
    /// <summary>
    /// Battle length from the battle-begin response, passed to the game manager when the battle
    /// starts.
    /// </summary>
    private int duration;
    /// <summary>
    /// Set when the server signals the battle began; the loading view clears it on each show.
    /// </summary>
    public bool isBattleBegin;

    protected override void init()
    {
        base.init();

        MsgManager.Instance.addEventListener(MSG.BattleBegin, onBattleBegin);
        MsgManager.Instance.addEventListener(MSG.BattleStart, onBattleStart);
    }

    private void onBattleStart(GameEventArgs e)
    {
        BattleStartResponse response = (e.data as Message).response.battleStartResponse;
        Model.userVo.update(response.commonUpdate);
    }

    void onBattleBegin(GameEventArgs e)
    {
        BattleBeginResponse response = (e.data as Message).response.battleBeginResponse;
        duration = response.duration;
        isBattleBegin = true;

        // Sends the local player's hero and skin back to the server, then tries to enter at once
        // in case loading already reached 100.
        BattleUserVo mineBattleUserVo = Model.battleVo.getBattleUserVo(AppDelegate.UID);
        new BattleStartRqst(SingtonMgr.gameManager.BattleId, Proxy.friendTipProxy.isBattleWithFriend(), mineBattleUserVo.battleData.heroId, mineBattleUserVo.battleData.skinId, Proxy.battlePrepareProxy.getTeamBattlePerson()).send();
        enterBattle();
    }

    /// <summary>
    /// Returns unless both conditions hold; otherwise it clears the world and army chats, clears
    /// the UI, switches to full screen, tells the page hosting the player through
    /// Application.ExternalCall, starts the game timer and shows the battle UI.
    /// </summary>
    public void enterBattle()
    {
        if (view.loadingPercent < 100
            || !isBattleBegin)
        {
            return;
        }

        Proxy.chatProxy.clearChatList(CHAT_Type.WORLD);
        Proxy.chatProxy.clearChatList(CHAT_Type.ARMY_);
        Proxy.indexSceneProxy.selectedChatTab = CHAT_Type.WORLD;

        BaseUIProxy.clear();
        View.ui.changeRatio(ScreenManager.fullWidth, ScreenManager.fullHeight);
        ScreenManager.resetFullscreen();
        Application.ExternalCall("enterBattle", 1);

        SingtonMgr.gameManager.startGame(duration);
        Proxy.battleProxy.isAbuse = false;
        Proxy.battleProxy.show();

        // Audio and camera tracking are turned on only the first time the game is entered from its
        // initial state.
        if (!SingtonMgr.gameManager.EnterGame && SingtonMgr.gameManager.GameState == GameState.INIT)
        {
            //开始游戏
            SingtonMgr.gameManager.EnterGame = true;

            SingtonMgr.gameManager.GameMap.GetComponent<AudioSource>().enabled = true;

            AppDelegate.battleCamera.GetComponent<CamareController>().TrackPlayer(true);
        }
    }
}
