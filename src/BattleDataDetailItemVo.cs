/*
 * Builds one player's row for a battle record from the user in Model.battleRecordVo that matches
 * uid. It adds rank, MVP and VIP data to what the base init calls fill in.
 */
using System;
using System.Collections.Generic;
using protocol;

public class BattleDataDetailItemVo : BattleDataItemVo
{
    public String strRank;
    public String strMvp;
    public Boolean isMvp;
    public Boolean showRank;
    public int vipLevel;
    public BLUE_VIP_TYPE blueVipType;
    public int blueVipLevel;
    public bool isBlueYearVip;
    public List<BattleDataResultItemVo> resultList = new List<BattleDataResultItemVo>();
    public List<BATTLE_RESULT_TYPE> battleResultTypes = new List<BATTLE_RESULT_TYPE>();

    public BattleDataDetailItemVo(int tid, String uid, int rank)
    {
        // getBattleRecordUser must find this uid, because its fields are read right away.
        BattleRecordUser battleRecordUser = Model.battleRecordVo.getBattleRecordUser(uid);

        init(battleRecordUser.skinId);
        init(tid, uid, Model.battleRecordVo.battleRecord.battleType, battleRecordUser.isRobot, battleRecordUser.name, battleRecordUser.level, battleRecordUser.killNum, battleRecordUser.deadNum, battleRecordUser.assistNum);
        initVip(battleRecordUser.vipLevel, battleRecordUser.blueVipType, battleRecordUser.blueVipLevel, battleRecordUser.isBlueYearVip);

        isMvp = rank == 1;
        // "score_tb_mvp" is used in one-vs-all battles or when the player's tid equals winTeam,
        // and "score_tb_mvp2" otherwise. Below, rank 2 gives strRank "score_paiming2".
        strMvp = Model.battleRecordVo.battleRecord.battleType == BATTLE_TYPE.ONE_VS_ALL || Model.battleRecordVo.battleRecord.winTeam == battleRecordUser.tid ? "score_tb_mvp" : "score_tb_mvp2";
        strRank = string.Format("score_paiming{0}", rank);
        // The rank badge shows only in one-vs-all battles and only for rank 3 or lower.
        showRank = Model.battleRecordVo.battleRecord.battleType == BATTLE_TYPE.ONE_VS_ALL && (rank <= 3);
        // This is the same list object as the record user's list, not a copy. resultList gets one
        // BattleDataResultItemVo per entry, in the same order.
        battleResultTypes = battleRecordUser.battleResultTypeList;
        resultList.Clear();
        for (int i = 0; i < battleResultTypes.Count; i ++)
        {
            resultList.Add(new BattleDataResultItemVo(battleResultTypes[i]));
        }
    }

    void initVip(int vipLevel, BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
    {
        this.vipLevel = vipLevel;
        this.blueVipType = blueVipType;
        this.blueVipLevel = blueVipLevel;
        this.isBlueYearVip = isBlueYearVip;
    }
}
