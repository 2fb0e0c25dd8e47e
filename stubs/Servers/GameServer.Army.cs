// Stand-in for the game server's guilds ("army"): the server's guilds (two made up at start, more by
// ArmyCreate), their members and jobs (1 commander .. 4 soldier), the guild's chat lines, red packets,
// supply requests, warehouse and guard bosses. Guild lines and new red packets reach the members
// logged in as ChatAsyn; a kicked member gets ArmyByKick.
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using protocol;

public partial class GameServer
{
    class Member
    {
        public GamePlayer player;
        public int job;
        public long signIn;
    }

    class Guild
    {
        public CommonArmy army;
        public List<Member> members = new List<Member>();
        public List<ChatInfo> chat = new List<ChatInfo>();
        public List<CommonWarehouseItem> warehouse = new List<CommonWarehouseItem>();
        public List<int> bosses = new List<int> { 101, 201 };   // ArmyBossBaseVo ids, one per place
        public List<int> materials = new List<int> { 10, 10, 10, 10 };
    }

    readonly List<Guild> guilds = new List<Guild> { madeUpGuild(1, "铁血军团", "20000001"), madeUpGuild(2, "星火军团", "20000002") };
    int lastGuildLine;
    int lastWarehouseItem = 2;   // the made-up guilds hold items 1 and 2

