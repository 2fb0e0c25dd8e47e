// Stand-in for the battle server: UDP on 127.0.0.1 with KcpClient's framing (one BattlePeer per
// client address). It answers each battle request with the reply of the same MSG, pushes
// BattleReadyStatus (SEL once every player has logged in, LOADING once all confirmed), BattleBegin
// once all have loaded, then relays every BattleSync input as frames at a fixed rate (lock-step)
// and pushes BattleFinish when the battle's time is up. One thread does all of it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using protocol;

public class BattleServer
{
    readonly UdpClient socket;
    readonly int duration;
    readonly Dictionary<IPEndPoint, BattlePeer> peers = new Dictionary<IPEndPoint, BattlePeer>();
    readonly Dictionary<long, Battle> battles = new Dictionary<long, Battle>();
    readonly Stopwatch clock = Stopwatch.StartNew();
    long lastBattleId;
    volatile bool running = true;

    public int Port { get { return ((IPEndPoint)socket.Client.LocalEndPoint).Port; } }

    /// <param name="duration">Battle length in seconds, sent in BattleBegin.</param>
    public BattleServer(int port, int duration)
    {
        this.duration = duration;
        socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        new Thread(run) { IsBackground = true, Name = "BattleServer" }.Start();
    }

    public void Stop()
    {
        running = false;
    }

    /// <summary>
    /// Opens a battle for the matched players (called by the game server) and returns its id.
    /// </summary>
    public long create(List<TeamBattleUser> members, bool banPick)
    {
        lock (battles)
        {
            long id = ++lastBattleId;
            battles.Add(id, new Battle(id, members, banPick));
            return id;
        }
    }

    void run()
    {
        while (running)
        {
            while (socket.Available > 0)
            {
                IPEndPoint from = null;
                byte[] datagram;
                try
                {
                    datagram = socket.Receive(ref from);
                }
                catch (SocketException)
                {
                    // A client that went away can make a receive fail on some systems.
                    continue;
                }
                if (datagram.Length >= 4)
                {
                    peerFor(from, datagram).Feed(datagram);
                }
            }
            foreach (BattlePeer peer in peers.Values)
            {
                peer.Update();
            }
            lock (battles)
            {
                foreach (Battle battle in battles.Values)
                {
                    tick(battle);
                }
            }
            Thread.Sleep(2);
        }
        socket.Close();
    }

    BattlePeer peerFor(IPEndPoint from, byte[] datagram)
    {
        uint conv = (uint)(datagram[0] << 24 | datagram[1] << 16 | datagram[2] << 8 | datagram[3]);
        BattlePeer peer;
        if (!peers.TryGetValue(from, out peer) || peer.Conv != conv)
        {
            BattlePeer created = null;
            created = new BattlePeer(socket, from, conv, ms => onMessage(created, ms));
            peers[from] = created;
            peer = created;
        }
        return peer;
    }

