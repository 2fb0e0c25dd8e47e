/*
 * Creates props from the object pool by type name and keeps the live ones keyed by their Pos,
 * dropping each when the prop calls removeProp on recovery.
 */
using System.Collections.Generic;
using UnityEngine;

public class PropFactory
{
	private Dictionary<int, Prop> propList;

	public PropFactory()
	{
		this.propList = new Dictionary<int, Prop>();
	}

	public Dictionary<int, Prop> PropList
	{
		get
		{
			return this.propList;
		}
	}

	public GameObject createProp(int pos, int type, Vector3 position)
	{
		// The pool key is "prop" plus the type, so type 3 gives "prop3".
		string text = "prop" + type;
		GameObject obj = PoolManager.Instance.GetObj(text);
		obj.name = text;
		Prop component = obj.GetComponent<Prop>();
		component.onReuse(pos, position);
		// Dictionary.Add throws if a live prop already holds this pos.
		this.propList.Add(pos, component);
		return obj;
	}

	public void removeProp(Prop prop)
	{
		PoolManager.Instance.RecoveryObj(prop.gameObject, null);
		this.propList.Remove(prop.Pos);
	}
}
