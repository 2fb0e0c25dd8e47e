// Stand-in for the game server's part in the daily screens: a player's deleted mails stay gone from
// its mail list; the events hub's limited actions run from a day ago to a week ahead, and its level
// awards (LevelAwardList, which the client never asks for) come with the hub's list; of the data file's
// conditions and action boxes, an action gets its own: the boxes go to the box action (actId 2).
using System;
using System.Collections.Generic;
using protocol;

public partial class GameServer
{
    /// <summary>The mails each player deleted, by uid.</summary>
    readonly Dictionary<string, List<int>> deletedMails = new Dictionary<string, List<int>>();

    void mail(Message msg, GamePlayer player, Message reply)
    {
        lock (deletedMails)
        {
            if (!deletedMails.ContainsKey(player.uid))
            {
                deletedMails[player.uid] = new List<int>();
            }
            List<int> deleted = deletedMails[player.uid];
            if (msg.type == MSG.MailDel)
            {
                deleted.AddRange(msg.request.mailDelRequest.mailIdList);
            }
            else
            {
                reply.response.mailListResponse.list.RemoveAll(m => deleted.Contains(m.id));
            }
        }
    }

    static void limitActions(LimitActionListResponse list)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        foreach (CommonLimitAction action in list.limitActionList)
        {
            action.startUnix = now - 86400;
            action.endUnix = now + 7 * 86400;
        }
    }

    static Message levelAwards()
    {
        Message push = Replies.Push(MSG.LevelAwardList);
        PlayerData.Merge(push);
        return push;
    }

    const int boxAction = 2;

    static void actionConditions(int actId, ActionConditionListResponse list)
    {
        if (actId == boxAction)
        {
            list.actionConditionList.Clear();
        }
        else
        {
            list.commonActionBox.Clear();
            list.commonActionBoxSlot.Clear();
        }
    }
}
