/*
 * Converts a 2D box collider's size into minimap pixels and truncates, so a width of 2.49 at a
 * scale of 40 becomes 99.
 */
using UnityEngine;

public class BattleSmallMapColliderItemVo : BattleSmallMapBaseItemVo
{
	public int bgWidth;

	public int bgHeight;

	public BattleSmallMapColliderItemVo(BoxCollider2D boxCollider) : base(boxCollider)
	{
		this.bgWidth = (int)(boxCollider.size.x * Utils.scale);
		this.bgHeight = (int)(boxCollider.size.y * Utils.scale);
	}
}
