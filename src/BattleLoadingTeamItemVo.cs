/*
 * Collects the loading cards for one team. The users come from one of three sources: clone-mode
 * users, a fixed set of boss entries for team 2 in PLUNDER, or the team's normal battle users.
 * Each user becomes a BattleLoadingItemVo built with this team id.
 */
using System.Collections.Generic;
using protocol;

public class BattleLoadingTeamItemVo
{
    public int tid;
    public List<BattleLoadingItemVo> userList = new List<BattleLoadingItemVo>();

    public BattleLoadingTeamItemVo(int tid)
    {
        this.tid = tid;

        userList.Clear();

        List<BattleUserVo> battleUserVoList = new List<BattleUserVo>();
		if (Model.battleVo.isCloneMode ())
        {
            battleUserVoList = Model.battleVo.getBattleCloneUserVos(tid);
		}

        else if (Model.battleVo.battleType== BATTLE_TYPE.PLUNDER
            && tid == 2)
        {
            //关卡头数据特殊处理
            List<int> mBossBaseVoIdCopyList = new List<int>() {101,201,301,401,501 };
            // Each boss entry builds a robot battle user on team 2 from the boss table, with its
            // hero taken from the skin table; every id must be present in both tables or the
            // lookup throws.
            for (int i = 0; i < mBossBaseVoIdCopyList.Count; i++)
            {
                ArmyBossBaseVo mBossBaseVo = BaseData.ArmyBossBaseMap[mBossBaseVoIdCopyList[i]];
                BattleData mBattleData = new BattleData();
                mBattleData.name = mBossBaseVo.Name;
                // One boss id uses a fixed skin instead of its table skin.
                mBattleData.skinId = mBossBaseVo.Id == 501 
                    ? 163 : mBossBaseVo.SkinId;
                mBattleData.heroId = BaseData.SkinIdBaseMap[mBattleData.skinId].HeroId;
                mBattleData.level = mBossBaseVo.Lv;
                BattleUserVo mBattleUserVo = new BattleUserVo("0",true,2,
                    BATTLE_STATUS.BEGIN,mBattleData,0,0);
                battleUserVoList.Add(mBattleUserVo);
            }
        }
        else
        {
            battleUserVoList = Model.battleVo.getBattleUserVos(tid);
        }

        for (int i=0;i<battleUserVoList.Count;i++)
        {
            userList.Add(new BattleLoadingItemVo(tid, battleUserVoList[i]));
        }
    }
}
