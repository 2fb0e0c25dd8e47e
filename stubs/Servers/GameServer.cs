// Stand-in for the game server: TCP on 127.0.0.1 with SocketClient's framing. Each request Message
// gets the reply of the same MSG (Replies), filled from the request and the connection's in-memory
// player; TeamBeginMatch is followed by the MatchBattleInfo push that sends the client to the
// battle server.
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
    long lastTeamId;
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
                    MemoryStream bytes = new MemoryStream();
                    Serializer.Serialize(bytes, answer);
                    SocketClient.WriteFrame(stream, bytes.ToArray(), 0);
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
                reply.response.teamCreateResponse.teamId = Interlocked.Increment(ref lastTeamId);
                list.Add(Replies.Push(MSG.TeamList));   // the team's users: the player alone, its leader
                list[1].response.teamListResponse.userlist.Add(new TeamUser { uid = player.uid, name = player.name, tId = 1, pos = 1, isLeader = true });
                break;
            case MSG.TeamBeginMatch:
                list.Add(match(player));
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
                chessboardInfo(player, reply.response.chessboardDiceInfoResponse);
                break;
            case MSG.ChessboardDiceDo:
                chessboardRoll(player, reply.response.chessboardDiceDoResponse);
                break;
            case MSG.ChessboardDiceAward:
                chessboardGift(player, msg.request.chessboardDiceAwardRequest, reply.response.chessboardDiceAwardResponse);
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
                astrologyInfo(player, reply.response.astrologyInfoResponse);
                break;
            case MSG.EventDataInfo:
                eventDataInfo(player, msg.request.eventDataInfoRequest, reply.response.eventDataInfoResponse);
                break;
            case MSG.EventDraw:
                eventDraw(player, msg.request.eventDrawRequest, reply.response.eventDrawResponse);
                break;
            case MSG.EventTaskTake:
                eventTaskTake(player, msg.request.eventTaskTakeRequest, reply.response.EventTaskTakeResponse);
                break;
            case MSG.HeroLotteryReward:
                heroLottery(player, msg.request.heroLotteryRewardRequest, reply.response.heroLotteryRewardResponse);
                break;
            case MSG.AstrologyAward:
                astrologyAward(player, msg.request.astrologyAwardRequest, reply.response.astrologyAwardResponse);
                break;
            case MSG.AstrologyExchange:
                astrologyExchange(player, msg.request.astrologyExchangeRequest, reply.response.astrologyExchangeResponse);
                break;
            case MSG.ArrowDrawInfo:
                arrowInfo(player, reply.response.arrowDrawInfoResponse);
                break;
            case MSG.ArrowDraw:
                arrowDraw(player, reply.response.arrowDrawResponse);
                break;
            case MSG.HourlyActivityInfo:
                reply.response.hourlyActivityInfoResponse.awardTimes = eventState(player).packets;
                break;
            case MSG.HourlyActivityAward:
                hourlyAward(player, reply.response.hourlyActivityAwardResponse);
                break;
            case MSG.HeroExclusiveExchange:
                exclusiveExchange(player, msg.request.heroExclusiveExchangeRequest, reply.response.heroExclusiveExchangeResponse);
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

    /// <summary>
    /// Matches the player at once into a battle of its own team, on the battle server.
    /// </summary>
    Message match(GamePlayer player)
    {
        Message push = Replies.Push(MSG.MatchBattleInfo);
        MatchBattleInfoResponse info = push.response.matchBattleInfoResponse;
        TeamCreateRequest team = player.team ?? new TeamCreateRequest();
        info.battleType = team.battleType;
        info.randBattleType = team.battleType;
        info.teamType = team.teamType;
        info.isBanPick = team.isBanPick;
        info.userlist.Add(player.battleUser(1, 1));
        info.ip = "127.0.0.1";
        info.port = battleServer.Port;
        info.battleId = battleServer.create(info.userlist);
        return push;
    }
}
