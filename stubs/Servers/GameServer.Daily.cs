// Stand-in for the game server's part in the daily screens: a player's deleted mails stay gone from
// its mail list, its claimed sign-in day, daily tasks and weekly chests stay claimed; the events hub's
// limited actions run from a day ago to a week ahead, its level awards (LevelAwardList, which the client
// never asks for) come with the hub's list, and of the data file's conditions and action boxes an
// action gets its own: the boxes go to the box action (actId 2).
using System;
using System.Collections.Generic;
using protocol;

public partial class GameServer
{
    /// <summary>What each player did, by uid: "mail<id>" deleted, "sign", "task<id>", "chest<id>" claimed.</summary>
    readonly Dictionary<string, HashSet<string>> done = new Dictionary<string, HashSet<string>>();

    void daily(Message msg, GamePlayer player, Message reply)
    {
        lock (done)
        {
            if (!done.ContainsKey(player.uid))
            {
                done[player.uid] = new HashSet<string>();
            }
            HashSet<string> taken = done[player.uid];
            switch (msg.type)
            {
                case MSG.MailDel:
                    msg.request.mailDelRequest.mailIdList.ForEach(id => taken.Add("mail" + id));
                    break;
                case MSG.MailList:
                    reply.response.mailListResponse.list.RemoveAll(m => taken.Contains("mail" + m.id));
                    break;
                case MSG.SignReward:
                    taken.Add("sign");
                    break;
                case MSG.TaskDailyReward:
                    taken.Add("task" + msg.request.taskDailyRewardRequest.id);
                    break;
                case MSG.TaskWeeklyAcReward:
                    taken.Add("chest" + msg.request.taskWeeklyAcRewardRequest.id);
                    break;
                case MSG.SignList:
                    CommonDayReward today = reply.response.signListResponse.signRewardList.Find(d => d.state == 0);
                    if (taken.Contains("sign") && today != null)
                    {
                        today.state = 1;
                        reply.response.signListResponse.allDays++;
                    }
                    break;
                case MSG.TaskDailyList:
                    reply.response.taskDailyListResponse.list.FindAll(t => taken.Contains("task" + t.id)).ForEach(t => t.rewardState = true);
                    reply.response.taskDailyListResponse.taskWeeklyAc.list.FindAll(c => taken.Contains("chest" + c.id)).ForEach(c => c.rewardState = true);
                    break;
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
