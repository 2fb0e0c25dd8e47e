extern alias Player;
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The client started once, as the Player starts it, against the stand-in servers, up to the main city; the job
/// tests of this project click through it from there, one after another.
/// </summary>
public class MainCity : IDisposable
{
    /// <summary>The exceptions and errors logged since a test last cleared it.</summary>
    public readonly List<string> Errors = new List<string>();

    public MainCity()
    {
        GameReset.Run();
        GameReset.NewPlayerFolder();
        GameReset.StartServers(30);
        Application.logMessageReceived += log;
        Player::BattleScene.Hook();
        Player::Program.StartScene();
        if (!RunUntil(() => Proxy.indexSceneProxy?.view != null && Proxy.indexSceneProxy.view.gameObject.activeInHierarchy, 3000))
        {
            throw new Exception("the main city did not open:\n" + string.Join("\n", Errors));
        }
        Run(120);
    }

    void log(string text, string stack, LogType type)
    {
        if (type == LogType.Exception || type == LogType.Error)
        {
            Errors.Add(text + "\n" + stack);
        }
    }

    /// <summary>The Player's click: OnClick sent to the object at the path, as NGUI's UICamera does.</summary>
    public void Click(string path)
    {
        Player::Program.Run("click " + path, 0);
        Run(5);
    }

    /// <summary>The object at a path from a root object, e.g. "Main/UIRoot(Clone)/Camera/IndexSceneView/normalBtnGrid".</summary>
    public GameObject Find(string path)
    {
        string[] split = path.Split('/', 2);
        Transform root = GameObject.Find(split[0])?.transform;
        Transform found = root == null || split.Length == 1 ? root : root.Find(split[1]);
        return found?.gameObject;
    }

    public bool RunUntil(Func<bool> condition, int frames)
    {
        return EngineLoop.RunUntil(condition, frames);
    }

    public void Run(int frames)
    {
        EngineLoop.RunUntil(() => false, frames);
    }

    /// <summary>Closes the screens a test opened, back to the main city.</summary>
    public void Home()
    {
        BaseUIProxy.clear();
        Run(5);
    }

    public void Dispose()
    {
        Application.logMessageReceived -= log;
        StandInServers.Stop();
        EngineLoop.Reset();
    }
}

[CollectionDefinition("MainCity")]
public class MainCityCollection : ICollectionFixture<MainCity>
{
}
