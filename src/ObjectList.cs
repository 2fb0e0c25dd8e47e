/*
 * Holds an array of Unity objects set in the inspector, for other code to read.
 */
using UnityEngine;

public class ObjectList: MonoBehaviour
{
    public Object[] items;
}
