/*
 * Spectator player cell and its data. The vo passes the player's skin id to the base hero display
 * and holds the name plus a selected flag that is set once the player is in skin selection. The
 * cell shows the name and toggles the selected marker.
 */
using UnityEngine;
using protocol;

public class BattleLookItemVo : BaseHeroItemVo
{
    public string labName;
    public bool    selected;

    public BattleLookItemVo(int tid, BattleUserVo battleUserVo): base (battleUserVo.battleData.skinId)
    {
        labName = battleUserVo.battleData.name;
        // True only when the player's status is SEL_SKIN.
        selected = battleUserVo.status == BATTLE_STATUS.SEL_SKIN;
    }
}

public class BattleLookItem : BaseHeroItem
{
    public GameObject selected;
    public UILabel labName;

    public BattleLookItem()
    {
    }

    protected override void initItem()
    {
        base.initItem();

        // Binds the name label and the marker when the base hero item initialises.
        Utils.setUiItemWithSameName(this, new string[]
        {
            "labName",
            "selected",
        }, string.Empty);
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();
        var vo = data as BattleLookItemVo;
        // Data that does not match hides the cell.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labName.text = vo.labName;
        selected.SetActive(vo.selected);
    }
}