    void onMessage(BattlePeer peer, MemoryStream ms)
    {
        Message msg = Serializer.Deserialize<Message>(ms);
        Console.WriteLine("battle: {0}", msg.type);
        Message reply = Replies.For(msg);
        lock (battles)
        {
            Battle battle = peer.battle;
            switch (msg.type)
            {
                case MSG.BattleLogin:
                case MSG.BattleReLogin:
                    long battleId = msg.type == MSG.BattleLogin ? msg.request.battleLoginRequest.battleId : msg.request.battleReLoginRequest.battleId;
                    if (!battles.TryGetValue(battleId, out battle))
                    {
                        break;
                    }
                    peer.battle = battle;
                    peer.uid = msg.uid;
                    battle.peers[msg.uid] = peer;
                    send(peer, reply);
                    if (msg.type == MSG.BattleLogin && battle.status == BATTLE_STATUS.SEL && battle.all(battle.peers.Keys))
                    {
                        if (battle.banPick)
                        {
                            battle.step = -1;
                            next(battle);
                        }
                        sendStatus(battle);
                    }
                    return;
                case MSG.BattleBan:
                case MSG.BattlePick:
                case MSG.BattlePreReady:
                    if (battle != null && battle.banPick)
                    {
                        draft(battle, peer, msg);
                        send(peer, reply);
                        sendStatus(battle);
                        return;
                    }
                    break;
                case MSG.BattleBanPickSwitch:
                    if (battle != null)
                    {
                        reply.response.battleBanPickSwitchResponse.uid = peer.uid;
                        broadcast(battle, reply);
                        return;
                    }
                    break;
                case MSG.BattleSync:
                    if (battle != null)
                    {
                        battle.inputs.AddRange(msg.request.battleSyncRequest.msgs);
                    }
                    return;
                case MSG.BattleSelHero:
                    if (battle != null)
                    {
                        BattleUser user = battle.user(peer.uid);
                        user.heroId = msg.request.battleSelHeroRequest.heroId;
                        user.skinId = msg.request.battleSelHeroRequest.skinId;
                        send(peer, reply);
                        sendStatus(battle);
                        return;
                    }
                    break;
                case MSG.BattleSelConfirm:
                    if (battle != null)
                    {
                        battle.confirmed.Add(peer.uid);
                        send(peer, reply);
                        if (battle.status == BATTLE_STATUS.SEL && battle.all(battle.confirmed, false))
                        {
                            battle.status = BATTLE_STATUS.LOADING;
                            sendStatus(battle);
                        }
                        return;
                    }
                    break;
                case MSG.BattleLoading:
                    if (battle != null)
                    {
                        battle.loading[peer.uid] = msg.request.battleLoadingRequest.percent;
                        List<string> loaded = new List<string>();
                        foreach (KeyValuePair<string, int> kv in battle.loading)
                        {
                            if (kv.Value >= 100)
                            {
                                loaded.Add(kv.Key);
                            }
                        }
                        // each player's progress, with its uid, to everyone in the battle
                        reply.response.battleLoadingResponse.uid = peer.uid;
                        broadcast(battle, reply);
                        if (battle.status == BATTLE_STATUS.LOADING && battle.all(loaded, false))
                        {
                            battle.status = BATTLE_STATUS.BEGIN;
                            battle.nextFrameAt = clock.ElapsedMilliseconds;
                            Message begin = Replies.Push(MSG.BattleBegin);
                            begin.response.battleBeginResponse.duration = duration;
                            broadcast(battle, begin);
                        }
                        return;
                    }
                    break;
                case MSG.BattleFrameList:
                    if (battle != null)
                    {
                        BattleFrameListRequest ask = msg.request.battleFrameListRequest;
                        BattleFrameListResponse list = reply.response.battleFrameListResponse;
                        int first = Math.Max(ask.startFrameId, 1);
                        int last = Math.Min(battle.frames.Count, first + ask.limit - 1);
                        for (int frameId = first; frameId <= last; frameId++)
                        {
                            list.frameList.Add(battle.frames[frameId - 1]);
                        }
                        list.isEnd = last >= battle.frames.Count;
                    }
                    break;
                case MSG.BattleServerBattleEnd:
                    if (battle != null)
                    {
                        battle.ended.Add(peer.uid);
                        battle.finished |= battle.all(battle.ended);
                    }
                    break;
            }
        }
        send(peer, reply);
    }

