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
                if (player != null)
                {
                    player.connection = stream;   // pushes from other players' requests
                }
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        if (player != null && player.connection == stream)
        {
            player.connection = null;
            goOffline(player);
            lock (rooms)
            {
                leaveTeam(player, new List<Message>());   // a player gone from the game leaves its room (GameServer.Battle.cs)
            }
        }
        lock (clients)
        {
            clients.Remove(client);
        }
        client.Close();
    }

    internal static void send(Stream stream, Message answer)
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
                hourlyWindow(reply.response.loginResponse);   // GameServer.Event.cs
                goOnline(player);   // GameServer.Addiction.cs
                reply.response.loginResponse.limitBoxState.minExpireUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 43200;   // the limit box ending first (LimitBoxInfo)
                break;
            case MSG.Heartbeat:
                reply.response.heartbeatResponse.now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                break;
            case MSG.BattleTypeInfo:   // the hero challenge's next try comes back in half an hour
                reply.response.battleTypeInfoResponse.nextChangeUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 1800;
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
            case MSG.CompetitionV2Exit:
            case MSG.CompetitionV2AwardStatus:
            case MSG.CompetitionV2Award:
            case MSG.CompetitionMatchMap:
            case MSG.CompetitionBetInfo:
            case MSG.CompetitionBet:
                competition(player, msg, reply, list);
                break;
            case MSG.PVEAwardInfo:
            case MSG.ReceivePVEAward:
                pveAward(player, msg, reply);
                break;
            case MSG.BattleLike:   // the liked player hears of it
                Message notice = Replies.Push(MSG.BattleLikeNotice);
                notice.response.battleLikeNoticeResponse.Name = player.name;
                find(msg.request.battleLikeRequest.likeUid)?.send(notice);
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
                    reply.response.vipInfoResponse.vipInfoList.Add(new CommonVip { vipLevel = tier, giftRewardState = player.vipGifts.Contains(tier) });
                }
                break;
            case MSG.ClientJsonGetLuckRecharge:
            case MSG.LuckRechargeRewardTake:
            case MSG.LimitBoxBuy:
            case MSG.OnePayInfo:
            case MSG.OnePayBuy:
            case MSG.HeroYUANStarBagBuy:
            case MSG.FourHeroGiftBuy:
            case MSG.VipReward:
            case MSG.VipStoneInfo:
            case MSG.VipStoneBuy:
            case MSG.EveryChargeInfo:
            case MSG.EveryChargeAward:
                pay(msg, reply.response, player);   // GameServer.Payment.cs
                break;
            case MSG.HourlyActivityInfo:   // the main city's first show asks it: the yuan-star bag goes on sale
                list.Add(Replies.Push(MSG.HeroYUANStarBag));
                PlayerData.Merge(list[1]);
                reply.response.hourlyActivityInfoResponse.awardTimes = eventState(player).packets;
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
            case MSG.ChatSend:   // a guild line goes to the guild (GameServer.Army.cs)
                if (msg.request.chatSendRequest.chatType == CHAT_Type.ARMY_)
                {
                    army(msg, player, reply, list);
                }
                else
                {
                    chat(player, msg.request.chatSendRequest, list);
                }
                break;
            case MSG.ChatList:
                chatList(player, msg.request.chatListRequest, reply.response.chatListResponse.list);
                break;
            case MSG.FriendList:
                addFriends(player, reply.response.friendListResponse.list, player.friends);
                break;
            case MSG.FriendApplyList:
                addFriends(player, reply.response.friendApplyListResponse.list, player.applicants);
                break;
            case MSG.ChatPrivateRecentList:
                addFriends(player, reply.response.chatPrivateRecentListResponse.list, player.recent);
                break;
            case MSG.RecentContactList:
                addFriends(player, reply.response.recentContactListResponse.list, player.recent);
                break;
            case MSG.FriendAddSearch:
                search(player, msg.request.friendAddSearchRequest.keyword, reply.response.friendAddSearchResponse.list);
                break;
            case MSG.FriendApply:
                apply(player, msg.request.friendApplyRequest.friendUid);
                break;
            case MSG.FriendReply:
                friendReply(player, msg.request.friendReplyRequest);
                break;
            case MSG.FriendDelete:
                unfriend(player, msg.request.friendDeleteRequest.friendUid);
                break;
            case MSG.FriendSendCoin:
                player.coinSent.Add(msg.request.friendSendCoinRequest.uid);
                break;
            case MSG.EmoticonBuy:   // the set bought, as an item the chat counts as open
                reply.response.emoticonBuyResponse.commonUpdate.addItemList.Add(new CommonItem { ItemType = ITEM_TYPE.EMOTICON, ItemId = msg.request.emoticonBuyRequest.EmoticonId, ItemNum = 1 });
                break;
            case MSG.SeasonInfo:   // the season ends a month from now
                reply.response.seasonInfoResponse.seasonEndUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 30 * 86400;
                break;
            case MSG.OfficialInfo:
                reply.response.officialInfoResponse.officialId = player.officialId;
                break;
            case MSG.UpOfficial:   // the rank asked for (the reply echoes it)
                player.officialId = msg.request.upOfficialRequest.officialId;
                break;
            case MSG.NameSet:
                player.name = msg.request.nameSetRequest.name;
                break;
            case MSG.OnlineDuration:
                onlineDuration(player, reply.response.onlineDurationResponse, list);   // GameServer.Addiction.cs
                break;
            case MSG.FCMSet:
                register(player, msg.request.fCMSetRequest.idCard, reply.response.fCMSetResponse);
                break;
            case MSG.HeroBuy: case MSG.SkinBuy: case MSG.SkinBuyForFriend: case MSG.HeroUpgradeStar: case MSG.HeroUpgradeStarQuick:
            case MSG.MedalDraw: case MSG.MedalBuy: case MSG.MedalSell: case MSG.MedalSellBatch: case MSG.MedalBatchPrice:
            case MSG.MedalOpenPage: case MSG.MedalPageBind: case MSG.MedalAdornList: case MSG.MedalAdornBuy: case MSG.MedalUp:
            case MSG.MedalDown: case MSG.MedalAllDown: case MSG.MedalSkillActive: case MSG.MedalSkillEquip:
            case MSG.StoreBuyInfo: case MSG.StoreBuy: case MSG.SuiShopBuy: case MSG.FriendShopInfo: case MSG.FriendShopBuy:
            case MSG.MysteryStoreInfo: case MSG.MysteryStoreDis: case MSG.CrystalShopInfo: case MSG.CrystalShopFresh:
            case MSG.CrystalShopBuy: case MSG.CrystalDraw: case MSG.ChipFuseInfo: case MSG.ChipFuseConvert:
            case MSG.ClientJsonGetHeroBattle: case MSG.HeroBattleInfo: case MSG.HeroBattleReward:
                shop(msg, reply.response, player);   // GameServer.Shop.cs
                break;
            case MSG.ArmyInfo:
            case MSG.ArmyList:
            case MSG.ArmySearch:
            case MSG.ArmyCreate:
            case MSG.ArmyJoin:
            case MSG.ArmyUserList:
            case MSG.ArmyExit:
            case MSG.ArmyCommanderSet:
            case MSG.ArmyTransfer:
            case MSG.ArmyKick:
            case MSG.ArmyRename:
            case MSG.ArmyNoticeSet:
            case MSG.ArmySetIconText:
            case MSG.ArmyRankIdSet:
            case MSG.ArmySignIn:
            case MSG.ArmyChatInfoList:
            case MSG.ArmyShopList:
            case MSG.ArmyShopRefresh:
            case MSG.ArmyRequest:
            case MSG.ArmyRequestHelp:
            case MSG.ArmyRequestInfo:
            case MSG.ArmyRedBagList:
            case MSG.ArmyRedSend:
            case MSG.ArmyRedGet:
            case MSG.ArmyRedInfo:
            case MSG.ArmyWarehouseList:
            case MSG.ArmyWarehouseDonate:
            case MSG.ArmyWarehouseRetrieve:
            case MSG.ArmyBossInfo:
            case MSG.ArmyBossUpgrade:
                army(msg, player, reply, list);   // the guilds (GameServer.Army.cs)
                break;
            case MSG.MailList:
            case MSG.MailDel:
            case MSG.SignList:
            case MSG.SignReward:
            case MSG.TaskDailyList:
            case MSG.TaskDailyReward:
            case MSG.TaskWeeklyAcReward:
                daily(msg, player, reply);   // deleted mails stay gone, claims stay claimed (GameServer.Daily.cs)
                break;
            case MSG.LimitActionList:
                limitActions(reply.response.limitActionListResponse);
                list.Add(levelAwards());   // the hub's level awards come with it
                break;
            case MSG.ActionConditionList:
                actionConditions(msg.request.actionConditionListRequest.actId, reply.response.actionConditionListResponse);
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
            case MSG.SpringDrawInfo:   // the data file's prize, drawn for until this time tomorrow
                reply.response.springDrawInfoResponse.nextFreshTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 86400;
                break;
            case MSG.SpringDraw:   // 30 diamonds a try (HeroSpringDrawView) for 100 silver
                reply.response.springDrawResponse.commonUpdate = give(player, 30, new List<CommonItem> { item(ITEM_TYPE.COIN, 0, 100) });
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
            case MSG.HourlyActivityAward:
                hourlyAward(player, reply.response.hourlyActivityAwardResponse);
                break;
            case MSG.HeroExclusiveExchange:
                exclusiveExchange(player, msg.request.heroExclusiveExchangeRequest, reply.response.heroExclusiveExchangeResponse);
                break;
            case MSG.PassportInfo: case MSG.PassportBuyLevel: case MSG.PassportPromotion: case MSG.PassportLvAwardQuickGet:
            case MSG.PassportShopInfo: case MSG.PassportShopBuy: case MSG.PassportTaskList:
                passport(msg, reply.response, player);   // GameServer.Passport.cs
                break;
            case MSG.UserInfoBase:
                GamePlayer asked = find(msg.request.userInfoBaseRequest.uid);   // a known player's profile: its name and level
                if (asked != null)
                {
                    reply.response.userInfoBaseResponse.name = asked.name;
                    reply.response.userInfoBaseResponse.level = asked.level;
                }
                break;
            case MSG.UserInfoBattleRecord:   // a recent battle's record: the asked player's line of the data file's list on team 1, a robot on team 2
                UserInfoBattleRecordRequest recordAsked = msg.request.userInfoBattleRecordRequest;
                CommonBattleRecord line = PlayerData.Of<UserInfoBattleResponse>(MSG.UserInfoBattle).list.Find(b => b.id == recordAsked.id);
                if (line != null)
                {
                    GamePlayer owner = find(recordAsked.uid);
                    BattleRecord record = reply.response.userInfoBattleRecordResponse.record;
                    record.winTeam = line.isWin ? 1 : 2;
                    record.battleRecordUserList.Add(new BattleRecordUser { uid = recordAsked.uid, tid = 1, skinId = line.equipSkinId,
                        name = owner != null ? owner.name : recordAsked.uid, level = owner != null ? owner.level : 1,
                        killNum = line.killNum, deadNum = line.deadNum, assistNum = line.assistNum });
                    record.battleRecordUserList.Add(new BattleRecordUser { uid = "robot", tid = 2, skinId = line.equipSkinId, isRobot = true, name = "robot", level = 1 });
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
