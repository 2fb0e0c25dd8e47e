/*
 * Models and renders one team column of the statistics board. BattleDataTeamItemVo builds a
 * BattleDataItemVo row for each user of its team when it is constructed, using the clone list in
 * CLONE battles. BattleDataTeamItem feeds that list to its inner dataGrid and positions the column
 * by team and row count.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class BattleDataTeamItemVo
{
    public int tid;
    public List<BattleDataItemVo> dataList = new List<BattleDataItemVo>();
    public BattleDataTeamItemVo(int tid)
    {
        this.tid = tid;
        dataList.Clear();


        List<BattleUserVo> uids = new List<BattleUserVo>();
        if (Model.battleVo.battleType == BATTLE_TYPE.CLONE)
        {
            uids = Model.battleVo.getBattleCloneUserVos(tid);
        }
        else
        {
            uids = Model.battleVo.getBattleUserVos(tid);
        }


        for (int i = 0; i < uids.Count; i++)
        {
            dataList.Add(new BattleDataItemVo(tid, uids[i].uid));
        }

    }

}

public class BattleDataTeamItem : BaseItemRender
{
    public DataGroup dataGrid;
    private bool isInit;

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "dataGrid" }, "");
        // The grid starts with no list, and the rows arrive on each update through
        // flushData(vo.dataList).
        this.dataGrid.init(null, typeof(BattleDataItem));
    }

    private void Awake()
    {
        this.init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        BattleDataTeamItemVo vo = data as BattleDataTeamItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        this.dataGrid.flushData(vo.dataList);

        if (Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK)
        {
            // In SPECIAL_TASK, a team 1 column with more than five rows sits at x 0, and one with
            // five or fewer sits at x -273, as team 1 does in other modes. Team 2 columns are
            // never moved here.
            if (vo.tid == 1 && vo.dataList.Count > 5)
            {
                gameObject.transform.localPosition = new Vector3(0, 0, 0);

            }
            else if (vo.tid == 1 && vo.dataList.Count <= 5)
            {
                gameObject.transform.localPosition = new Vector3(-273, 0, 0);

            }

        }
        else
        {
            if (vo.tid == 1)
            {
                gameObject.transform.localPosition = new Vector3(-273, 0, 0);
            }
        }

    }
}
