/*
 * Holds the hero-battle panel's shared state and reacts to three server messages. The info reply
 * replaces the cached HeroBattleInfoResponse that both HeroPkItem and HeroPkTipView read. The
 * reward reply applies currency updates, pops the reward tip and marks rewardId as taken locally.
 * The JSON battle list is passed on to Model.heroPkVo.
 */
using UnityEngine;
using protocol;

public class HeroPkTipProxy : UIProxy<HeroPkTipView>
{
    public int index;
    public int rewardId;
    public HeroBattleInfoResponse response;


    protected override void init()
    {
        base.init();
        // Listeners are registered in init, so they are active once the proxy has been
        // initialised.
        MsgManager.Instance.addEventListener(MSG.HeroBattleInfo, onHeroBattleInfo);
        MsgManager.Instance.addEventListener(MSG.HeroBattleReward, onHeroBattleReward);
        MsgManager.Instance.addEventListener(MSG.ClientJsonGetHeroBattle, onClientJsonGetHeroBattle);
    }

    private void onClientJsonGetHeroBattle(GameEventArgs e)
    {
        ClientJsonGetHeroBattleResponse response = (e.data as Message).response.clientJsonGetHeroBattleResponse;
        Model.heroPkVo.update(response.list);
    }

    private void onHeroBattleReward(GameEventArgs e)
    {
        HeroBattleRewardResponse r = (e.data as Message).response.heroBattleRewardResponse;
        Model.userVo.update(r.commonUpdate);
        Proxy.rewardTipProxy.updateReward(r.commonUpdate);
        Proxy.rewardTipProxy.show();
        // The claimed id is appended locally rather than re-requesting info, and redraw then flips
        // that row's button to the claimed state.
        response.takeRewardIdList.Add(rewardId);
        Proxy.heroPkTipProxy.view.redraw();
    }

    private void onHeroBattleInfo(GameEventArgs e)
    {
        HeroBattleInfoResponse r = (e.data as Message).response.heroBattleInfoResponse;
        response = r;
        // The new info redraws the hero panel on the battle-prepare screen, not this tip view.
        Proxy.battlePrepareProxy.view.heroPkPanel.redraw();
    }
}
