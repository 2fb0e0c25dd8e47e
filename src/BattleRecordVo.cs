/*
 * Turns a battle record into per-team rankings of user ids, then works out the given player's rank
 * and sets the record's isWin. updateRecord must run before the getters, because it fills
 * tid2RankList and runs updateRank before updateResult, which reads the rankings. In ONE_VS_ALL
 * battles, every team except 3 is merged into team 1.
 */
using System;
using System.Collections.Generic;
using protocol;

public class BattleRecordVo
{
    public BattleRecord battleRecord;
    /// <summary>
    /// Maps team id to user ids in ranked order. It is rebuilt on each updateRecord.
    /// </summary>
    private Dictionary<int, List<string>> tid2RankList;

    public int myRank = 0;
    public string uid;

    public BattleRecordVo()
    {
        this.tid2RankList = new Dictionary<int, List<string>>();
    }

    public void updateRecord(BattleRecord battleRecord, string uid)
    {
        this.battleRecord = battleRecord;
        this.uid = uid;
        // A null record leaves the previous rankings and rank untouched.
        if (this.battleRecord == null)
        {
            return;
        }

        updateRank();
        updateResult();
    }

    private void updateRank()
    {
        this.tid2RankList.Clear();

        foreach (BattleRecordUser recordUser in this.battleRecord.battleRecordUserList)
        {
            int tid = recordUser.tid;
            // In ONE_VS_ALL, any team other than 3 is pooled under id 1, so those players share
            // one ranking.
            if (this.battleRecord.battleType == BATTLE_TYPE.ONE_VS_ALL && tid != 3)
            {
                tid = 1;
            }

            if (!this.tid2RankList.ContainsKey(tid))
            {
                this.tid2RankList.Add(tid, new List<string>());
            }

            this.tid2RankList[tid].Add(recordUser.uid);
        }

        foreach (List<string> rankList in this.tid2RankList.Values)
        {
            // In ONE_VS_ALL, players are ordered by more kills, then fewer deaths, then more
            // assists. In all battle types the next key is higher score, and full ties compare
            // equal. Example: 5 kills ranks ahead of 3 kills, whatever the score.
            rankList.Sort((a, b) =>
            {
                BattleRecordUser userA = getBattleRecordUser(a);
                BattleRecordUser userB = getBattleRecordUser(b);
                
                if (this.battleRecord.battleType == BATTLE_TYPE.ONE_VS_ALL)
                {
                    int killNumA = userA.killNum;
                    int killNumB = userB.killNum;
                    if (killNumA != killNumB)
                    {
                        return killNumB.CompareTo(killNumA);
                    }

                    int  deadNumA = userA.deadNum;
                    int  deadNumB = userB.deadNum;
                    if ( deadNumA != deadNumB)
                    {
                        return deadNumA.CompareTo(deadNumB);
                    }

                    int assistNumA = userA.assistNum;
                    int assistNumB = userB.assistNum;
                    if (assistNumA != assistNumB)
                    {
                        return assistNumB.CompareTo(assistNumA);
                    }
                }

                int scoreA = userA.score;
                int scoreB = userB.score;
                if (scoreA != scoreB)
                {
                    return scoreB.CompareTo(scoreA);
                }

                return 0;
            });
        }
    }

    private void updateResult()
    {
        BattleRecordUser recordA = this.getBattleRecordUser(uid);
        // Uses the same team merge as updateRank, so the lookup finds the pooled ranking.
        int tid = this.battleRecord.battleType == BATTLE_TYPE.ONE_VS_ALL && recordA.tid != 3 ? 1 : recordA.tid;

        List<string> rankList = getRankList(tid);
        // IndexOf gives -1 when the uid is absent, which makes myRank 0.
        myRank = rankList.IndexOf(uid) + 1;

        // In ONE_VS_ALL the top 5 of the merged ranking count as winners; otherwise (including team 3)
        // winning means the player's team is winTeam.
        this.battleRecord.isWin = this.battleRecord.battleType == BATTLE_TYPE.ONE_VS_ALL && tid == 1 ? myRank > 0 && myRank <= 5 : this.battleRecord.winTeam == tid;
    }

    public BattleRecordUser getBattleRecordUser(string uid)
    {
        // List.Find returns null when no user has this uid.
        return this.battleRecord.battleRecordUserList.Find((a) => a.uid.Equals(uid));
    }


    public List<string> getRankList(int tid)
    {
        // Returns null for a team id with no players.
        return tid2RankList.ContainsKey(tid) ? tid2RankList[tid] : null;
    }

    public int getGameScore(int tid)
    {
        for (int i = 0; i < this.battleRecord.teamInfoList.Count; i++)
        {
            if (tid == this.battleRecord.teamInfoList[i].tid)
            {
                return this.battleRecord.teamInfoList[i].gameScore;
            }
        }

        // A team missing from teamInfoList scores 0.
        return 0;
    }
}
