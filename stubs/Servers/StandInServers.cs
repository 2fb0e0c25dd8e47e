// Stand-in for the four servers the client talks to, started together in this process: the
// sign-in web service and resource server (WebServer, which tells the game server of each sign-in), the
// game server (GameServer) and the battle server (BattleServer), all bound to 127.0.0.1. A port of 0
// takes a free one (tests).
using System.Collections.Generic;
using System.IO;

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
        game = new GameServer(gamePort, battle, ownedHeroes(dataDir));
        web = new WebServer(webPort, game, dataDir);
    }

    public static void Stop()
    {
        web.Stop();
        game.Stop();
        battle.Stop();
    }

    /// <summary>
    /// The heroes every player owns: each hero with a base skin (Quality -1) in the data folder's
    /// SkinId table but those the shop sells (HeroBaseVo IsBuy 0), hero id to that skin's id.
    /// </summary>
    static Dictionary<int, int> ownedHeroes(string dataDir)
    {
        Dictionary<int, int> heroSkins = new Dictionary<int, int>();
        string file = Path.Combine(dataDir, "tables", "SkinIdBaseVo.txt");
        if (!File.Exists(file))
        {
            return heroSkins;
        }
        string[] lines = File.ReadAllLines(file);
        List<string> columns = new List<string>();
        foreach (string column in lines[0].Split('\t'))
        {
            columns.Add(column.Split(':')[0]);
        }
        for (int i = 1; i < lines.Length; i++)
        {
            string[] cells = lines[i].Split('\t');
            if (cells.Length == columns.Count && cells[columns.IndexOf("Quality")] == "-1" && GameServer.row("HeroBaseVo", int.Parse(cells[columns.IndexOf("HeroId")]))?["IsBuy"] != "0")
            {
                heroSkins[int.Parse(cells[columns.IndexOf("HeroId")])] = int.Parse(cells[columns.IndexOf("Id")]);
            }
        }
        return heroSkins;
    }
}
