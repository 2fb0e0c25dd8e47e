/// <summary>
/// Tab data whose selected flag is fixed at construction by comparing with the proxy's selectedTab,
/// so tabs are rebuilt on each redraw.
/// </summary>
public class ArmyDepotTabItemVo : BaseTabItemVo
{
	public ArmyDepotTabEnum armyDepotTabEnum;

	public ArmyDepotTabItemVo(string labName, ArmyDepotTabEnum armyDepotTabEnum) : base(labName, armyDepotTabEnum == Proxy.armyDepotProxy.selectedTab, 0)
	{
		this.armyDepotTabEnum = armyDepotTabEnum;
	}
}
