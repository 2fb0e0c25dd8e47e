/*
 * Builds the player entries for one team (tid) from the battle's users for that team, ordered by
 * their pos value.
 */
using System;
using System.Collections.Generic;

public class BattleBanTeamItemVo
{
    public List<BattleBanUserItemVo> userList = new List<BattleBanUserItemVo>();

    public BattleBanTeamItemVo(int tid)
    {
        userList.Clear();
        List<BattleUserVo> sortedList = Model.battleVo.getBattleUserVos(tid);
		// Orders by pos ascending; users with equal pos compare as 0, and List.Sort is not stable,
		// so their relative order is not fixed.
		sortedList.Sort(delegate(BattleUserVo a, BattleUserVo b) {
			int statusA = (int)(a.pos);
			int statusB = (int)(b.pos);
			if (statusA != statusB)
			{
				return statusA.CompareTo(statusB);
			}
			else
			{
				return 0;
			}
		});

		for (int i = 0; i < sortedList.Count; i++)
		{
			userList.Add(new BattleBanUserItemVo(tid, sortedList[i]));
		}
    }
}
