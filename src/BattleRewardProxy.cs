/*
 * Stores the latest battle end response for the reward panels to read. For most battle types it
 * also applies the response's currency, arena, level and hero updates to the user model and passes
 * the currency update to the reward tip. It then asks for the chat list of the selected tab and,
 * if the reward view is already visible, shows its reward and redraws it.
 */
using protocol;
using UnityEngine;

public class BattleRewardProxy : UIProxy<BattleRewardView>
{
    public BattleEndResponse battleEndResponse;

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.BattleEnd, new VelvitroEvent(onBattleEnd));
    }

    public void onBattleEnd(GameEventArgs e)
    {
        battleEndResponse = (e.data as Message).response.battleEndResponse;
        // PROTECT and SPECIAL_TASK battles skip the model and reward tip updates here, but the
        // response is still stored.
        if (Model.battleVo.battleType != BATTLE_TYPE.PROTECT
            && Model.battleVo.battleType != BATTLE_TYPE.SPECIAL_TASK)//新增任务副本
        {
            Model.userVo.update(battleEndResponse.commonUpdate);
            Model.userVo.update(battleEndResponse.arenaUser);                       //战斗胜利更新天梯信息
            Model.userVo.update(battleEndResponse.userLevelUpdate);
            Model.userVo.update(battleEndResponse.heroListUpdate);                 //战斗胜利更新熟练度

            Proxy.rewardTipProxy.updateReward(battleEndResponse.commonUpdate);
        }

        Proxy.chatProxy.rqstChatList(Proxy.indexSceneProxy.selectedChatTab);

        //如果奖励结算界面显示则force刷新
        if (view.gameObject.activeSelf)
        {
            view.showReward();
            view.redraw();
        }
    }
}
