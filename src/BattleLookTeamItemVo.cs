/*
 * Snapshot of one team's players for the spectator grid, built from Model.battleVo when the object
 * is constructed.
 */
using System.Collections.Generic;

public class BattleLookTeamItemVo
{
    public List<BattleLookItemVo> userList = new List<BattleLookItemVo>();

    /// <param name="tid">队伍</param>
    public BattleLookTeamItemVo(int tid)
    {
        userList.Clear();
        // tid selects the team, and BattleLookView builds teams 1 and 2. Each user becomes one
        // BattleLookItemVo, in the same order.
        List<BattleUserVo> battleUserVos = Model.battleVo.getBattleUserVos(tid);
        for (int i = 0; i < battleUserVos.Count; i++)
        {
            userList.Add(new BattleLookItemVo(tid, battleUserVos[i]));
        }
    }
}
