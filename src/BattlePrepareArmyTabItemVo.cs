/// <summary>
/// Tab data whose selected flag, passed to the base, is true when its state matches the proxy's
/// current tab state at construction.
/// </summary>
public class BattlePrepareArmyTabItemVo : BaseTabItemVo
{
    public BattlePrepareArmyEnum battlePrepareArmyEnum;

    public BattlePrepareArmyTabItemVo(string labName, BattlePrepareArmyEnum battlePrepareArmyEnum)
        : base(labName, battlePrepareArmyEnum == Proxy.battlePrepareProxy.battlePrepareArmyEnum, 0)
    {
        this.battlePrepareArmyEnum = battlePrepareArmyEnum;
    }
}
