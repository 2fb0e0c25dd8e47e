using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// Main's frame updates use the NetManager singleton (see NetworkTests).
[Collection("StandInServers")]
public class DataLoadTests
{
    [Fact]
    public void DataLoadReadsAPackedTableIntoItsBaseDataMap()
    {
        string tables = tablesDir("ErrorBaseVo",
            "Id:int\tDesc:string\tText:string\n10000\t断线\t与服务器的连接已断开\n228\t防沉迷\t今日游戏时间已达上限\n");
        Main main = startMain(DataPacker.Pack(tables));
        BaseData.ErrorBaseMap = null;

        main.StartCoroutine(load(main, DataLoad.readMap<int, ErrorBaseVo>(typeof(BaseData))));

        Assert.True(EngineLoop.RunUntil(() => BaseData.ErrorBaseMap != null, 100));
        Assert.Equal(2, BaseData.ErrorBaseMap.Count);
        Assert.Equal("与服务器的连接已断开", BaseData.ErrorBaseMap[10000].Text);
        Assert.Equal("防沉迷", BaseData.ErrorBaseMap[228].Desc);
    }

    [Fact]
    public void EveryTableTheClientReadsIsInTheDataFolderSoDataLoadedFires()
    {
        Main main = startMain(DataPacker.Pack(GameReset.DataDir()));
        List<string> exceptions = new List<string>();
        bool loaded = false;
        bool battleLoaded = false;
        Application.LogCallback log = (text, stack, type) =>
        {
            if (type == LogType.Exception && !loaded)
            {
                exceptions.Add(text);
            }
        };
        EngineLoop.Step();
        Application.logMessageReceived += log;
        Model.eventManager.addEventListener(BaseEvent.DataLoaded, e => loaded = true, -1);
        Model.eventManager.addEventListener(BaseEvent.BattleDataLoaded, e => battleLoaded = true, -1);
        try
        {
            // What ResourceUpdate dispatches once the resources are in place: Main starts BaseData.init.
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ResouceUpdated, null));
            Assert.True(EngineLoop.RunUntil(() => loaded, 2000), string.Join("\n", exceptions));
            Assert.Empty(exceptions);
            Assert.Equal("您的账号已在别处登录", BaseData.ErrorBaseMap[10001].Text);

            main.StartCoroutine(BaseData.battleInit());
            Assert.True(EngineLoop.RunUntil(() => battleLoaded, 200));
            Assert.NotEmpty(BaseData.SubBuffBaseMap);
        }
        finally
        {
            Application.logMessageReceived -= log;
        }
    }

    [Fact]
    public void ATableWithoutRowsStillGetsItsMap()
    {
        // LoadingBaseVo sorts after ExpBaseVo, so it would be the last block if the packer kept name order.
        string tables = tablesDir("ExpBaseVo", "Id:int\tExp:int\n1\t100\n", "LoadingBaseVo", "Id:int\tDescribe:string\n");
        Main main = startMain(DataPacker.Pack(tables));
        BaseData.LoadingBaseMap = null;
        BaseData.ExpBaseMap = null;

        main.StartCoroutine(load(main, DataLoad.readMap<int, LoadingBaseVo>(typeof(BaseData)), DataLoad.readMap<int, ExpBaseVo>(typeof(BaseData))));

        Assert.True(EngineLoop.RunUntil(() => BaseData.ExpBaseMap != null, 100));
        Assert.Empty(BaseData.LoadingBaseMap);
        Assert.Equal(100, BaseData.ExpBaseMap[1].Exp);
    }

    public static class DropTables
    {
        public static Dictionary<int, Dictionary<int, DropBaseVo>> DropBaseDetailMap;
    }

    [Fact]
    public void ADropTableRunsAsACoroutineIntoItsDetailMapGroupedByType()
    {
        string tables = tablesDir("DropBaseVo", File.ReadAllText(Path.Combine(GameReset.DataDir(), "tables", "DropBaseVo.txt")));
        Main main = startMain(DataPacker.Pack(tables));

        main.StartCoroutine(load(main, DataLoad.readDropMapList<int, DropBaseVo>(typeof(DropTables))));

        Assert.True(EngineLoop.RunUntil(() => DropTables.DropBaseDetailMap != null, 100));
        Assert.Equal("金币", DropTables.DropBaseDetailMap[28][224].Name);
    }

    /// <summary>
    /// Writes data.tbl where AssetBundleManager.loadStream reads it (the res folder beside the
    /// player's data folder) and starts the start scene's Main, which the coroutines run on.
    /// </summary>
    static Main startMain(byte[] dataTbl)
    {
        GameReset.Run();
        string root = GameReset.NewPlayerFolder();
        Directory.CreateDirectory(Path.Combine(root, "res"));
        File.WriteAllBytes(Path.Combine(root, "res", "data.tbl"), dataTbl);
        return new GameObject("Main").AddComponent<Main>();
    }

    /// <summary>
    /// As BaseData.init does: DataLoad.load, then each table read on View.main in turn.
    /// </summary>
    static IEnumerator load(Main main, params IEnumerator[] reads)
    {
        yield return DataLoad.load();
        foreach (IEnumerator read in reads)
        {
            yield return main.StartCoroutine(read);
        }
    }

    /// <summary>
    /// A data folder holding the given tables: name, text, name, text...
    /// </summary>
    static string tablesDir(params string[] nameAndText)
    {
        string dir = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "tables"));
        for (int i = 0; i < nameAndText.Length; i += 2)
        {
            File.WriteAllText(Path.Combine(dir, "tables", nameAndText[i] + ".txt"), nameAndText[i + 1]);
        }
        return dir;
    }
}
