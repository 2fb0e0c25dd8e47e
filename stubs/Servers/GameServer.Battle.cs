// Stand-in for the game server's rooms and matchmaking. A team (room) holds its users by side (tId 1 blue, 2 red,
// 3 audience) and seat; robots are added and removed, players join, change seats, are kicked and leave, and every
// change goes to the team's players as TeamList. TeamBeginMatch sends a team of more than one (or a room) into one
// battle as it stands; a player alone is paired with one who matches the same battle type (one a side), and after
// a few seconds alone it is matched against a robot. PvE gives three awards a day, alone and in a team, each of a hero's
// crystals, 升星石 and silver for the round reached (DefAwardBaseVo). The tournament (competition v2) takes sign-ups
// and runs its first round from the clock to its result and awards; its final's board takes bets.
using System.Collections.Generic;
using System.Linq;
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

    /// <summary>
    /// The tournament (TopCompetitionBaseVo 1) runs from the clock: its first round starts 10 s after the first sign-up,
    /// its fights last InterceptTime (30 s), its result comes a SpaceTime (a minute) after its start: all are knocked
    /// out, ranked as listed, and may take the award of that rank once. A sign-up also brings the notice of the
    /// final 20 s ahead, whose board (16 of the players and robots, eight matches) takes bets once it has begun.
    /// </summary>
    void competition(GamePlayer player, Message msg, Message reply, List<Message> list)
    {
        long now = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        lock (signedUp)
        {
            long start = (signedUp.Count > 0 ? signedUp[0].UTime : now) + 10;
            signedUp.ForEach(p => { p.IsKnockOut = now >= start + 60; p.Ranking = signedUp.IndexOf(p) + 1; });
            CompetitionPlayer me = signedUp.Find(p => p.Uid == player.uid);
            Response r = reply.response;
            switch (reply.type)
            {
                case MSG.CompetitionV2SignUp:
                    if (me == null)
                    {
                        signedUp.Add(new CompetitionPlayer { Uid = player.uid, Name = player.name, UTime = now });
                    }
                    r.competitionV2SignUpResponse.Success = true;
                    Message final = Replies.Push(MSG.CompetitionFinalNotifyInfo);
                    final.response.competitionFinalNotifyInfoResponse.finalCompetitionUnix = now + 20;
                    final.response.competitionFinalNotifyInfoResponse.round = 1;
                    final.response.competitionFinalNotifyInfoResponse.competitionId = num(rows("TopCompetitionBaseVo").Find(c => c["StartTime"].StartsWith(DataPacker.clientToday.ToString("yyyy-MM-dd"))) ?? row("TopCompetitionBaseVo", 1), "Id");
                    list.Add(final);
                    break;
                case MSG.CompetitionV2SignUpInfo:
                    r.competitionV2SignUpInfoResponse.PlayerNumber = signedUp.Count;
                    break;
                case MSG.CompetitionV2Exit:
                    r.competitionV2ExitResponse.Success = signedUp.Remove(me);
                    break;
                case MSG.CompetitionV2AwardStatus:
                    r.competitionV2AwardStatusResponse.Id = 1;
                    r.competitionV2AwardStatusResponse.Ranking = me != null && me.IsKnockOut ? me.Ranking : 0;
                    r.competitionV2AwardStatusResponse.Award = player.competitionAwarded ? 1 : 0;
                    break;
                case MSG.CompetitionV2Award:   // the gift of the first "rank:gift" of GiftId reaching the player's rank
                    if (me != null && me.IsKnockOut && !player.competitionAwarded)
                    {
                        player.competitionAwarded = true;
                        string gift = row("TopCompetitionBaseVo", 1)["GiftId"].Split(',').Select(g => g.Split(':')).First(g => int.Parse(g[0]) >= me.Ranking)[1];
                        foreach (CommonItem item in giftItems(new[] { gift }))
                        {
                            give(player, r.competitionV2AwardResponse.commonUpdate, item.ItemType, item.ItemId, item.ItemNum);
                        }
                    }
                    break;
                case MSG.CompetitionMatchMap:
                    CompetitionMatchMapInfos matches = new CompetitionMatchMapInfos();
                    for (int m = 0; m < 8; m++)
                    {
                        matches.infos.Add(new CompetitionMatchMapSingle { matchId = m + 1, userList = { finalist(2 * m), finalist(2 * m + 1) }, gameScore = { 0, 0 } });
                    }
                    r.competitionMatchMapResponse.curRound = 1;
                    r.competitionMatchMapResponse.infos.Add(new CompetitionMatchMapResponse.InfosEntry { key = 1, value = matches });
                    break;
                case MSG.CompetitionBetInfo:
                    r.competitionBetInfoResponse.infos.AddRange(player.bets);
                    break;
                case MSG.CompetitionBet:   // stakes 1000, 5000, 10000 coins (GambleBtnItem)
                    CompetitionBetRequest bet = msg.request.competitionBetRequest;
                    if (pay(player, r, r.CompetitionBetResponse.commonUpdate, item(ITEM_TYPE.COIN, 0, new[] { 1000, 5000, 10000 }[bet.moneyIndex])))
                    {
                        player.bets.Add(new CompetitionBetInfo { matchId = bet.matchId, chooseUser = bet.chooseUser, moneyIndex = bet.moneyIndex });
                    }
                    break;
                default:
                    CompetitionV2StatusResponse status = r.competitionV2StatusResponse;
                    status.Id = 1;
                    status.JsonCompetitionId = 1;
                    status.Status = signedUp.Count > 0 && now >= start ? 1 : 0;
                    status.StartTime = start;
                    status.List.AddRange(signedUp);
                    break;
            }
        }
    }

    /// <summary>The n-th player of the final's board: those signed up, then robots.</summary>
    FinalUserInfo finalist(int n)
    {
        return n < signedUp.Count ? new FinalUserInfo { uid = signedUp[n].Uid, name = signedUp[n].Name } : new FinalUserInfo { uid = "robot" + n, name = "机器人" + n };
    }

    /// <summary>
    /// The n-th award (n taken before it) is the n-th hero's at round n + 1; taking it pays the DefAwardBaseVo row of
    /// the tab and round as HeroStarGoodPanel shows it: the hero's crystals (HeroSui), 升星石 (item 19, ActNum), Silver.
    /// </summary>
    void pveAward(GamePlayer player, Message msg, Message reply)
    {
        List<int> heroes = new List<int>(heroSkins.Keys);
        if (msg.type == MSG.PVEAwardInfo)
        {
            PVEAwardInfoResponse info = reply.response.pVEAwardInfoResponse;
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
            int n = player.pveTaken[tab]++;
            Dictionary<string, string> award = rows("DefAwardBaseVo").Find(a => num(a, "Type") == tab && num(a, "Round") == n + 1);
            CommonUpdate update = reply.response.receivePVEAwardResponse.commonUpdate = new CommonUpdate();
            give(player, update, ITEM_TYPE.HERO_CRYSTAL, heroes[n % heroes.Count], num(award, "HeroSui"));
            give(player, update, ITEM_TYPE.ITEM, 19, num(award, "ActNum"));
            give(player, update, ITEM_TYPE.COIN, 0, num(award, "Silver"));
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
        closeTeam(team, Replies.Push(MSG.TeamExit), player, list);
    }

    /// <summary>The team ends: its users leave it and its players get the push (the requester among its answers).</summary>
    void closeTeam(Team team, Message push, GamePlayer requester, List<Message> list)
    {
        rooms.Remove(team.id);
        foreach (TeamUser user in team.users)
        {
            roomOf.Remove(user.uid);
        }
        relay(push, requester, list, playersIn(team));
    }

    /// <summary>The team's players (robots aside) known to the game server.</summary>
    List<GamePlayer> playersIn(Team team)
    {
        return team.users.FindAll(u => !u.isRobot).ConvertAll(u => find(u.uid)).FindAll(p => p != null);
    }

    void pushTeamList(Team team, GamePlayer requester, List<Message> list)
    {
        Message push = Replies.Push(MSG.TeamList);
        push.response.teamListResponse.userlist.AddRange(team.users);
        relay(push, requester, list, playersIn(team));
    }

    void beginMatch(GamePlayer player, List<Message> list)
    {
        lock (rooms)
        {
            Team team;
            if (roomOf.TryGetValue(player.uid, out team) && (team.users.Count > 1 || team.settings.teamType == TEAM_TYPE.DIY))
            {
                closeTeam(team, match(team.settings, team.users), player, list);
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
