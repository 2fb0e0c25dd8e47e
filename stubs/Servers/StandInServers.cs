// Stand-in for the four servers the client talks to, started together in this process: the
// sign-in web service and resource server (WebServer, which tells the game server of each sign-in), the
// game server (GameServer) and the battle server (BattleServer), all bound to 127.0.0.1. A port of 0
// takes a free one (tests).
using System.Collections.Generic;
using System.IO;
using System.Linq;

public static class StandInServers
{
    static WebServer web;
    static GameServer game;
    static BattleServer battle;

    public static int WebPort { get { return web.Port; } }
    public static int GamePort { get { return game.Port; } }
    public static int BattlePort { get { return battle.Port; } }

    /// <param name="duration">Battle length in seconds.</param>
    public static void Start(int webPort, int gamePort, int battlePort, string dataDir, int duration)
    {
        battle = new BattleServer(battlePort, duration);
        GameServer.tables = Path.Combine(dataDir, "tables");
        game = new GameServer(gamePort, battle, ownedHeroes());
        web = new WebServer(webPort, game, dataDir);
    }

    public static void Stop()
    {
        web.Stop();
        game.Stop();
        battle.Stop();
    }

    /// <summary>
    /// The heroes every player owns: each hero with a base skin (GameServer.baseSkins) but those the shop sells
    /// (HeroBaseVo IsBuy 0), hero id to that skin's id; none for a data folder without the SkinId table.
    /// </summary>
    static Dictionary<int, int> ownedHeroes()
    {
        if (!File.Exists(Path.Combine(GameServer.tables, "SkinIdBaseVo.txt")))
        {
            return new Dictionary<int, int>();
        }
        return GameServer.baseSkins().Where(kv => GameServer.row("HeroBaseVo", kv.Key)?["IsBuy"] != "0").ToDictionary(kv => kv.Key, kv => kv.Value);
    }
}
