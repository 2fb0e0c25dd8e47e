/*
 * Describes one tower on the minimap. Sprite names come from its team: TeamId 2 gives
 * "mini_tower_2" and "mini_tower_2_bg". Percent starts full and tip off. The inherited position
 * moves 6 down on "battle14", or otherwise 4 up for towers whose Id is not 1.
 */
using UnityEngine;

public class BattleSmallMapTowerItemVo : BattleSmallMapBaseItemVo
{
    public string strTower;
    public string strBgTower;
    public bool tip;
    public float percent;
    public Tower tower;

    public BattleSmallMapTowerItemVo(Tower tower):base(tower.transform)
	{
		this.tower = tower;
		this.tip = false;
		this.percent = 1;
		this.strTower = string.Format("mini_tower_{0}", tower.TeamId);
		this.strBgTower = string.Format("mini_tower_{0}_bg", tower.TeamId);
        if (Model.battleVo.battleMap == "battle14")
            position += new Vector3(0, -6, 0);
	    else if (tower.Id != 1)
			position += new Vector3(0, 4, 0);
	}
}
