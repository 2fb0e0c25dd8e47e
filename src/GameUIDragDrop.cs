/*
 * A drag-and-drop item whose start and release overrides only pass through to the base class.
 */
using UnityEngine;

public class GameUIDragDrop : UIDragDropItem
{

    protected override void OnDragDropStart()
    {
        base.OnDragDropStart();
    }

    protected override void OnDragDropRelease(GameObject surface)
    {
        base.OnDragDropRelease(surface);
    }
}
