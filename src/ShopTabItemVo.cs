/// <summary>
/// Tab data whose selected flag is fixed at construction by comparing its tab with
/// ShopProxy.selectedTab.
/// </summary>
public class ShopTabItemVo : BaseTabItemVo
{
	public ShopTabEnum currentTabEnum;

	public ShopTabItemVo(string labName, ShopTabEnum shopTabEnum)
		: base(labName, shopTabEnum == Proxy.shopProxy.selectedTab, 0)
	{
		currentTabEnum = shopTabEnum;
	}
}
