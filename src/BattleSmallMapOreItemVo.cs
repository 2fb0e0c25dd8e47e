/*
 * Precomputes an ore's minimap sprite, visibility, offset, size and rotation from its Ore
 * component when the vo is built.
 */
using UnityEngine;

public class BattleSmallMapOreItemVo : BattleSmallMapBaseItemVo
{
	public string strOre;

	public bool showOre;

	public bool tip;

	public Ore ore;

	public Transform t;

	public Vector3 oreOffset = Vector3.zero;

	public Vector3 oreRotation = Vector3.zero;

	public Vector2 oreSize = Vector2.zero;

	public BattleSmallMapOreItemVo(Transform t) : base(t)
	{
		this.tip = false;
		this.t = t;
		this.ore = t.GetComponent<Ore>();
		this.showOre = (this.ore.oreType == 1 || this.ore.oreType == 2 || this.ore.oreType == 4);
		int num = this.ore.oreType;
		// A type-3 ore of another team uses the type-4 image unless my team id is 3. Example: my
		// team 1 and ore team 2 give mini_ore4.
		if (num == 3 && (int)SingtonMgr.gameManager.MyTeamId != 3 && this.ore.TeamId != (int)SingtonMgr.gameManager.MyTeamId)
		{
			num = 4;
		}
		this.oreRotation = ((this.ore.TeamId != 1) ? Vector3.zero : new Vector3(0f, 180f, 0f));
		this.strOre = string.Format("mini_ore{0}", num);
		// Offset and size use the raw oreType, so the swap above changes only the sprite: type 1
		// is 18 by 14, type 2 is 22 by 22, others 30 by 23.
		this.oreOffset = ((this.ore.oreType != 3) ? Vector3.zero : new Vector3(0f, 10f, 0f));
		this.oreSize = ((this.ore.oreType != 1) ? ((this.ore.oreType != 2) ? new Vector2(30f, 23f) : new Vector2(22f, 22f)) : new Vector2(18f, 14f));
	}
}
