/// <summary>
/// Tab data whose selected flag compares the tab with armyProxy.selectedTab at construction time.
/// </summary>
public class ArmyTabItemVo :BaseTabItemVo{
	public ArmyTabEnum armyTabEnum;
	public ArmyTabItemVo(string labName ,ArmyTabEnum armyTabEnum) : base(labName, armyTabEnum == Proxy.armyProxy.selectedTab , 0)
	{
		this.armyTabEnum = armyTabEnum;
	}
}
