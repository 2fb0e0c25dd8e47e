/// <summary>
/// Proxy for ArmyNewGoodDevoteTipView that holds two public values, Day and armyNewTime, with no
/// logic of its own.
/// </summary>
public class ArmyNewGoodDevoteTipProxy : UIProxy<ArmyNewGoodDevoteTipView>
{
	public int Day;

	public long armyNewTime;
}
