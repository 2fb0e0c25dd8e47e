using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ProtoBuf;
using protocol;
using Xunit;

/// <summary>
/// StandInServers and NetManager are process-wide: test classes that use them share this collection
/// so that they do not run at the same time.
/// </summary>
[Collection("StandInServers")]
public class NetworkTests
{
    [Fact]
    public void SocketClientAndTheGameServerCarryALoginBothWays()
    {
        StandInServers.Start(0, 0, 0, Path.GetTempPath(), 5);
        try
        {
            connectGame(StandInServers.GamePort);
            Assert.True(waitFor(() => NetManager.Instance.isConnected(ServerEnum.game)));

            new LoginRqst("10000002", 1, "", 2, false).send();

            Message reply = takeGame(MSG.Login);
            Assert.Equal("10000002", reply.response.loginResponse.uid);
            Assert.True(reply.response.loginResponse.isNewUser);
        }
        finally
        {
            NetManager.Instance.Close(ServerEnum.game);
            StandInServers.Stop();
        }
    }

    [Fact]
    public void ARefusedGameConnectionIsReportedWithoutALink()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        connectGame(port);

        Assert.True(waitFor(() => NetManager.Instance.gameServerConnectChanged));
        Assert.False(NetManager.Instance.isConnected(ServerEnum.game));
        NetManager.Instance.Close(ServerEnum.game);
    }

    [Fact]
    public void TheBattleServerRelaysInputsAsFramesOverKcp()
    {
        StandInServers.Start(0, 0, 0, Path.GetTempPath(), 5);
        KcpClient kcp = null;
        try
        {
            connectGame(StandInServers.GamePort);
            Assert.True(waitFor(() => NetManager.Instance.isConnected(ServerEnum.game)));
            new LoginRqst("10000003", 1, "", 2, false).send();
            takeGame(MSG.Login);
            new TeamCreateRqst(BATTLE_TYPE.FIVE_VS_FIVE, TEAM_TYPE.NORMAL__, Constant.Version, false).send();
            new TeamBeginMatchRqst(0, 0).send();
            MatchBattleInfoResponse match = takeGame(MSG.MatchBattleInfo).response.matchBattleInfoResponse;
            Assert.Equal("10000003", match.userlist[0].uid);

            Queue<Message> inbox = new Queue<Message>();
            kcp = new KcpClient(ms => inbox.Enqueue(Serializer.Deserialize<Message>(ms)));
            kcp.Connect(match.ip, match.port);
            Func<MSG, Message> take = type => takeKcp(kcp, inbox, type);

            Request login = new Request();
            login.battleLoginRequest = new BattleLoginRequest();
            login.battleLoginRequest.battleId = match.battleId;
            sendKcp(kcp, MSG.BattleLogin, login);
            take(MSG.BattleLogin);
            Assert.Equal(BATTLE_STATUS.SEL, take(MSG.BattleReadyStatus).response.battleReadyStatusResponse.status);
            sendKcp(kcp, MSG.BattleSelConfirm, null);
            Assert.Equal(BATTLE_STATUS.LOADING, take(MSG.BattleReadyStatus).response.battleReadyStatusResponse.status);
            Request loading = new Request();
            loading.battleLoadingRequest = new BattleLoadingRequest();
            loading.battleLoadingRequest.percent = 100;
            sendKcp(kcp, MSG.BattleLoading, loading);
            Assert.Equal(5, take(MSG.BattleBegin).response.battleBeginResponse.duration);

            Request sync = new Request();
            sync.battleSyncRequest = new BattleSyncRequest();
            sync.battleSyncRequest.battleId = match.battleId;
            BattleMsg input = new BattleMsg();
            input.uid = "10000003";
            input.ctrl = 1;
            sync.battleSyncRequest.msgs.Add(input);
            sendKcp(kcp, MSG.BattleSync, sync);

            int lastFrame = 0;
            BattleSyncResponse frame;
            do
            {
                frame = take(MSG.BattleSync).response.battleSyncResponse;
                Assert.Equal(lastFrame + 1, frame.FrameId);
                lastFrame = frame.FrameId;
            } while (frame.msgs.Count == 0);
            Assert.Equal(1, frame.msgs[0].ctrl);
            Assert.Equal("10000003", frame.msgs[0].uid);
        }
        finally
        {
            if (kcp != null)
            {
                kcp.Close();
            }
            NetManager.Instance.Close(ServerEnum.game);
            StandInServers.Stop();
        }
    }

    [Fact]
    public void TheBattleEndCheatCodeIsTheStandardCrc32()
    {
        Assert.Equal(0xCBF43926u, CRCUtil.GetCrc32(Encoding.ASCII.GetBytes("123456789")));
    }

    static void connectGame(int port)
    {
        NetManager.Instance.Close(ServerEnum.game);
        NetManager.Instance.gameServerConnectChanged = false;
        Constant.GameServerIp = "127.0.0.1";
        Constant.GameServerPort = port;
        NetManager.Instance.Connect(ServerEnum.game);
    }

    /// <summary>
    /// Takes messages from the queue NetManager.OnReceive fills until one of the given type.
    /// </summary>
    static Message takeGame(MSG type)
    {
        Message found = null;
        Assert.True(waitFor(() =>
        {
            lock (NetManager.Instance.GameMsgQue)
            {
                while (found == null && NetManager.Instance.GameMsgQue.Count > 0)
                {
                    Message msg = NetManager.Instance.GameMsgQue.Dequeue();
                    found = msg.type == type ? msg : null;
                }
            }
            return found != null;
        }), "no " + type);
        return found;
    }

    static Message takeKcp(KcpClient kcp, Queue<Message> inbox, MSG type)
    {
        Message found = null;
        Assert.True(waitFor(() =>
        {
            kcp.Update();
            while (found == null && inbox.Count > 0)
            {
                Message msg = inbox.Dequeue();
                found = msg.type == type ? msg : null;
            }
            return found != null;
        }), "no " + type);
        return found;
    }

    static void sendKcp(KcpClient kcp, MSG type, Request request)
    {
        Message msg = new Message();
        msg.type = type;
        msg.uid = "10000003";
        msg.request = request;
        MemoryStream bytes = new MemoryStream();
        Serializer.Serialize(bytes, msg);
        kcp.Send(bytes.ToArray());
    }

    static bool waitFor(Func<bool> done)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done())
        {
            if (clock.ElapsedMilliseconds > 5000)
            {
                return false;
            }
            Thread.Sleep(5);
        }
        return true;
    }
}
