using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// What every test that starts the client sets up. The game's static dispatchers outlive EngineLoop.Reset: a new
/// start must not reach the listeners of the objects a test before it destroyed.
/// </summary>
static class GameReset
{
    public static void Run()
    {
        EngineLoop.Reset();
        Model.eventManager.removeAllEvent(null);
        MsgManager.Instance.removeAllEvent(null);
        // BaseData.init adds the passport rows to these maps and never clears them.
        BaseData.PassportLvDetailMap0.Clear();
        BaseData.PassportLvDetailMap1.Clear();
    }

    /// <summary>A fresh player folder: its Data is Application.dataPath, its res the downloads. Returns the folder.</summary>
    public static string NewPlayerFolder()
    {
        string root = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "Data"));
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.Combine(root, "Data"));
        return root;
    }

    /// <summary>
    /// Starts the stand-in servers where the client's setting points. Constant reads GAME_SERVER_HOST once per
    /// process: a free port unless it was read before.
    /// </summary>
    public static void StartServers(int battleSeconds)
    {
        if (Environment.GetEnvironmentVariable("GAME_SERVER_HOST") == null)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port);
            free.Stop();
        }
        StandInServers.Start(new Uri(Constant.logUrlWW).Port, 0, 0, DataDir(), battleSeconds);
    }

    /// <summary>The repository's data folder.</summary>
    public static string DataDir()
    {
        return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(thisFile()), "..", "..", "data"));
    }

    static string thisFile([CallerFilePath] string here = "")
    {
        return here;
    }
}
