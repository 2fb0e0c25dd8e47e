// Stand-in for the game server's rooms and matchmaking. A team (room) holds its users by side (tId 1 blue, 2 red,
// 3 audience) and seat; robots are added and removed, players join, change seats, are kicked and leave, and every
// change goes to the team's players as TeamList. TeamBeginMatch sends a team of more than one (or a room) into one
// battle as it stands; a player alone is paired with one who matches the same battle type (one a side), and after
// a few seconds alone it is matched against a robot. PvE gives three awards a day, alone and in a team, each of a hero's
// crystals for the round reached (DefAwardBaseVo). The tournament (competition v2) takes sign-ups: its status lists the
// players signed up, not yet started.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using protocol;

public partial class GameServer
{
    class Team
    {
        public long id;
        public TeamCreateRequest settings;
        public readonly List<TeamUser> users = new List<TeamUser>();

        /// <summary>Seats a side holds: one a side in ONE_VS_ONE and COMPETITION rooms, else five (BattlePrepareRoomOpen.show); three audience seats.</summary>
        public int seats(int tId)
        {
            if (tId == 3)
            {
                return 3;
            }
            return settings.battleType == BATTLE_TYPE.ONE_VS_ONE || settings.battleType == BATTLE_TYPE.COMPETITION ? 1 : 5;
        }

        public int freeSeat(int tId)
        {
            for (int pos = 1; pos <= seats(tId); pos++)
            {
                if (users.Find(u => u.tId == tId && u.pos == pos) == null)
                {
                    return pos;
                }
            }
            return 0;
        }
    }

    readonly Dictionary<long, Team> rooms = new Dictionary<long, Team>();
    readonly Dictionary<string, Team> roomOf = new Dictionary<string, Team>();
    long lastTeamId;
    int lastRobot;

    /// <summary>The player waiting for a match, by battle type.</summary>
    readonly Dictionary<BATTLE_TYPE, GamePlayer> waiting = new Dictionary<BATTLE_TYPE, GamePlayer>();
    const int aloneAfterMs = 5000;
    /// <summary>The battle types whose mode the match draws (randBattleType, BattlePrepareProxy.onMatchBattleInfo).</summary>
    static readonly List<BATTLE_TYPE> randomModes = new List<BATTLE_TYPE> { BATTLE_TYPE.MAX_RANK, BATTLE_TYPE.MATCH, BATTLE_TYPE.CLONE, BATTLE_TYPE.COMPETITION, BATTLE_TYPE.COMPETITION_V2 };

    /// <summary>The players signed up for the tournament.</summary>
    readonly List<CompetitionPlayer> signedUp = new List<CompetitionPlayer>();

