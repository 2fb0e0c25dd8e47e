/*
 * Data for one difficulty entry. The name color comes from showSelect: white when highlighted and
 * the hex color 3f8eca otherwise.
 */
using UnityEngine;
using protocol;

public class BattlePrepareArmySelectedItemVo
{
    public string labName;
    public bool showSelect;
    public int armyLevel;
    public Color nameColor;

    public BattlePrepareArmySelectedItemVo (string labName,int armyLevel, bool showSelect)
    {
        this.armyLevel = armyLevel;
        this.labName = labName;
        this.showSelect = showSelect;
        nameColor = showSelect ? Utils.hexToColor("ffffff") : Utils.hexToColor("3f8eca");
    }
}
