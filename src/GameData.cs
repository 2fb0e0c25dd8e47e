/*
 * Collects per-player combat statistics during a battle and turns them into an end-of-battle
 * record. Game events call updateKillInfo, updateDamageInfo and the tower, ore and stronghold
 * updaters, which add to one KillData per uid in killDatas and ignore uids that were not seeded at
 * construction. When the battle ends, updateResult builds a protocol.BattleRecord in a fixed order
 * (players, awards, scores, team scores) and passes it to Model.battleRecordVo. For a player who
 * is not observing, it also computes four performance percentages for the local player, each
 * clamped to 20..100. TimeDownInfo and CloneHeroInfo are small value holders.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class GameData
{
    // key uid
    private Dictionary<string,KillData> killDatas;

    /// <summary>
    /// Stays null until updateRecord runs, and each call replaces it with a new record.
    /// </summary>
    public protocol.BattleRecord battleRecord;

    /// <summary>
    /// Written only by updateDirection, in the order kill, team-score, death, own-assist, with each
    /// value kept in 20..100.
    /// </summary>
    public int[] directionPercents;

    public GameData()
    {
        killDatas = new Dictionary<string, KillData>();
        // If Model.battleVo is null at this point, the map stays empty and every later update is
        // silently ignored.
        init();
    }

    /// <summary>
    /// Calling init again on the same instance throws ArgumentException for uids already present,
    /// because Dictionary.Add rejects existing keys.
    /// </summary>
    public void init()
    {
        if (Model.battleVo != null)
        {
            foreach (string uid in Model.battleVo.uid2BattleUserVo.Keys)
            {
                killDatas.Add(uid, new KillData());
            }
        }
    }

    public KillData getKillData(string uid)
    {
        return killDatas.ContainsKey(uid) ? killDatas[uid] : null;
    }

    public KillData getTeamKillData(int tid)
    {
        // Every member of the team needs a seeded KillData; a null from getKillData would throw at
        // the additions below.
        List<BattleUserVo> userList = Model.battleVo.getBattleUserVos(tid);

        // Only killNum, towerDmg and oreDmg are summed; every other field of the returned KillData
        // keeps its default value.
        KillData ret = new KillData();

        foreach (BattleUserVo user in userList)
        {
            KillData killData = getKillData(user.uid);
            ret.killNum += killData.killNum;
            ret.towerDmg += killData.towerDmg;
            ret.oreDmg += killData.oreDmg;
        }

        return ret;
    }

    public void updateResult()
    {
        updateRecord();


        // Observers still get a record but no direction percentages, so directionPercents keeps
        // its previous value, or null if it was never computed.
        if (Model.battleVo.isObserver == false)
        {
            updateDirection();
        }
       

    }

    public void updateRecord()
    {
        // The order matters: updateResultEnums and updateBattleScore read the user list built
        // here, and the score adds up the award points that updateResultEnums attaches.
        initRecord();
        
        updateResultEnums();

        updateBattleScore();

        updateTeamInfo();

        Model.battleRecordVo.updateRecord(battleRecord, AppDelegate.UID);
    }

    private void initRecord()
    {
        battleRecord = new protocol.BattleRecord();

        battleRecord.battleType = Model.battleVo.battleType;
        battleRecord.rankBattleType = Model.battleVo.randBattleType;
        battleRecord.winTeam = (int)SingtonMgr.gameManager.VictoryTeam;

        List<protocol.BattleRecordUser> battleRecordUserList = new List<protocol.BattleRecordUser>();

        foreach (BattleUserVo userInfo in Model.battleVo.uid2BattleUserVo.Values)
        {
            protocol.BattleRecordUser battleRecordUser = new protocol.BattleRecordUser();

            battleRecordUser.uid = userInfo.uid;
            battleRecordUser.tid = userInfo.tId;
            battleRecordUser.skinId = userInfo.battleData.skinId;
            battleRecordUser.isRobot = userInfo.isRobot;

            battleRecordUser.name = userInfo.battleData.name;
            battleRecordUser.level = userInfo.battleData.level;
            battleRecordUser.vipLevel = userInfo.battleData.vipLevel;
            battleRecordUser.blueVipType = userInfo.battleData.blueVipType;
            battleRecordUser.blueVipLevel = userInfo.battleData.blueVipLevel;
            battleRecordUser.isBlueYearVip = userInfo.battleData.isBlueYearVip;

            battleRecordUserList.Add(battleRecordUser);
        }

        battleRecord.battleRecordUserList.AddRange(battleRecordUserList);
    }

    /// <summary>
    /// Gives threshold awards per user and best-of awards to everyone tied for the best value.
    /// Kill-type bests start at -1, so if every player has 0 kills, each one ties and gets sr.
    /// Deaths start at int.MaxValue with COMPARE_LESS, so the fewest deaths wins.
    /// </summary>
    private void updateResultEnums()
    {
        int bestKillNum = -1;
        List<string> bestKillUidList = new List<string>();

        int bestDeadNum = int.MaxValue;
        List<string> bestDeadUidList = new List<string>();

        int bestDefenNum = -1;
        List<string> bestDefenUidList = new List<string>();

        int bestDamageNum = -1;
        List<string> bestDamageUidList = new List<string>();

        int bestAssistNum = -1;
        List<string> bestAssistUidList = new List<string>();

        int bestJdNum = -1;
        List<string> bestJdUidList = new List<string>();
        
        
        protocol.BATTLE_TYPE battleType = SingtonMgr.gameManager.BattleType;


        foreach (protocol.BattleRecordUser battleRecordUser in battleRecord.battleRecordUserList)
        {
            string uid = battleRecordUser.uid;

            KillData killData = getKillData(uid);

            List<protocol.BATTLE_RESULT_TYPE> battleResultTypeList = battleRecordUser.battleResultTypeList;
            // A best streak of 7 or more earns cs. One shield kill (sl), one dq or one tower (db)
            // is enough for the other threshold awards.
            if (killData.maxLsKillNum >= 7)
            {
                battleResultTypeList.Add(protocol.BATTLE_RESULT_TYPE.cs);
            }
            if (killData.sldKillNum >= 1)
            {
                battleResultTypeList.Add(protocol.BATTLE_RESULT_TYPE.sl);
            }
            if (killData.dqNum >= 1)
            {
                battleResultTypeList.Add(protocol.BATTLE_RESULT_TYPE.dq);
            }

            bestKillNum = updateBest(killData.killNum, bestKillNum, COMPARE_ENUM.COMPARE_BIG, bestKillUidList, uid);
            bestDeadNum = updateBest(killData.deadNum, bestDeadNum, COMPARE_ENUM.COMPARE_LESS, bestDeadUidList, uid);
            // defenNum and damageNum are floats, and the casts truncate them, so 10.9 and 10.2 tie
            // at 10.
            bestDefenNum = updateBest((int)killData.defenNum, bestDefenNum, COMPARE_ENUM.COMPARE_BIG, bestDefenUidList, uid);
            bestDamageNum = updateBest((int)killData.damageNum, bestDamageNum, COMPARE_ENUM.COMPARE_BIG, bestDamageUidList, uid);

            // The stronghold count competes only in STRONG_HOLD battles, which is also the only
            // mode where jd is awarded.
            if (battleType == protocol.BATTLE_TYPE.STRONG_HOLD)
            {
                bestJdNum = updateBest(killData.jdNum, bestJdNum, COMPARE_ENUM.COMPARE_BIG, bestJdUidList, uid);
            }


            if (killData.towerNum >= 1)
            {
                battleResultTypeList.Add(protocol.BATTLE_RESULT_TYPE.db);
            }

            bestAssistNum = updateBest(killData.assistNum, bestAssistNum, COMPARE_ENUM.COMPARE_BIG, bestAssistUidList, uid);
        }

     

        // Best-of awards are applied only after the loop, because the winners are known only once
        // every user has been compared.
        updateResultEnum(bestKillUidList, protocol.BATTLE_RESULT_TYPE.sr);
        updateResultEnum(bestDeadUidList, protocol.BATTLE_RESULT_TYPE.sw);
        updateResultEnum(bestDefenUidList, protocol.BATTLE_RESULT_TYPE.tk);
        updateResultEnum(bestDamageUidList, protocol.BATTLE_RESULT_TYPE.ss);
        updateResultEnum(bestAssistUidList, protocol.BATTLE_RESULT_TYPE.zg);
     
        
        if (battleType == protocol.BATTLE_TYPE.STRONG_HOLD)
        {
            updateResultEnum(bestJdUidList, protocol.BATTLE_RESULT_TYPE.jd);
        }
    }

    /// <summary>
    /// Sets each user's score to the sum of resultScore entries for their awards, plus kills, plus
    /// 3 per dq and plus jdNum. Outside ONE_VS_ALL, deaths are subtracted and assists added.
    /// Example: kills 4, deaths 2, assists 3, dq 1 and one award worth v gives v+4-2+3+3 = v+8.
    /// </summary>
    private void updateBattleScore()
    {
        foreach (protocol.BattleRecordUser battleRecordUser in battleRecord.battleRecordUserList)
        {
            string uid = battleRecordUser.uid;
            KillData killData = getKillData(uid);

            battleRecordUser.killNum = killData.killNum;
            battleRecordUser.deadNum = killData.deadNum;
            battleRecordUser.assistNum = killData.assistNum;

            int score = 0;

            List<protocol.BATTLE_RESULT_TYPE> battleResultTypeList = battleRecordUser.battleResultTypeList;
            for (int k = 0; k < battleResultTypeList.Count; ++k)
            {
                // resultScore is indexed by the award enum's integer value, so it must have an
                // entry for every award that can be attached.
                score += Proxy.battleDataProxy.resultScore[(int)battleResultTypeList[k]];
            }

            score += killData.killNum;

            if (battleRecord.battleType != protocol.BATTLE_TYPE.ONE_VS_ALL)
            {
                score -= killData.deadNum;
                score += killData.assistNum;
            }
            score += killData.dqNum * 3;

            score += killData.jdNum;

            Debug.Log(string.Format("name : {0} jd : {1}, total : {2}", battleRecordUser.name, killData.jdNum, score));

            battleRecordUser.score = score;

    

        }
    }

    /// <summary>
    /// Adds one BattleTeamInfo per team key in GameScore, copying that team's current score.
    /// </summary>
    private void updateTeamInfo()
    {
        foreach (int tid in SingtonMgr.gameManager.GameScore.Keys)
        {
            protocol.BattleTeamInfo battleTeamInfo = new protocol.BattleTeamInfo();
            battleTeamInfo.tid = tid;
            battleTeamInfo.gameScore = SingtonMgr.gameManager.GameScore[tid];
            battleRecord.teamInfoList.Add(battleTeamInfo);
        }
    }

    /// <summary>
    /// Rates the local player per minute against mode-specific standards. Any mode not listed keeps
    /// the standard 1 and a teamScore of 0. A game time of 0 leaves all four values at 100.
    /// </summary>
    private void updateDirection()
    {
        int killDirectionPercent = 100;
        int assistDirectionPercent = 100;
        int deadDirectionPercent = 100;
        int glAssistDirectionPercent = 100;


        float gameTime = SingtonMgr.gameManager.GameTime / 60f; //转为按分钟计算

        if (gameTime != 0)
        {
            float killStandard = 1f;
            float deadStandard = 1f;
            float assistStandard = 1f;
            float glAssistStandrad = 1f;

            int teamScore = 0;
            // The local uid must have a seeded entry; a null here would throw when the percentages
            // are computed.
            KillData data = getKillData(AppDelegate.UID);

            // 按模式设置标准
            switch (SingtonMgr.gameManager.BattleType)
            {
                case protocol.BATTLE_TYPE.ONE_VS_ALL:
                    killStandard = 20f;
                    deadStandard = 2f;
                    break;
                case protocol.BATTLE_TYPE.STRONG_HOLD:
                    killStandard = 8f;
                    deadStandard = 1f;
                    assistStandard = 20f;
                    glAssistStandrad = 15f;

                    teamScore = SingtonMgr.gameManager.GameScore[(int)SingtonMgr.gameManager.MyTeamId];
                    break;
                case protocol.BATTLE_TYPE.ONE_VS_ONE:
                    killStandard = 5f;
                    deadStandard = 1f;
                    break;
                case protocol.BATTLE_TYPE.RANK_BATTLE:
                    killStandard = 8f;
                    deadStandard = 1f;
                    assistStandard = 20000f;
                    glAssistStandrad = 15f;

                    teamScore = 1000;
                    break;
            }

            // Example for STRONG_HOLD, 10 minutes: 40 kills gives 4000/(10*8) = 50, and 5 deaths
            // gives 10*100/(5*1) = 200, clamped later to 100. Zero deaths counts as 100.
            killDirectionPercent = (int)(data.killNum * 100 / (gameTime * killStandard));
            deadDirectionPercent = data.deadNum > 0 ? (int)(gameTime * 100 / (data.deadNum * deadStandard)) : 100;
            // In RANK_BATTLE the fixed teamScore 1000 against the standard 20000 gives
            // 100000/(10*20000) = 0 after truncation for 10 minutes, which is then raised to 20.
            // Modes with teamScore 0 also end at 20.
            assistDirectionPercent = (int)(teamScore * 100 / (gameTime * assistStandard));
            glAssistDirectionPercent = (int)(data.assistNum * 100 / (gameTime * glAssistStandrad));

            // One-player modes have no team-score or assist standard, so both assist entries are
            // forced to 100.
            switch (SingtonMgr.gameManager.BattleType)
            {
                case protocol.BATTLE_TYPE.ONE_VS_ALL:
                case protocol.BATTLE_TYPE.ONE_VS_ONE:
                    assistDirectionPercent = 100;
                    glAssistDirectionPercent = 100;
                    break;
            }
        }

        directionPercents = new int[4] { killDirectionPercent, assistDirectionPercent, deadDirectionPercent, glAssistDirectionPercent };
        for (int i = 0; i < 4; ++i)
        {
            // Clamps each entry to [20,100], so a ratio of 0 reports as 20 and anything above the
            // standard reports as 100.
            directionPercents[i] = System.Math.Max(20, System.Math.Min(100, directionPercents[i]));
        }

        Debug.Log(string.Format("gameTime : {0}", gameTime));

        Debug.Log(string.Format("directionPercents : {0}, {1}, {2}, {3}",
            directionPercents[0], directionPercents[1], directionPercents[2], directionPercents[3]));
    }

    /// <summary>
    /// If Utils.compare says curr beats best under mode, the list is reset to this uid. If the
    /// values are equal, the uid is appended so ties share the award. The possibly updated best is
    /// returned for the caller to store.
    /// </summary>
    private int updateBest(int curr, int best, COMPARE_ENUM mode, List<string> bestList, string uid)
    {
        if (Utils.compare(curr, best, mode))
        {
            best = curr;
            bestList.Clear();
            bestList.Add(uid);
        }
        else if (Utils.compare(curr, best, COMPARE_ENUM.COMPARE_EQUAL))
        {
            bestList.Add(uid);
        }
        return best;
    }

    /// <summary>
    /// Adds the award once to each record user whose uid is in bestList.
    /// </summary>
    private void updateResultEnum(List<string> bestList, protocol.BATTLE_RESULT_TYPE battleResultType)
    {
        foreach (protocol.BattleRecordUser battleRecordUser in battleRecord.battleRecordUserList)
        {
            if (bestList.Contains(battleRecordUser.uid))
            {
                battleRecordUser.battleResultTypeList.Add(battleResultType);
            }
        }
    }

    /// <summary>
    /// The dealer kUid gains damageNum and the receiver bKUid gains defenNum (damage taken). An
    /// empty string on either side skips that side.
    /// </summary>
    public void updateDamageInfo(string kUid, string bKUid, float damage)
    {
        if (kUid != string.Empty)
        {
            KillData killData = getKillData(kUid);
            if (killData != null)
            {
                killData.damageNum += damage;
            }
        }

        if (bKUid != string.Empty)
        {
            KillData bKillData = getKillData(bKUid);
            if (bKillData != null)
            {
                bKillData.defenNum += damage;
            }
        }
    }

    /// <summary>
    /// Unlike updateDamageInfo, there is no empty-string check here; only the null lookup guards
    /// the update.
    /// </summary>
    public void updateOreDamage(string kUid, float damage)
    {
        KillData killData = getKillData(kUid);
        if (killData != null)
        {
            killData.oreDmg += damage;
        }
    }

    public void updateTowerDamage(string kUid, float damage)
    {
        KillData killData = getKillData(kUid);
        // Like ore damage, an unknown kUid is ignored here.
        if (killData != null)
        {
            killData.towerDmg += damage;
        }
    }

    /// <summary>
    /// The HeroKill event is dispatched even when the killer has no KillData, with bKUid passed as
    /// the destroyed side.
    /// </summary>
    public void updateTowerKill(string kUid, string bKUid)
    {
        KillData killData = getKillData(kUid);
        if (killData != null)
        {
            killData.towerNum++;
        }
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroKill, new KillInfo(kUid, bKUid)));
    }

    /// <summary>
    /// jdNum feeds both the jd best-of award in STRONG_HOLD and one point of score in every mode.
    /// </summary>
    public void updateJudianInfo(string kUid)
    {
        KillData killData = getKillData(kUid);
        if (killData != null)
        {
            killData.jdNum++;
        }
    }

    /// <summary>
    /// The flags only go from false to true and build on each other, so killNum 5 sets all three.
    /// </summary>
    public void updateLxKillInfo(string kUid, int killNum)
    {
        if (kUid != string.Empty)
        {
            KillData killData = getKillData(kUid);
            if (killData != null)
            {
                if (killNum >= 3)
                {
                    killData.threeKill = true;
                }
                if (killNum >= 4)
                {
                    killData.fourKill = true;
                }
                if (killNum >= 5)
                {
                    killData.fiveKill = true;
                }
            }
        }
    }

    /// <summary>
    /// Updates the killer's kills and current streak, the victim's deaths and streak reset, and the
    /// assists. In ONE_VS_ONE and HERO_CHALLENGE it also scores a point for the killer's team, then
    /// always dispatches HeroKill.
    /// </summary>
    public void updateKillInfo(string kUid, string bKUid, Dictionary<string, HateInfo> assistDic, EAttackType attackType = EAttackType.Bullet)
    {
        if (kUid != string.Empty)
        {
            KillData killData = getKillData(kUid);
            if (killData != null)
            {
                killData.killNum++;

                // lsKillNum is the current streak; a death resets it in the victim branch below,
                // while maxLsKillNum keeps the best streak for the cs award.
                killData.lsKillNum++;
                if (kUid == AppDelegate.UID && killData.lsKillNum >= 2)
                {
                    //添加连杀声音
                    AudioUtil.PlayAudioByDis((HeroBase)HeroManger.Instance.getMyHero(),
                        View.ui.getAudioClip(string.Format("kill_{0}", killData.lsKillNum <= 7 ? killData.lsKillNum : 7)));

                }

                // The audio clip index is capped at 7, so a streak of 9 plays kill_7.
                if (killData.lsKillNum > killData.maxLsKillNum)
                {
                    killData.maxLsKillNum = killData.lsKillNum;
                }
           
                if (attackType == EAttackType.Sld)
                {
                    killData.sldKillNum++;
                }
            }
        }

        if (bKUid != string.Empty)
        {
            KillData bKillData = getKillData(bKUid);
            if (bKillData != null)
            {
                bKillData.deadNum++;
                bKillData.lsKillNum = 0;
            }
        }

        // Each uid in assistDic other than the killer gets an assist only while its hateTime is
        // positive. Unknown uids are skipped.
        foreach (string uid in assistDic.Keys)
        {
            if (uid != kUid && assistDic[uid].hateTime > 0)
            {
                KillData assistKillData = getKillData(uid);
                if (assistKillData != null)
                {
                    assistKillData.assistNum++;
                }
            }
        }

        //1v1 计分
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ONE_VS_ONE ||
            SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.HERO_CHALLENGE)
        {
            if (kUid != string.Empty)
            {
                // getHeroById must return a hero for kUid here, since its TeamId picks the team
                // that receives the point.
                SingtonMgr.gameManager.addScore((int)HeroManger.Instance.getHeroById(kUid).TeamId, 1);
            }
        }
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroKill, new KillInfo(kUid, bKUid)));
    }
}

/// <summary>
/// A position paired with a time value, both set once by the constructor.
/// </summary>
public class TimeDownInfo
{
    public int pos;
    public int time;

    public TimeDownInfo(int p, int t)
    {
        pos = p;
        time = t;
    }
}


/// <summary>
/// A hero id paired with a skin id, both set once by the constructor.
/// </summary>
public class CloneHeroInfo
{
    public int heroId;
    public int skinId;
    public CloneHeroInfo(int hid, int sid)
    {
        heroId = hid;
        skinId = sid;
    }
}