    void competition(GamePlayer player, Message reply)
    {
        lock (signedUp)
        {
            switch (reply.type)
            {
                case MSG.CompetitionV2SignUp:
                    if (!signedUp.Exists(p => p.Uid == player.uid))
                    {
                        signedUp.Add(new CompetitionPlayer { Uid = player.uid, Name = player.name, UTime = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
                    }
                    reply.response.competitionV2SignUpResponse.Success = true;
                    break;
                case MSG.CompetitionV2SignUpInfo:
                    reply.response.competitionV2SignUpInfoResponse.PlayerNumber = signedUp.Count;
                    break;
                default:   // not started: the first round an hour ahead, of TopCompetitionBaseVo 1
                    CompetitionV2StatusResponse status = reply.response.competitionV2StatusResponse;
                    status.Id = 1;
                    status.JsonCompetitionId = 1;
                    status.StartTime = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
                    status.List.AddRange(signedUp);
                    break;
            }
        }
    }

    void pveAward(GamePlayer player, Message msg, Message reply)
    {
        if (msg.type == MSG.PVEAwardInfo)
        {
            PVEAwardInfoResponse info = reply.response.pVEAwardInfoResponse;
            List<int> heroes = new List<int>(heroSkins.Keys);
            for (int i = 0; i < 3; i++)
            {
                info.heroIdList.Add(heroes[i % heroes.Count]);
                info.roundList.Add(i + 1);
            }
            info.takeNum = player.pveTaken[msg.request.pVEAwardInfoRequest.isTeam ? 1 : 0];
            return;
        }
        int tab = msg.request.receivePVEAwardRequest.isTeam ? 1 : 0;
        if (player.pveTaken[tab] < 3)
        {
            player.pveTaken[tab]++;
            reply.response.receivePVEAwardResponse.commonUpdate.addItemList.Add(new CommonItem { ItemType = ITEM_TYPE.COIN, ItemNum = 100 * player.pveTaken[tab] });
        }
        reply.response.receivePVEAwardResponse.takeNum = player.pveTaken[tab];
    }

    long createTeam(GamePlayer player, List<Message> list)
    {
        lock (rooms)
        {
            leaveTeam(player, list);
            Team team = new Team { id = ++lastTeamId, settings = player.team };
            team.users.Add(new TeamUser { uid = player.uid, name = player.name, tId = 1, pos = 1, isLeader = true });
            rooms.Add(team.id, team);
            roomOf[player.uid] = team;
            pushTeamList(team, player, list);
            return team.id;
        }
    }

    void changeTeam(GamePlayer player, Message msg, List<Message> list)
    {
        lock (rooms)
        {
            Team team;
            if (msg.type == MSG.TeamJoin)
            {
                TeamJoinRequest join = msg.request.teamJoinRequest;
                if (!rooms.TryGetValue(join.teamId, out team))
                {
                    return;
                }
                leaveTeam(player, list);
                player.team = team.settings;
                int tId = team.freeSeat(1) > 0 ? 1 : team.freeSeat(2) > 0 ? 2 : 3;
                team.users.Add(new TeamUser { uid = player.uid, name = player.name, tId = tId, pos = team.freeSeat(tId) });
                roomOf[player.uid] = team;
                pushTeamList(team, player, list);
                return;
            }
            if (!roomOf.TryGetValue(player.uid, out team))
            {
                return;
            }
            TeamUser me = team.users.Find(u => u.uid == player.uid);
            switch (msg.type)
            {
                case MSG.TeamRobotAdd:
                    int side = msg.request.teamRobotAddRequest.tId;
                    int seat = team.freeSeat(side);
                    if (seat > 0)
                    {
                        team.users.Add(robot(side, seat));
                    }
                    break;
                case MSG.TeamRobotRemove:   // the leader's close on a seat: a robot goes, a player is kicked
                    TeamRobotRemoveRequest seatOf = msg.request.teamRobotRemoveRequest;
                    TeamUser gone = team.users.Find(u => u.tId == seatOf.tId && u.pos == seatOf.pos);
                    if (gone != null && gone != me)
                    {
                        team.users.Remove(gone);
                        roomOf.Remove(gone.uid);
                        if (!gone.isRobot)
                        {
                            find(gone.uid)?.send(Replies.Push(MSG.TeamByKick));
                        }
                    }
                    break;
                case MSG.TeamPosChange:
                    TeamPosChangeRequest to = msg.request.teamPosChangeRequest;
                    if (to.pos <= team.seats(to.tId) && team.users.Find(u => u.tId == to.tId && u.pos == to.pos) == null)
                    {
                        me.tId = to.tId;
                        me.pos = to.pos;
                    }
                    break;
                case MSG.TeamReady:
                    me.isReady = !me.isReady;
                    break;
                case MSG.TeamApply:   // an invitation: the invited player's TeamTipView offers the join
                    TeamApplyRequest apply = msg.request.teamApplyRequest;
                    Message invite = Replies.Push(MSG.TeamByApply);
                    TeamByApplyResponse by = invite.response.teamByApplyResponse;
                    by.teamId = team.id;
                    by.uid = player.uid;
                    by.name = player.name;
                    by.battleType = team.settings.battleType;
                    by.teamType = team.settings.teamType;
                    by.isBanPick = team.settings.isBanPick;
                    find(apply.byApplyUid)?.send(invite);
                    return;
                case MSG.TeamExit:
                    leaveTeam(player, list);
                    return;
            }
            pushTeamList(team, player, list);
        }
    }

    /// <summary>The player leaves its team; a leader's leaving ends the team (TeamExit to the rest).</summary>
    void leaveTeam(GamePlayer player, List<Message> list)
    {
        Team team;
        if (!roomOf.TryGetValue(player.uid, out team))
        {
            return;
        }
        roomOf.Remove(player.uid);
        TeamUser me = team.users.Find(u => u.uid == player.uid);
        team.users.Remove(me);
        if (!me.isLeader)
        {
            pushTeamList(team, player, list);
            return;
        }
        rooms.Remove(team.id);
        foreach (TeamUser user in team.users)
        {
            roomOf.Remove(user.uid);
            if (!user.isRobot)
            {
                find(user.uid)?.send(Replies.Push(MSG.TeamExit));
            }
        }
    }

    void pushTeamList(Team team, GamePlayer requester, List<Message> list)
    {
        foreach (TeamUser user in team.users)
        {
            if (user.isRobot)
            {
                continue;
            }
            Message push = Replies.Push(MSG.TeamList);
            push.response.teamListResponse.userlist.AddRange(team.users);
            if (user.uid == requester.uid)
            {
                list.Add(push);
            }
            else
            {
                find(user.uid)?.send(push);
            }
        }
    }

    void beginMatch(GamePlayer player, List<Message> list)
    {
        lock (rooms)
        {
            Team team;
            if (roomOf.TryGetValue(player.uid, out team) && (team.users.Count > 1 || team.settings.teamType == TEAM_TYPE.DIY))
            {
                Message push = match(team.settings, team.users);
                rooms.Remove(team.id);
                foreach (TeamUser user in team.users)
                {
                    roomOf.Remove(user.uid);
                    if (user.uid == player.uid)
                    {
                        list.Add(push);
                    }
                    else if (!user.isRobot)
                    {
                        find(user.uid)?.send(push);
                    }
                }
                return;
            }
        }
        BATTLE_TYPE type = (player.team ?? new TeamCreateRequest()).battleType;
        GamePlayer other;
        lock (waiting)
        {
            if (waiting.TryGetValue(type, out other) && other != player)
            {
                waiting.Remove(type);
            }
            else
            {
                other = null;
                waiting[type] = player;
            }
        }
        if (other != null)
        {
            Message push = match(other.team, new List<TeamUser> { teamUser(other, 1), teamUser(player, 2) });
            other.send(push);
            list.Add(push);
            return;
        }
        Task.Delay(aloneAfterMs).ContinueWith(_ =>
        {
            if (waiting.ContainsValue(player))
            {
                cancelMatch(player);
                player.send(match(player.team, new List<TeamUser> { teamUser(player, 1), robot(2, 1) }));
            }
        });
    }

    static TeamUser teamUser(GamePlayer player, int tId)
    {
        return new TeamUser { uid = player.uid, name = player.name, tId = tId, pos = 1 };
    }

    TeamUser robot(int tId, int pos)
    {
        int n = Interlocked.Increment(ref lastRobot);
        return new TeamUser { uid = (900000 + n).ToString(), name = "机器人" + n, tId = tId, pos = pos, isRobot = true, isReady = true };
    }

    void cancelMatch(GamePlayer player)
    {
        lock (waiting)
        {
            GamePlayer still;
            BATTLE_TYPE type = (player.team ?? new TeamCreateRequest()).battleType;
            if (waiting.TryGetValue(type, out still) && still == player)
            {
                waiting.Remove(type);
            }
        }
    }

    /// <summary>
    /// The battle of these users as they sit (robots with a hero each), on the battle server.
    /// </summary>
    Message match(TeamCreateRequest team, List<TeamUser> users)
    {
        Message push = Replies.Push(MSG.MatchBattleInfo);
        MatchBattleInfoResponse info = push.response.matchBattleInfoResponse;
        team = team ?? new TeamCreateRequest();
        info.battleType = team.battleType;
        info.randBattleType = randomModes.Contains(team.battleType) ? BATTLE_TYPE.FIVE_VS_FIVE : team.battleType;
        info.teamType = team.teamType;
        info.isBanPick = team.isBanPick;
        List<int> heroes = new List<int>(heroSkins.Keys);
        for (int i = 0; i < users.Count; i++)
        {
            GamePlayer player = users[i].isRobot ? null : find(users[i].uid);
            TeamBattleUser user = player != null ? player.battleUser(users[i].tId, users[i].pos) : new TeamBattleUser
            {
                uid = users[i].uid, isRobot = true, tId = users[i].tId, pos = users[i].pos,
                battleData = new BattleData { name = users[i].name, level = 1, heroId = heroes[i % heroes.Count], skinId = heroSkins[heroes[i % heroes.Count]] },
            };
            info.userlist.Add(user);
        }
        info.ip = "127.0.0.1";
        info.port = battleServer.Port;
        info.battleId = battleServer.create(info.userlist, team.isBanPick);
        return push;
    }
}
