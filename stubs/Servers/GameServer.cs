// Stand-in for the game server: TCP on 127.0.0.1 with SocketClient's framing. Each request Message
// gets the reply of the same MSG (Replies), filled from the request and the connection's in-memory
// player; TeamBeginMatch is followed by the MatchBattleInfo push that sends the client to the
// battle server (GameServer.Battle.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using protocol;

public partial class GameServer
{
    readonly TcpListener listener;
    readonly BattleServer battleServer;
    readonly Dictionary<int, int> heroSkins;
    readonly Dictionary<string, GamePlayer> players = new Dictionary<string, GamePlayer>();
    readonly List<TcpClient> clients = new List<TcpClient>();
    const int vipTiers = 9;

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    public GameServer(int port, BattleServer battleServer, Dictionary<int, int> heroSkins)
    {
        this.battleServer = battleServer;
        this.heroSkins = heroSkins;
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(accept) { IsBackground = true, Name = "GameServer" }.Start();
    }

    public void Stop()
    {
        listener.Stop();
        lock (clients)
        {
            foreach (TcpClient c in clients)
            {
                c.Close();
            }
        }
    }

    void accept()
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = listener.AcceptTcpClient();
            }
            catch (Exception)
            {
                return;
            }
            lock (clients)
            {
                clients.Add(client);
            }
            new Thread(() => serve(client)) { IsBackground = true }.Start();
        }
    }

    void serve(TcpClient client)
    {
        NetworkStream stream = client.GetStream();
        GamePlayer player = null;
        try
        {
            uint cheatCode;
            byte[] body;
            while ((body = SocketClient.ReadFrame(stream, out cheatCode)) != null)
            {
                Message msg = Serializer.Deserialize<Message>(new MemoryStream(body));
                Console.WriteLine("game: {0}", msg.type);
                if (msg.type == MSG.BattleEnd && cheatCode != CRCUtil.GetCrc32(body))
                {
                    Console.WriteLine("game: BattleEnd from {0}: cheat code does not match its bytes", msg.uid);
                }
                foreach (Message answer in answers(msg, ref player))
                {
                    send(stream, answer);
                }
                if (msg.type == MSG.Login)
                {
                    player.send = answer => send(stream, answer);   // pushes from other players' requests
                }
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        lock (clients)
        {
            clients.Remove(client);
        }
        client.Close();
    }

    static void send(NetworkStream stream, Message answer)
    {
        MemoryStream bytes = new MemoryStream();
        Serializer.Serialize(bytes, answer);
        lock (stream)
        {
            SocketClient.WriteFrame(stream, bytes.ToArray(), 0);
        }
    }

    List<Message> answers(Message msg, ref GamePlayer player)
    {
        Message reply = Replies.For(msg);
        List<Message> list = new List<Message>() { reply };
        switch (msg.type)
        {
            case MSG.Login:
                player = login(msg.request.loginRequest.ptid);
                player.fillLogin(reply.response.loginResponse);
                break;
            case MSG.Heartbeat:
                reply.response.heartbeatResponse.now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                break;
            case MSG.TeamCreate:
                player.team = msg.request.teamCreateRequest;
                reply.response.teamCreateResponse.teamId = createTeam(player, list);
                break;
            case MSG.TeamRobotAdd:
            case MSG.TeamRobotRemove:
            case MSG.TeamPosChange:
            case MSG.TeamJoin:
            case MSG.TeamApply:
            case MSG.TeamExit:
            case MSG.TeamReady:
                changeTeam(player, msg, list);
                break;
            case MSG.TeamBeginMatch:
                beginMatch(player, list);
                break;
            case MSG.CompetitionV2Status:
            case MSG.CompetitionV2SignUp:
            case MSG.CompetitionV2SignUpInfo:
                competition(player, reply);
                break;
            case MSG.PVEAwardInfo:
            case MSG.ReceivePVEAward:
                pveAward(player, msg, reply);
                break;
            case MSG.BattleLike:   // the liked player hears of it
                Message notice = Replies.Push(MSG.BattleLikeNotice);
                notice.response.battleLikeNoticeResponse.Name = player.name;
                playerOf(msg.request.battleLikeRequest.likeUid)?.send(notice);
                break;
            case MSG.TeamDelMatch:
                cancelMatch(player);
                break;
            case MSG.BattleEnd:
                player.battleEnd(msg.request.battleEndRequest, reply.response.battleEndResponse);
                break;
            case MSG.VipInfo:
                for (int tier = 0; tier < vipTiers; tier++)   // one entry per VIPFelfareBaseVo tier, indexed by tier
                {
                    reply.response.vipInfoResponse.vipInfoList.Add(new CommonVip { vipLevel = tier });
                }
                break;
            case MSG.EventNoviceInfo:
                reply.response.eventNoviceInfoResponse.eventNoviceActiveDay = player.noviceDay;
                break;
            case MSG.ChessboardDiceInfo:
                reply.response.chessboardDiceInfoResponse.chessboardId = 1;   // on the first square (ChessboardDrawBaseVo 1)
                break;
            case MSG.HeroLotteryInfo:
                for (int id = 1; id <= 24; id++)   // the wheel's twelve cells on each tab (hero, skin)
                {
                    CommonItem item = new CommonItem { ItemType = ITEM_TYPE.ITEM, ItemId = 1, ItemNum = 1 };
                    reply.response.heroLotteryInfoResponse.heroLotteryList.Add(new CommonHeroLotteryItem { id = id, lotteryType = id <= 12 ? LOTTERY_TYPE.DRAW_HERO : LOTTERY_TYPE.DRAW_SKIN, item = item });
                }
                break;
            case MSG.AstrologyInfo:
                reply.response.astrologyInfoResponse.AstrologyIdList.AddRange(new[] { 1, 2, 3 });   // one per exchange slot (AstrologyBaseVo)
                break;
            case MSG.UserInfoBase:
                GamePlayer asked;   // a known player's profile: its name and level
                lock (players)
                {
                    players.TryGetValue(msg.request.userInfoBaseRequest.uid, out asked);
                }
                if (asked != null)
                {
                    reply.response.userInfoBaseResponse.name = asked.name;
                    reply.response.userInfoBaseResponse.level = asked.level;
                }
                break;
        }
        return list;
    }

    GamePlayer login(string ptid)
    {
        lock (players)
        {
            GamePlayer player;
            if (!players.TryGetValue(ptid, out player))
            {
                player = new GamePlayer(ptid, heroSkins);
                players.Add(ptid, player);
            }
            return player;
        }
    }
}
