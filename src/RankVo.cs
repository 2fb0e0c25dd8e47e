/*
 * Client-side store for ranking results. It holds the player's own entry for each ranking kind and
 * the lists of arena, army and hero-battle ranks. The list updates either replace or extend the
 * stored list depending on Proxy.rankProxy.isResetPosition. After that they reopen the rank view's
 * info panel if that view is active.
 */
using System.Collections.Generic;

using protocol;

public class RankVo
{
    public List<CommonArenaRank> commonArenRankList = new List<CommonArenaRank>();
    public ArenaSubRankResponse arenaSubRankResponse = new ArenaSubRankResponse();
    public CommonArenaRank myCommonArenaRank = new CommonArenaRank();
    public protocol.CommonArmyRank myCommonArmyRank = new protocol.CommonArmyRank();
    public List<protocol.CommonArmyRank> commonArmyRankList = new List<protocol.CommonArmyRank>();

    public protocol.CommonHeroBattleRank myCommonHeroBattleRank = new protocol.CommonHeroBattleRank();
    public List<protocol.CommonHeroBattleRank> commonHeroBattleRankList = new List<protocol.CommonHeroBattleRank>();


    /// <summary>
    /// The overloads pick the field by argument type, and each one replaces the previously stored
    /// value.
    /// </summary>
    public void updateBattleUserVo(ArenaSubRankResponse arenaSubRankResponse)
    {
        this.arenaSubRankResponse = arenaSubRankResponse;
    }

    public void updateBattleUserVo(CommonArenaRank myCommonArenaRank)
    {
        this.myCommonArenaRank = myCommonArenaRank;
    }

    public void updateBattleUserVo(protocol.CommonArmyRank myCommonArenaRank)
    {
        this.myCommonArmyRank = myCommonArenaRank;
    }

    public void updateBattleUserVo(protocol.CommonHeroBattleRank myCommonArenaRank)
    {
        this.myCommonHeroBattleRank = myCommonArenaRank;
    }

    public void updateBattleUserVos(List<CommonArenaRank> commonArenaRanks)
    {
        // With isResetPosition set, a copy of the incoming list replaces the stored one; otherwise
        // the entries are appended. For example, 10 stored plus 10 received gives 20.
        if (Proxy.rankProxy.isResetPosition)
        {
            commonArenRankList = new List<CommonArenaRank>(commonArenaRanks);
        }
        else
        {
            foreach (CommonArenaRank battleUser in commonArenaRanks)
            {
                commonArenRankList.Add(battleUser);
            }
        }
        // The info panel is refreshed only while the rank view is active in the hierarchy.
        if (View.rankView.gameObject.activeInHierarchy)
        {
            View.rankView.rankInfoPanel.show();
        }
    }

    public void updateBattleUserVos(List<protocol.CommonHeroBattleRank> commonArenaRanks)
    {
        if (Proxy.rankProxy.isResetPosition)
        {
            commonHeroBattleRankList = new List<protocol.CommonHeroBattleRank>(commonArenaRanks);
        }
        else
        {
            foreach (protocol.CommonHeroBattleRank battleUser in commonArenaRanks)
            {
                commonHeroBattleRankList.Add(battleUser);
            }
        }
        if (View.rankView.gameObject.activeInHierarchy)
        {
            View.rankView.rankInfoPanel.show();
        }
    }

    public void updateBattleUserVos(List<protocol.CommonArmyRank> commonArmyRankList)
    {
        // this. is needed because the parameter has the same name as the field.
        if (Proxy.rankProxy.isResetPosition)
        {
            this.commonArmyRankList = new List<protocol.CommonArmyRank>(commonArmyRankList);
        }
        else
        {
            foreach (protocol.CommonArmyRank battleUser in commonArmyRankList)
            {
                this.commonArmyRankList.Add(battleUser);
            }
        }

        if (View.rankView.gameObject.activeInHierarchy)
        {
            View.rankView.rankInfoPanel.show();
        }
    }

    public void clear()
    {
    }
}
