/*
 * Needs an Npc component on the transform. Type 2 uses monster2, types other than 2, 3 and 4 use
 * monster1, and the marker starts hidden.
 */
using UnityEngine;

public class BattleSmallMapNPCItemVo : BattleSmallMapBaseItemVo
{
	public string strNpc;

	public bool showNpc;

	public bool tip;

	public Npc npc;

	public Transform t;

	public BattleSmallMapNPCItemVo(Transform t) : base(t)
	{
		this.tip = false;
		this.t = t;
		this.npc = t.GetComponent<Npc>();
		this.showNpc = false;
		this.strNpc = ((int)this.npc.type == 3 || (int)this.npc.type == 4) ? "thisShouldBeNull" : (((int)this.npc.type != 2) ? "monster1" : "monster2");
	}
}
