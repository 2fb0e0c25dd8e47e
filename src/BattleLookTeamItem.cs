/*
 * Renders one team in the spectator view as a grid of BattleLookItem cells, fed from a
 * BattleLookTeamItemVo's userList.
 */
using UnityEngine;

public class BattleLookTeamItem : BaseItemRender
{
    public DataGroup userGrid;

    private bool isInit;

    public BattleLookTeamItem()
    {
    }

    private void init()
    {
        // Guard so that Awake and updateData can both call init while binding and grid setup
        // happen once.
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]{
            "userGrid",
        }, string.Empty);

        userGrid.init(null, typeof(BattleLookItem));
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();
        var vo = data as BattleLookTeamItemVo;

        // Anything that is not a BattleLookTeamItemVo, including null, hides the row.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        userGrid.flushData(vo.userList);
    }
}
