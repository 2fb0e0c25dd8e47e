/*
 * Popup that lists each match of the current round as a CompetitionGambleItem row. On show, it
 * rebuilds gambleUserlist from matchBoardTipProxy's matches for the round held in
 * pvpCountdownTipProxy, joined by matchId with the bet infos in
 * competitionGambleTipProxy.InfoResponse. It then flushes the grid, which init bound to that list
 * once. Closing hides the proxy and destroys the view object.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class CompetitionGambleTipView : UIBaseView
{
    public GameObject btnClose;
    private bool isInit;
    private readonly List<CompetitionGambleItemVo> gambleUserlist = new List<CompetitionGambleItemVo>();
    public UIScrollView competitionScrollView;
    public DataGroup userGrid;
   
// Use this for initialization
    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new []{"btnClose", "competitionScrollView" }, string.Empty);
        Utils.setUiItemWithSameName(this, new[] { "userGrid" }, "competitionScrollView");
        userGrid.init(gambleUserlist, typeof(CompetitionGambleItem));
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    void onClickClose(GameObject go)
    {
        Proxy.competitionGambleTipProxy.hide();
        UnityEngine.Object.Destroy(this.gameObject);
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        base.show();
        redraw();
    }

    private void redraw()
    {
        redrawTheGambleList();
    }

    /// <summary>
    /// 投注名单
    /// </summary>
    private void redrawTheGambleList()
    {
        // The list is cleared even when the round is out of range, so the grid then empties
        // instead of keeping the previous rows.
        gambleUserlist.Clear();
        // infoList is keyed by round from 1, so a round up to Count has its matches.
        if (Proxy.matchBoardTipProxy.infoList.Count >= Proxy.pvpCountdownTipProxy.infoResponse.round)
        {
            // For each match, the bet info with the same matchId supplies moneyIndex plus one as
            // the row's bet index: a stored 0 becomes button 1, and no info gives 0 with no button
            // marked. Its chooseUser, or empty when there is no info, becomes gambleName.
            foreach (CompetitionMatchMapSingle vo in Proxy.matchBoardTipProxy.infoList[Proxy.pvpCountdownTipProxy.infoResponse.round])
            {
                //竞猜玩家信息
                int moneyIndex = Proxy.competitionGambleTipProxy.InfoResponse.infos.Find(x => x.matchId == vo.matchId) == null ? 0 : Proxy.competitionGambleTipProxy.InfoResponse.infos.Find(x => x.matchId == vo.matchId).moneyIndex + 1;
                string gambleName = Proxy.competitionGambleTipProxy.InfoResponse.infos.Find(x => x.matchId == vo.matchId) == null ? string.Empty : Proxy.competitionGambleTipProxy.InfoResponse.infos.Find(x => x.matchId == vo.matchId).chooseUser;
                // A match with fewer than two users gets empty names and uids for the missing
                // side.
                string name1 = vo.userList.Count >= 1 ? vo.userList[0].name : string.Empty;
                string name2 = vo.userList.Count >= 2 ? vo.userList[1].name : string.Empty;
                string uid1 = vo.userList.Count >= 1 ? vo.userList[0].uid : string.Empty;
                string uid2 = vo.userList.Count >= 2 ? vo.userList[1].uid : string.Empty;
                gambleUserlist.Add(new CompetitionGambleItemVo(name1, name2, vo.matchId, vo.winUser, moneyIndex, uid1, uid2,gambleName,vo.end));
                
            }
        }
    
        userGrid.flushData();
        // Moves the scroll view back to its start after the row count may have changed.
        competitionScrollView.ResetPosition();
    }
}