    static Guild madeUpGuild(int id, string name, string commanderUid)
    {
        Guild guild = new Guild { army = new CommonArmy { id = id, name = name, notice = "欢迎加入" + name, icon = 1, limitRankId = 1 } };
        guild.members.Add(new Member { player = new GamePlayer(commanderUid, new Dictionary<int, int>()), job = 1 });
        guild.warehouse.Add(new CommonWarehouseItem { id = 1, warehouseItemId = 1, fromType = ARMY_WAREHOUSE_FROM_TYPE.FROM_DEVOTE_RANK, createUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
        guild.warehouse.Add(new CommonWarehouseItem { id = 2, warehouseItemId = 2, fromType = ARMY_WAREHOUSE_FROM_TYPE.FROM_DEVOTE_RANK, createUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
        return guild;
    }

    /// <summary>
    /// Answers a guild request (and a guild chat line).
    /// </summary>
    void army(Message msg, GamePlayer player, Message reply, List<Message> list)
    {
        Request rq = msg.request;
        Response rs = reply.response;
        lock (guilds)
        {
            Guild guild = guildOf(player);
            Member me = guild == null ? null : guild.members.Find(m => m.player == player);
            bool forMembers = msg.type != MSG.ArmyInfo && msg.type != MSG.ArmyList && msg.type != MSG.ArmySearch && msg.type != MSG.ArmyCreate && msg.type != MSG.ArmyJoin;
            if (guild == null && forMembers)
            {
                return;   // not in a guild: the echo
            }
            switch (msg.type)
            {
                case MSG.ArmyInfo:
                    if (guild == null)
                    {
                        rs.armyInfoResponse.armyList.AddRange(guilds.ConvertAll(shown));
                        break;
                    }
                    rs.armyInfoResponse.armyId = guild.army.id;
                    rs.armyInfoResponse.army = shown(guild);
                    rs.armyInfoResponse.myCommander = me.job;
                    rs.armyInfoResponse.lastSignInUnix = me.signIn;
                    rs.armyInfoResponse.rank = 1;
                    break;
                case MSG.ArmyList:
                    rs.armyListResponse.armyList.AddRange(guilds.ConvertAll(shown));
                    break;
                case MSG.ArmySearch:
                    rs.armySearchResponse.armyList.AddRange(guilds.FindAll(g => g.army.name.Contains(rq.armySearchRequest.searchName)).ConvertAll(shown));
                    break;
                case MSG.ArmyCreate:
                    guild = new Guild { army = new CommonArmy { id = guilds.Count + 1, name = rq.armyCreateRequest.name, icon = 1, limitRankId = 1 } };
                    guilds.Add(guild);
                    guild.members.Add(new Member { player = player, job = 1 });
                    rs.armyCreateResponse.army = shown(guild);
                    rs.armyCreateResponse.myCommander = 1;
                    break;
                case MSG.ArmyJoin:
                    guild = guilds.Find(g => g.army.id == rq.armyJoinRequest.armyId);
                    if (guild == null)
                    {
                        break;
                    }
                    guild.members.Add(new Member { player = player, job = 4 });
                    rs.armyJoinResponse.army = shown(guild);
                    rs.armyJoinResponse.myCommander = 4;
                    guildLine(guild, player, new ChatInfo { infoType = CHAT_INFO_TYPE.ARMY_SYSTEM, armyType = CHAT_ARMY_TYPE.JOIN }, list);
                    break;
                case MSG.ArmyUserList:
                    rs.armyUserListResponse.armyUserList.AddRange(guild.members.ConvertAll(m => new CommonArmyUser { uid = m.player.uid, name = m.player.name, level = m.player.level, commander = m.job, rankId = 1 }));
                    break;
                case MSG.ArmyExit:
                    guild.members.Remove(me);
                    guildLine(guild, player, new ChatInfo { infoType = CHAT_INFO_TYPE.ARMY_SYSTEM, armyType = CHAT_ARMY_TYPE.EXIT }, list);
                    break;
                case MSG.ArmyCommanderSet:
                    guild.members.Find(m => m.player.uid == rq.armyCommanderSetRequest.setUid).job = rq.armyCommanderSetRequest.commander;
                    break;
                case MSG.ArmyTransfer:
                    guild.members.Find(m => m.player.uid == rq.armyTransferRequest.transferUid).job = 1;
                    me.job = 2;
                    break;
                case MSG.ArmyKick:
                    Member kicked = guild.members.Find(m => m.player.uid == rq.armyKickRequest.kickUid);
                    guild.members.Remove(kicked);
                    relay(Replies.Push(MSG.ArmyByKick), player, list, new[] { kicked.player });
                    break;
                case MSG.ArmyRename:
                    guild.army.name = rq.armyRenameRequest.name;
                    break;
                case MSG.ArmyNoticeSet:
                    guild.army.notice = rq.armyNoticeSetRequest.notice;
                    break;
                case MSG.ArmySetIconText:
                    guild.army.iconText = rq.armySetIconTextRequest.text;
                    break;
                case MSG.ArmyRankIdSet:
                    guild.army.limitRankId = rq.armyRankIdSetRequest.randId;
                    break;
                case MSG.ArmySignIn:
                    me.signIn = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                    rs.armySignInResponse.rank = 1;
                    guildLine(guild, player, new ChatInfo { infoType = CHAT_INFO_TYPE.ARMY_SYSTEM, armyType = CHAT_ARMY_TYPE.SIGN_IN }, list);
                    break;
                case MSG.ChatSend:
                    if (rq.chatSendRequest.chatType == CHAT_Type.ARMY_)
                    {
                        guildLine(guild, player, new ChatInfo { text = rq.chatSendRequest.text }, list);
                    }
                    break;
                case MSG.ArmyChatInfoList:
                    rs.armyChatInfoListResponse.chatInfoList.AddRange(guild.chat);
                    break;
                case MSG.ArmyShopList:
                    rs.armyShopListResponse.refreshUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
                    break;
                case MSG.ArmyShopRefresh:
                    rs.armyShopRefreshResponse.refreshUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
                    break;
                case MSG.ArmyRequest:
                    guildLine(guild, player, new ChatInfo { infoType = CHAT_INFO_TYPE.ARMY_REQUEST, armyRequest = new CommonArmyRequest { goodId = rq.armyRequestRequest.armyGoodId } }, list);
                    break;
                case MSG.ArmyRequestHelp:
                    CommonArmyRequest helped = guild.chat.Find(c => c.id == rq.armyRequestHelpRequest.id).armyRequest;
                    helped.helpList.Add(new CommonArmyRequestHelp { uid = player.uid, unix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
                    rs.armyRequestHelpResponse.armyRequest = helped;
                    rs.armyRequestHelpResponse.helpInfoList.AddRange(helpers(guild, helped));
                    break;
                case MSG.ArmyRequestInfo:
                    rs.armyRequestInfoResponse.helpInfoList.AddRange(helpers(guild, guild.chat.Find(c => c.id == rq.armyRequestInfoRequest.id).armyRequest));
                    break;
                case MSG.ArmyRedBagList:
                    rs.armyRedBagListResponse.redBagList.AddRange(guild.chat.FindAll(c => c.infoType == CHAT_INFO_TYPE.RED_BAG));
                    break;
                case MSG.ArmyRedSend:   // six shares, as LuckyBagTipView counts them
                    CommonArmyRed red = new CommonArmyRed { money = 100 * rq.armyRedSendRequest.index, redNum = 6, armyRedType = ARMY_RED_TYPE.COIN_RED };
                    guildLine(guild, player, new ChatInfo { infoType = CHAT_INFO_TYPE.RED_BAG, red = red }, list);
                    break;
                case MSG.ArmyRedGet:
                    CommonArmyRed grabbed = guild.chat.Find(c => c.id == rq.armyRedGetRequest.id).red;
                    if (!grabbed.uidList.Contains(player.uid))
                    {
                        grabbed.uidList.Add(player.uid);
                        rs.armyRedGetResponse.commonUpdate.addItemList.Add(new CommonItem { ItemType = ITEM_TYPE.COIN, ItemNum = grabbed.money / grabbed.redNum });
                    }
                    rs.armyRedGetResponse.list.AddRange(redLog(grabbed));
                    break;
                case MSG.ArmyRedInfo:
                    rs.armyRedInfoResponse.list.AddRange(redLog(guild.chat.Find(c => c.id == rq.armyRedInfoRequest.id).red));
                    break;
                case MSG.ArmyWarehouseList:
                    rs.armyWarehouseListResponse.commonWarehouseItemList.AddRange(guild.warehouse);
                    break;
                case MSG.ArmyWarehouseDonate:
                    CommonWarehouseItem given = new CommonWarehouseItem { id = ++lastWarehouseItem, warehouseItemId = rq.armyWarehouseDonateRequest.id, fromType = ARMY_WAREHOUSE_FROM_TYPE.FROM_DONATE, fromUid = player.uid, fromName = player.name, createUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                    guild.warehouse.Add(given);
                    rs.armyWarehouseDonateResponse.commonWarehouseItem = given;
                    break;
                case MSG.ArmyWarehouseRetrieve:
                    guild.warehouse.RemoveAll(w => w.id == rq.armyWarehouseRetrieveRequest.id);
                    break;
                case MSG.ArmyBossInfo:
                    rs.armyBossInfoResponse.armyBossUidList.AddRange(guild.bosses);
                    rs.armyBossInfoResponse.materialList.AddRange(guild.materials);
                    break;
                case MSG.ArmyBossUpgrade:
                    int place = rq.armyBossUpgradeRequest.bossId - 1;   // the boss's place, from 1
                    guild.bosses[place]++;
                    guild.materials = guild.materials.ConvertAll(n => Math.Max(0, n - 5));
                    rs.armyBossUpgradeResponse.armyBossUid = guild.bosses[place];
                    rs.armyBossUpgradeResponse.materialList.AddRange(guild.materials);
                    break;
            }
        }
    }

    Guild guildOf(GamePlayer player)
    {
        return guilds.Find(g => g.members.Exists(m => m.player == player));
    }

    static CommonArmy shown(Guild guild)
    {
        CommonArmy army = guild.army;
        army.num = guild.members.Count;
        army.commanderName = guild.members.Find(m => m.job == 1)?.player.name;
        return army;
    }

    /// <summary>
    /// A member's guild chat line, made whole (from whom, when), kept and pushed to the members as ChatAsyn.
    /// </summary>
    void guildLine(Guild guild, GamePlayer from, ChatInfo line, List<Message> answers)
    {
        line.uid = from.uid;
        line.name = from.name;
        line.level = from.level;
        line.dateline = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        Message push = Replies.Push(MSG.ChatAsyn);
        push.response.chatAsynResponse.chatType = CHAT_Type.ARMY_;
        push.response.chatAsynResponse.chatInfo = line;
        relay(push, from, answers, kept(guild, from, line));
    }

    /// <summary>
    /// Keeps a member's line in the guild's chat (with its id and the member's job); the guild's players, to push it to.
    /// </summary>
    List<GamePlayer> kept(Guild guild, GamePlayer from, ChatInfo line)
    {
        line.id = ++lastGuildLine;
        line.commander = guild.members.Find(m => m.player == from)?.job ?? 0;
        guild.chat.Add(line);
        return guild.members.ConvertAll(m => m.player);
    }

    static List<CommonArmyRequestHelpInfo> helpers(Guild guild, CommonArmyRequest request)
    {
        return request.helpList.ConvertAll(h => new CommonArmyRequestHelpInfo { uid = h.uid, unix = h.unix, name = guild.members.Find(m => m.player.uid == h.uid)?.player.name });
    }

    static List<CommonArmyRedLog> redLog(CommonArmyRed red)
    {
        return red.uidList.ConvertAll(uid => new CommonArmyRedLog { uid = uid, name = "玩家" + uid, coin = red.money / red.redNum, armyRedType = red.armyRedType });
    }
}
