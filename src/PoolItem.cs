/*
 * Declares a class whose constructor and recovery method have empty bodies.
 */
using UnityEngine;

public class PoolItem
{
	public PoolItem ()
	{
	}

	public void recovery()
	{
	}
}
