/*
 * Plain holder pairing an index and a discount with a Vector3 position.
 */
using UnityEngine;

public class ShopMysteryVo
{
	public int index;
	public int discount;
	public Vector3 position;
	public ShopMysteryVo (int index, int discount, Vector3 position)
	{
		this.index = index;
		this.discount = discount;
		this.position = position;
	}
}
