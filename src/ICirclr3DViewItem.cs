/*
 * Implementers expose their Unity GameObject through getGo, so callers never need the concrete
 * type.
 */
using UnityEngine;

public interface ICirclr3DViewItem
{
    GameObject getGo();
}
