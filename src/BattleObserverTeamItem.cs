/*
 * Groups one team's observer entries. BattleObserverTeamItemVo builds a BattleObserverItemVo for
 * each battle user of a team id. BattleObserverTeamItem shows that list through its own userGrid
 * of BattleObserverItem rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleObserverTeamItemVo
{
    public List<BattleObserverItemVo> userList = new List<BattleObserverItemVo>();

    public BattleObserverTeamItemVo(int tid)
    {
        userList.Clear();
        List<BattleUserVo> users = Model.battleVo.getBattleUserVos(tid);
        for (int i = 0; i < users.Count; i++)
        {
            userList.Add(new BattleObserverItemVo(tid, users[i]));
        }
    }
}

public class BattleObserverTeamItem : BaseItemRender
{
    public DataGroup userGrid;
    private bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

    	Utils.setUiItemWithSameName(this , new string[]{"userGrid"});

        // This grid starts with no list. It gets the team's list on each updateData, unlike the
        // panel's team grid, which holds one list refilled in place.
        userGrid.init(null, typeof(BattleObserverItem));
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        BattleObserverTeamItemVo groupVo = data as BattleObserverTeamItemVo;
        if (groupVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        userGrid.flushData(groupVo.userList);
    }
}
