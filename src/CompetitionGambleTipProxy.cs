/*
 * Listens for CompetitionBetInfo from construction onward. It stores the result of
 * Utils.DeepCopyWithBinarySerialize on the response in InfoResponse, where the tip view looks up
 * bets, and then shows that view.
 */
using protocol;
using UnityEngine;

/// <summary>
/// 比赛投注信息 提示
/// </summary>
public class CompetitionGambleTipProxy : UIProxy<CompetitionGambleTipView>
{
    public CompetitionBetInfoResponse InfoResponse;//进入杯赛时下发的信息

    public CompetitionGambleTipProxy()
    {
        MsgManager.Instance.addEventListener(MSG.CompetitionBetInfo, onCompetitionBetInfo, 0);
    }

    void onCompetitionBetInfo(GameEventArgs e)
    {
        CompetitionBetInfoResponse response = (e.data as Message).response.competitionBetInfoResponse;
        InfoResponse = Utils.DeepCopyWithBinarySerialize(response);
        Proxy.competitionGambleTipProxy.show();
    }
}
