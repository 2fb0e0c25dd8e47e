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
        // Port 0 lets the server pick a free port, read back from GamePort; the finally block
        // closes the link and stops the servers even when an assertion fails.
        StandInServers.Start(0, 0, 0, Path.GetTempPath(), 5);
        try
        {
            connectGame(StandInServers.GamePort);
            Assert.True(waitFor(() => NetManager.Instance.isConnected(ServerEnum.game)));

            new LoginRqst("10000002", 1, "", 2, false).send();

            // The login reply is read from NetManager's queue as raw protocol messages, with no
            // game handlers involved.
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
        // The listener is started only to obtain a free port and stopped at once, so the
        // connection attempt is refused rather than left waiting.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        connectGame(port);

        // A refused connection still raises gameServerConnectChanged, and isConnected stays false
        // for the game link.
        Assert.True(waitFor(() => NetManager.Instance.gameServerConnectChanged));
        Assert.False(NetManager.Instance.isConnected(ServerEnum.game));
        NetManager.Instance.Close(ServerEnum.game);
    }

    [Fact]
    public void TheBattleEndCheatCodeIsTheStandardCrc32()
    {
        // The assertion fixes GetCrc32 to the standard CRC-32 check value of the ASCII digits one
        // to nine.
        Assert.Equal(0xCBF43926u, CRCUtil.GetCrc32(Encoding.ASCII.GetBytes("123456789")));
    }

    static void connectGame(int port)
    {
        // The link is closed and the flag cleared before reconnecting, so a flag left set by an
        // earlier connection cannot satisfy the wait.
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
                // The queue is locked while it is read because OnReceive fills it from another
                // thread; messages of other types are dequeued and discarded until one of the
                // wanted type turns up.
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

    /// <summary>
    /// Returns true as soon as done holds and false once more than 5000 ms have passed, checking
    /// again every 5 ms in between.
    /// </summary>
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
