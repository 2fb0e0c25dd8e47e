using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes the children of this object a group of selectable buttons. A click on one, or
/// selectItem, makes it the selected one and sends OnSelected(button) to this object and each of
/// its parents, where the screen that owns the group dispatches on the button's name.
/// </summary>
public class UISelector : MonoBehaviour
{
    public List<GameObject> allItems = new List<GameObject>();
    public int SelectedIndex = -1;

    void Awake()
    {
        collectItems();
    }

    // Children looked up by the screen's own Awake exist only from then on, so they are gathered
    // again before the first frame and whenever the count changes.
    void Start()
    {
        collectItems();
    }

    void Update()
    {
        if (allItems.Count != transform.childCount)
        {
            collectItems();
        }
    }

    private void collectItems()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            GameObject go = transform.GetChild(i).gameObject;
            if (!allItems.Contains(go))
            {
                allItems.Add(go);
                UIEventListener.Get(go).onClick += onClickItem;
            }
        }
    }

    public void selectItem(int index)
    {
        collectItems();
        if (index < 0 || index >= allItems.Count)
        {
            return;
        }
        onClickItem(allItems[index]);
    }

    private void onClickItem(GameObject go)
    {
        SelectedIndex = allItems.IndexOf(go);
        gameObject.SendMessageUpwards("OnSelected", go, SendMessageOptions.DontRequireReceiver);
    }
}
