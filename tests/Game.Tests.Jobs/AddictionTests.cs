using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using protocol;
using Xunit;

/// <summary>
/// A regulated account (banshu 1 on the client's command line, which the sign-in service reads) in the main city: a
/// Player of its own, as README starts it, against the servers of this project's client.
/// </summary>
[Collection("MainCity")]
public class AddictionTests
{
    public AddictionTests(MainCity city)
    {
    }

    [Fact]
    public void ARegulatedAccountsMainCityGetsTheOnlineDurationAndThePlaytimeServicesNotice()
    {
        // heartbeats every 2 s, so that one which finds the service out of reach is followed by the next
        int interval = (int)GameServer.playtime["result"]["interval"];
        GameServer.playtime["result"]["interval"] = 2;
        using Process player = startPlayer("10000105");
        using CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromMinutes(2));
        timeout.Token.Register(() => player.Kill());
        try
        {
            readUntil(player, "ReceiveChenMiDetailData");
            WebServer.heartbeatDown = true;
            readUntil(player, "404");
            WebServer.heartbeatDown = false;
            Assert.NotNull(readUntil(player, "ReceiveChenMiDetailData"));
        }
        finally
        {
            WebServer.heartbeatDown = false;
            GameServer.playtime["result"]["interval"] = interval;
        }
        // the heartbeat came with the main city's start, after the login
        player.StandardInput.Write("wait 15\ndump Main/UIRoot(Clone)/Camera/IndexSceneView/labOnlineDuration\ndump Main/UIRoot(Clone)/Camera/ScreenTimeDetailLayer/Txt_title\nquit\n");
        player.StandardInput.Flush();
        string dumped = player.StandardOutput.ReadToEnd();

        Match online = Regex.Match(dumped, @"您已在线 (\d+)小时(\d+)分(\d+)秒");
        Assert.True(online.Success, dumped);
        int seconds = int.Parse(online.Groups[1].Value) * 3600 + int.Parse(online.Groups[2].Value) * 60 + int.Parse(online.Groups[3].Value);
        // the game server's count by the clock, 15 s and more past the data's start (the login came before the
        // heartbeat); an answer not from the clock would set the client's count back to the start every 6 s
        Assert.True(seconds >= PlayerData.Of<OnlineDurationResponse>(MSG.OnlineDuration).onlineDuration + 12, dumped);
        Assert.Contains((string)GameServer.playtime["result"]["pop_config"][0]["title"], dumped);
    }

    [Fact]
    public void AFirstHeartbeatThatGetsNoAnswerStillLetsTheCitysNextPopUpOpen()
    {
        WebServer.heartbeatDown = true;
        try
        {
            using Process player = startPlayer("10000106");
            using CancellationTokenSource timeout = new CancellationTokenSource(TimeSpan.FromMinutes(2));
            timeout.Token.Register(() => player.Kill());
            readUntil(player, "404");
            // the seven-day activity comes after the heartbeat in the city's queue
            player.StandardInput.Write("wait 5\ndump Main/UIRoot(Clone)/Camera/SevenDayActivityLayer\nquit\n");
            player.StandardInput.Flush();
            string dumped = player.StandardOutput.ReadToEnd();
            Assert.Contains("SevenDayActivityLayer at", dumped);
        }
        finally
        {
            WebServer.heartbeatDown = false;
        }
    }

    // A Player of its own for a regulated account, as README starts it.
    static Process startPlayer(string user)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll") + " user=" + user + " banshu=1");
        start.RedirectStandardInput = start.RedirectStandardOutput = true;
        start.Environment["UNITY_DATA_PATH"] = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"), "Data")).FullName;
        return Process.Start(start);
    }

    // Reads the Player's output up to the first line that starts so; null when the output ended first.
    static string readUntil(Process player, string start)
    {
        string line;
        while ((line = player.StandardOutput.ReadLine()) != null && !line.StartsWith(start))
        {
        }
        return line;
    }
}
