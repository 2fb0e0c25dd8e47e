// Stand-in for the sign-in web service, the resource server, the game server and the battle server:
//   dotnet run --project stubs/Servers -- [--web 7203] [--game 7301] [--battle 7001] [--data data] [--duration 300]
// Prints "ready ..." once all listen on 127.0.0.1, then serves until stopped.
using System;
using System.IO;
using System.Threading;

public static class Program
{
    public static void Main(string[] args)
    {
        int web = 7203, game = 7301, battle = 7001, duration = 300;
        string data = "data";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--web": web = int.Parse(args[i + 1]); break;
                case "--game": game = int.Parse(args[i + 1]); break;
                case "--battle": battle = int.Parse(args[i + 1]); break;
                case "--data": data = args[i + 1]; break;
                case "--duration": duration = int.Parse(args[i + 1]); break;
                default: throw new ArgumentException("unknown option " + args[i]);
            }
        }
        StandInServers.Start(web, game, battle, Path.GetFullPath(data), duration);
        Console.WriteLine("ready web={0} game={1} battle={2} data={3}", StandInServers.WebPort, StandInServers.GamePort, StandInServers.BattlePort, Path.GetFullPath(data));
        Thread.Sleep(Timeout.Infinite);
    }
}
