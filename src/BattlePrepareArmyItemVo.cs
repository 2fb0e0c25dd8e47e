/*
 * Display data for one revenge-list army, copied from a CommonArmyRevenge message entry.
 */
using UnityEngine;
using protocol;

public class BattlePrepareArmyItemVo
{
    public int iconNum;
    public int armyId;
    public string name;
    public string iconName;
    public int totalNum;
    public int usedNum;
    public bool selected;

    public BattlePrepareArmyItemVo(CommonArmyRevenge commonArmyRevenge)
    {
        // Num becomes usedNum and LimitNum becomes totalNum.
        init(commonArmyRevenge.ArmyIconId, commonArmyRevenge.ArmyName, commonArmyRevenge.ArmyIconName, commonArmyRevenge.Num, commonArmyRevenge.LimitNum, commonArmyRevenge.ArmyId);
    }

    private void init(int iconNum, string name, string iconName, int usedNum, int totalNum, int armyId)
    {
        this.armyId = armyId;
        // selected is fixed when the vo is built, so the list must be rebuilt after selectedArmyId
        // changes for the highlight to follow.
        selected = Proxy.battlePrepareProxy.selectedArmyId == this.armyId;
        this.iconName = iconName;
        this.iconNum = iconNum;
        this.name = name;
        this.usedNum = usedNum;
        this.totalNum = totalNum;
    }
}
