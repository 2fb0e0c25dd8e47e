/*
 * When Start runs, builds a name-to-object dictionary from the name and data pairs set in items.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectMap: MonoBehaviour
{
    private Dictionary<string, Object> itemMap;
    public MyObject[] items;
    // Use this for initialization
    void Start()
    {
        itemMap = new Dictionary<string, Object>();
        foreach(MyObject o in items)
        {
            // Because the indexer assigns, a repeated name keeps the data of its last pair.
            itemMap[o.name] = o.data;
        }
    }
}

/// <summary>
/// One name and object pair that can be edited in the inspector.
/// </summary>
[System.Serializable]
public class MyObject
{
    public string name;
    public Object data;
}
