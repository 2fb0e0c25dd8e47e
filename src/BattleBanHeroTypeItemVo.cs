/*
 * Data for one hero-type tab, built from its index: sprite names heroType_N and heroType_light_N,
 * the same description for both labels, fenge false only for index 0, and selected when the index
 * equals the proxy's selected type.
 */
using System;

public class BattleBanHeroTypeItemVo
{
	public String labSelectedHeroType;

	public String selectedHeroType;

	public String heroType;

	public String labHeroType;

	public Boolean fenge;

	public Boolean selected;

	public int index;

	public BattleBanHeroTypeItemVo(int index)
	{
		this.index = index;
		heroType = String.Format("heroType_{0}", index);
		labHeroType = Proxy.heroProxy.getHeroTypeDesc(index);
		selectedHeroType = String.Format("heroType_light_{0}", index);
		labSelectedHeroType = Proxy.heroProxy.getHeroTypeDesc(index);
		fenge = index != 0;
		selected = index == Proxy.battleBanProxy.selectedHeroType;
    }
}
