/// <summary>
/// Carries the sprite name that BattleBuffItem shows for one buff.
/// </summary>
public class BattleBuffItemVo
{
	public string icon;
	
	public BattleBuffItemVo(string icon)
	{
		this.icon = icon;
	}
}
