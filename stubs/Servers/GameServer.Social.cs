// Stand-in for the game server's social part: chat lines relayed to the players of their channel,
// friends among the server's players (search, apply, reply, delete, send coins); team invitations and joins are
// the rooms' (GameServer.Battle.cs). Pushes to another player go to the connection it logged in on.
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using protocol;

public partial class GameServer
{
    /// <summary>The world's and the private chat lines sent, newest first, each with the private partner's uid.</summary>
    readonly List<KeyValuePair<ChatAsynResponse, string>> chatLog = new List<KeyValuePair<ChatAsynResponse, string>>();
    const int chatLogLength = 50;

    /// <summary>
    /// Sends msg to each player: to the asking one among its answers, to the others on their
    /// connection if they are logged in.
    /// </summary>
    static void relay(Message msg, GamePlayer asking, List<Message> answers, IEnumerable<GamePlayer> to)
    {
        foreach (GamePlayer target in to)
        {
            if (target == asking)
            {
                answers.Add(msg);
            }
            else
            {
                try
                {
                    target.send(msg);   // on its connection, if logged in
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }
    }

    internal GamePlayer find(string uid)
    {
        GamePlayer found;
        lock (players)
        {
            players.TryGetValue(uid ?? string.Empty, out found);
        }
        return found;
    }

    List<GamePlayer> everyone()
    {
        lock (players)
        {
            return new List<GamePlayer>(players.Values);
        }
    }

    /// <summary>
    /// A chat line goes to its channel's players as ChatAsyn: everyone for the world (and the
    /// horn), the partner and the sender for a private line, the room for team and battle lines
    /// (guild lines are the guild's, GameServer.Army.cs).
    /// </summary>
    void chat(GamePlayer from, ChatSendRequest request, List<Message> answers)
    {
        Message push = Replies.Push(MSG.ChatAsyn);
        push.response.chatAsynResponse.chatType = request.chatType;
        push.response.chatAsynResponse.chatInfo = new ChatInfo
        {
            infoType = request.teamApply != null ? CHAT_INFO_TYPE.TEAM_APPLY : CHAT_INFO_TYPE.COMMON,
            text = request.text,
            uid = from.uid,
            name = from.name,
            level = from.level,
            hornType = request.hornType,
            isSendToAll = request.isSendToAll,
            dateline = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
            teamApply = request.teamApply,
        };
        List<GamePlayer> to = new List<GamePlayer> { from };
        switch (request.chatType)
        {
            case CHAT_Type.WORLD:
                to = everyone();
                break;
            case CHAT_Type.PRIVATE:
                GamePlayer partner = find(request.privateUid);
                if (partner != null)
                {
                    to.Add(partner);
                    from.recent.Remove(partner.uid);
                    from.recent.Insert(0, partner.uid);
                    partner.recent.Remove(from.uid);
                    partner.recent.Insert(0, from.uid);
                }
                break;
            case CHAT_Type.TEAM:
            case CHAT_Type.BATTLEING_:
                to = teamOf(from) ?? to;
                break;
        }
        if (request.chatType == CHAT_Type.WORLD || request.chatType == CHAT_Type.PRIVATE)
        {
            lock (chatLog)
            {
                chatLog.Insert(0, new KeyValuePair<ChatAsynResponse, string>(push.response.chatAsynResponse, request.privateUid));
                if (chatLog.Count > chatLogLength)
                {
                    chatLog.RemoveAt(chatLogLength);
                }
            }
        }
        relay(push, from, answers, to);
    }

    /// <summary>A channel's lines as ChatList gives them: the world's, or those between the player and a partner.</summary>
    void chatList(GamePlayer asking, ChatListRequest request, List<ChatInfo> list)
    {
        lock (chatLog)
        {
            foreach (KeyValuePair<ChatAsynResponse, string> line in chatLog)
            {
                string from = line.Key.chatInfo.uid;
                bool between = (from == asking.uid && line.Value == request.privateUid) || (from == request.privateUid && line.Value == asking.uid);
                if (line.Key.chatType == request.chatType && (request.chatType != CHAT_Type.PRIVATE || between))
                {
                    list.Add(line.Key.chatInfo);
                }
            }
        }
    }

    /// <summary>The players of the player's room (GameServer.Battle.cs), null when it is in none.</summary>
    List<GamePlayer> teamOf(GamePlayer player)
    {
        lock (rooms)
        {
            Team team;
            return roomOf.TryGetValue(player.uid, out team) ? playersIn(team) : null;
        }
    }

    /// <summary>A player as the friend lists show it.</summary>
    CommonFriend friendOf(GamePlayer asking, GamePlayer player)
    {
        return new CommonFriend
        {
            uid = player.uid,
            name = player.name,
            onlineStatus = player.connection != null ? ONLINE_STATUS.ONLINE : ONLINE_STATUS.OFFLINE,
            loginUnix = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
            isSendCoin = asking.coinSent.Contains(player.uid),
        };
    }

    void addFriends(GamePlayer asking, List<CommonFriend> list, List<string> uids)
    {
        foreach (string uid in uids.ToArray())
        {
            GamePlayer player = find(uid);
            if (player != null)
            {
                list.Add(friendOf(asking, player));
            }
        }
    }

    /// <summary>The players whose uid or name is the keyword, but the asking one.</summary>
    void search(GamePlayer asking, string keyword, List<CommonFriend> list)
    {
        foreach (GamePlayer player in everyone())
        {
            if (player != asking && (player.uid == keyword || player.name == keyword))
            {
                list.Add(friendOf(asking, player));
            }
        }
    }

    void apply(GamePlayer asking, string uid)
    {
        GamePlayer target = find(uid);
        if (target != null && !target.applicants.Contains(asking.uid) && !target.friends.Contains(asking.uid))
        {
            target.applicants.Add(asking.uid);
        }
    }

    /// <summary>An answer to an application: agreed, both become friends; either way it is gone.</summary>
    void friendReply(GamePlayer asking, FriendReplyRequest request)
    {
        asking.applicants.Remove(request.friendUid);
        GamePlayer other = find(request.friendUid);
        if (request.isAgree && other != null && !asking.friends.Contains(other.uid))
        {
            asking.friends.Add(other.uid);
            other.friends.Add(asking.uid);
            other.applicants.Remove(asking.uid);
        }
    }

    void unfriend(GamePlayer asking, string uid)
    {
        asking.friends.Remove(uid);
        GamePlayer other = find(uid);
        if (other != null)
        {
            other.friends.Remove(asking.uid);
        }
    }
}
