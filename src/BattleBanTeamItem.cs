/*
 * Shows one team's row of players in a grid of BattleBanUserItem cells, filled from the user list
 * of a BattleBanTeamItemVo, and hides itself when given no such object.
 */
using UnityEngine;

public class BattleBanTeamItem : BaseItemRender
{
    public DataGroup userGrid;
    bool isInit = false;

    /// <summary>
    /// Guarded by isInit, so the calls from Awake and from updateData bind the grid only once,
    /// whichever runs first.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        else
        {
            isInit = true;
            Utils.setUiItemWithSameName(this, new string[] { "userGrid" });
            userGrid.init(null, typeof(BattleBanUserItem));
        }
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        BattleBanTeamItemVo vo = data as BattleBanTeamItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
            userGrid.flushData(vo.userList);
        }
    }
}
