/*
 * Listens for the bracket and bet network replies. A bracket reply records the current round,
 * rebuilds infoList keyed by round, sorts each round's matches by matchId and then shows the
 * board. A bet reply only applies the returned common update to the user model.
 */
using System;
using System.Collections.Generic;
using protocol;

public class MatchBoardTipProxy : UIProxy<MatchBoardTipView>
{
    public Dictionary<int, List<CompetitionMatchMapSingle>> infoList = new Dictionary<int, List<CompetitionMatchMapSingle>>();

    
    public MatchBoardTipProxy()
    {
        MsgManager.Instance.addEventListener(MSG.CompetitionMatchMap, new VelvitroEvent(onCompetitionMatchMap), 0);
        MsgManager.Instance.addEventListener(MSG.CompetitionBet, new VelvitroEvent(onCompetitionBet), 0);
    }

    private void onCompetitionBet(GameEventArgs e)
    {
        Message message = e.data as Message;
        CompetitionBetResponse response = message.response.CompetitionBetResponse;
        Model.userVo.update(response.commonUpdate);        
    }

    private void onCompetitionMatchMap(GameEventArgs e)
    {
        Message message = e.data as Message;
        CompetitionMatchMapResponse response = message.response.competitionMatchMapResponse;
        setTheResponseRound(response.curRound);
        // Dictionary.Add below rejects a repeated key, so each round must appear only once in the
        // reply.
        infoList.Clear();
        if (response.infos!=null)
        {
            for (int i = 0; i < response.infos.Count; i++)
            {
                var item = response.infos[i];
                infoList.Add(item.key, new List<CompetitionMatchMapSingle>(item.value.infos));
            }
        }
        
        // Rounds are looked up as 1..Count, so the reply's keys are expected to run consecutively
        // from 1. Sorting fixes each match's position in its bracket column.
        for (int i = 1; i <= infoList.Count; i++)
        {
            infoList[i].Sort((CompetitionMatchMapSingle x, CompetitionMatchMapSingle y) => { return x.matchId.CompareTo(y.matchId); });
        }
        Proxy.matchBoardTipProxy.show();
    }

    private void setTheResponseRound(int roud)
    {
        Proxy.pvpCountdownTipProxy.infoResponse.round = roud;
    }
}