    /// <summary>A ban, a pick or a ready in a ban/pick battle: the step is taken once its players all acted.</summary>
    void draft(Battle battle, BattlePeer peer, Message msg)
    {
        BattleUser user = battle.user(peer.uid);
        BATTLE_BAN_PICK_STATUS step = msg.type == MSG.BattleBan ? BATTLE_BAN_PICK_STATUS.BAN : msg.type == MSG.BattlePick ? BATTLE_BAN_PICK_STATUS.PICK : BATTLE_BAN_PICK_STATUS.PER_READY;
        if (battle.current.banPickStatus != step || !battle.turn().Contains(peer.uid))
        {
            return;
        }
        if (msg.type == MSG.BattleBan)
        {
            battle.ban(user, msg.request.battleBanRequest.heroId);
        }
        else if (msg.type == MSG.BattlePick)
        {
            user.heroId = msg.request.battlePickRequest.heroId;
            user.skinId = msg.request.battlePickRequest.skinId;
            battle.pick(user);
        }
        battle.confirmed.Add(peer.uid);
        if (!battle.turn().TrueForAll(battle.confirmed.Contains))
        {
            return;
        }
        if (msg.type == MSG.BattlePreReady)
        {
            battle.status = BATTLE_STATUS.LOADING;
            return;
        }
        battle.nextStepAt = clock.ElapsedMilliseconds + Battle.TakenMs;
    }

    /// <summary>The next ban/pick step; one the robots took moves on after a moment too.</summary>
    void next(Battle battle)
    {
        battle.nextStepAt = battle.next() ? clock.ElapsedMilliseconds + Battle.TakenMs : double.MaxValue;
    }

    /// <summary>The status, then the bans and picks taken in the step (a slot drawn by the status shows its take).</summary>
    void sendStatus(Battle battle)
    {
        Message status = Replies.Push(MSG.BattleReadyStatus);
        status.response.battleReadyStatusResponse.status = battle.status;
        status.response.battleReadyStatusResponse.userList.AddRange(battle.users);
        if (battle.banPick)
        {
            status.response.battleReadyStatusResponse.banPickStep = battle.current;
            foreach (KeyValuePair<int, int> ban in battle.banned)
            {
                status.response.battleReadyStatusResponse.heroIdBanMap.Add(new BattleReadyStatusResponse.HeroIdBanMapEntry { key = ban.Key, value = ban.Value });
            }
        }
        broadcast(battle, status);
        foreach (BattleBanPickSwitchResponse taken in battle.switches)
        {
            Message push = Replies.Push(MSG.BattleBanPickSwitch);
            push.response.battleBanPickSwitchResponse = taken;
            broadcast(battle, push);
        }
    }

    /// <summary>
    /// Moves a taken ban/pick step on; relays the inputs gathered since the last frame as the next frames, at
    /// FrameRate a second, and ends the battle when its time is up.
    /// </summary>
    void tick(Battle battle)
    {
        if (battle.status == BATTLE_STATUS.SEL && clock.ElapsedMilliseconds >= battle.nextStepAt)
        {
            next(battle);
            sendStatus(battle);
        }
        while (battle.status == BATTLE_STATUS.BEGIN && !battle.finished && clock.ElapsedMilliseconds >= battle.nextFrameAt)
        {
            BattleSyncResponse frame = new BattleSyncResponse();
            frame.FrameId = battle.frames.Count + 1;
            frame.msgs.AddRange(battle.inputs);
            battle.inputs.Clear();
            battle.frames.Add(frame);
            Message sync = Replies.Push(MSG.BattleSync);
            sync.response.battleSyncResponse = frame;
            broadcast(battle, sync);
            battle.nextFrameAt += 1000.0 / Battle.FrameRate;
            if (battle.frames.Count >= duration * Battle.FrameRate)
            {
                battle.finished = true;
                battle.status = BATTLE_STATUS.END;
                broadcast(battle, Replies.Push(MSG.BattleFinish));
            }
        }
    }

    void broadcast(Battle battle, Message msg)
    {
        foreach (BattlePeer peer in battle.peers.Values)
        {
            send(peer, msg);
        }
    }

    static void send(BattlePeer peer, Message msg)
    {
        MemoryStream bytes = new MemoryStream();
        Serializer.Serialize(bytes, msg);
        peer.Send(bytes.ToArray());
    }
}
