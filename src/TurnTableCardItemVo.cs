/*
 * Card data that sets isShow when the tip proxy's item type is a hero test type.
 */
using protocol;

public class TurnTableCardItemVo : TurnTableCardBaseItemVo
{
	public int itemIndex;
	public TurnTableCardItemVo(int id) : base(id)
	{
		isShow = Proxy.turnTableTipProxy.ItemType == ITEM_TYPE.HERO_TEST ||
			Proxy.turnTableTipProxy.ItemType == ITEM_TYPE.HERO_TEST_DAY;
	}
}
