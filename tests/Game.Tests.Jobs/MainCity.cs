extern alias Player;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
        openAtStart = openScreens().Select(p => p.getView()).ToList();
    }

    readonly List<UIBaseView> openAtStart;

    static List<BaseUIProxy> openScreens()
    {
        return typeof(Proxy).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => f.GetValue(null)).OfType<BaseUIProxy>()
            .Where(p => p.getView() != null && p.getView().gameObject.activeInHierarchy).ToList();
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

    /// <summary>
    /// Back to the main city as the back buttons go: the modules opened over it close newest first (each shows the
    /// one beneath), then the other screens a test opened and the pop-ups their closing brings up.
    /// </summary>
    public void Home()
    {
        for (int round = 0; round < 10; round++)
        {
            while (BaseUIProxy.currentOpeningModule != null && !openAtStart.Contains(BaseUIProxy.currentOpeningModule.getView()))
            {
                BaseUIProxy.currentOpeningModule.hide();
            }
            List<BaseUIProxy> open = openScreens().Where(p => !openAtStart.Contains(p.getView())).ToList();
            if (open.Count == 0)
            {
                return;
            }
            open.ForEach(p => p.hide());
            Run(5);
        }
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
