// Stand-in for the game server's matchmaking: TeamBeginMatch pairs two players who match the same battle type into
// one battle on the battle server (the MatchBattleInfo push to both); a player left alone for a few seconds is
// matched alone.
using System.Collections.Generic;
using System.Threading.Tasks;
using protocol;

public partial class GameServer
{
    /// <summary>The player waiting for a match, by battle type.</summary>
    readonly Dictionary<BATTLE_TYPE, GamePlayer> waiting = new Dictionary<BATTLE_TYPE, GamePlayer>();
    const int aloneAfterMs = 5000;
    /// <summary>The battle types whose mode the match draws (randBattleType, BattlePrepareProxy.onMatchBattleInfo).</summary>
    static readonly List<BATTLE_TYPE> randomModes = new List<BATTLE_TYPE> { BATTLE_TYPE.MAX_RANK, BATTLE_TYPE.MATCH, BATTLE_TYPE.CLONE, BATTLE_TYPE.COMPETITION, BATTLE_TYPE.COMPETITION_V2 };

    void beginMatch(GamePlayer player, List<Message> list)
    {
        BATTLE_TYPE type = (player.team ?? new TeamCreateRequest()).battleType;
        GamePlayer other;
        lock (waiting)
        {
            if (waiting.TryGetValue(type, out other) && other != player)
            {
                waiting.Remove(type);
            }
            else
            {
                other = null;
                waiting[type] = player;
            }
        }
        if (other != null)
        {
            Message push = match(new List<GamePlayer> { other, player });
            other.send(push);
            list.Add(push);
            return;
        }
        Task.Delay(aloneAfterMs).ContinueWith(_ =>
        {
            if (waiting.ContainsValue(player))
            {
                cancelMatch(player);
                player.send(match(new List<GamePlayer> { player }));
            }
        });
    }

    void cancelMatch(GamePlayer player)
    {
        lock (waiting)
        {
            GamePlayer still;
            BATTLE_TYPE type = (player.team ?? new TeamCreateRequest()).battleType;
            if (waiting.TryGetValue(type, out still) && still == player)
            {
                waiting.Remove(type);
            }
        }
    }

    /// <summary>
    /// The battle of the matched players, one on each side (the first player's team settings), on the battle server.
    /// </summary>
    Message match(List<GamePlayer> players)
    {
        Message push = Replies.Push(MSG.MatchBattleInfo);
        MatchBattleInfoResponse info = push.response.matchBattleInfoResponse;
        TeamCreateRequest team = players[0].team ?? new TeamCreateRequest();
        info.battleType = team.battleType;
        info.randBattleType = randomModes.Contains(team.battleType) ? BATTLE_TYPE.FIVE_VS_FIVE : team.battleType;
        info.teamType = team.teamType;
        info.isBanPick = team.isBanPick;
        for (int i = 0; i < players.Count; i++)
        {
            info.userlist.Add(players[i].battleUser(i + 1, 1));
        }
        info.ip = "127.0.0.1";
        info.port = battleServer.Port;
        info.battleId = battleServer.create(info.userlist);
        return push;
    }
}
