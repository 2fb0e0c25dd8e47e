/*
 * One team's column on the loading screen, holding a grid of player cards. updateData hands the
 * team's users to the grid and positions the column. Team 1 is moved up, except in SPECIAL_TASK
 * with more than five users, where it stays at the origin.
 */
using System;
using UnityEngine;
using protocol;

public class BattleLoadingTeamItem : BaseItemRender
{
    public DataGroup userGrid;
    /// <summary>
    /// Guards init so the grid is bound once, whether Awake or updateData runs first.
    /// </summary>
    private bool isInit = false;

    private void init()
    {
        if(isInit) { return; }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "userGrid" });

        userGrid.init(null, typeof(BattleLoadingItem));
    }

	void Awake()
	{
        init();
    }

    public override void updateData(System.Object data)
    {
        base.updateData(data);

        init();

        BattleLoadingTeamItemVo battleLoadingTeamItemVo = data as BattleLoadingTeamItemVo;
        // A missing or wrongly typed item hides the column.
        if (null == battleLoadingTeamItemVo)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        userGrid.flushData(battleLoadingTeamItemVo.userList);

        if(Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK)
        {
            if(battleLoadingTeamItemVo.tid == 1)
            {
                // With more than five users, team 1 stays at the origin, presumably so its larger
                // grid fits.
                if(battleLoadingTeamItemVo.userList.Count > 5)
                {
                    gameObject.transform.localPosition = new Vector3(0, 0, 0);
                }
                else
                {
                    gameObject.transform.localPosition = new Vector3(0, 176, 0);
                }
            }
        }
        else
        {
            // Only team 1 is moved; team 2 keeps its position from the layout.
            if(battleLoadingTeamItemVo.tid == 1)
            {
                gameObject.transform.localPosition = new Vector3(0, 176, 0);
            }
        }
    }
}
