using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays the active children out on an arc like a fan of cards: neighbours are angle degrees apart
/// around a centre radius below this object, the middle one on top, each turned along the arc.
/// DataGroup calls Reposition after filling its items.
/// </summary>
public class UIGridFan : MonoBehaviour
{
    public float radius = 600f;
    public float angle = 8f;

    public void Reposition()
    {
        List<Transform> items = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf)
            {
                items.Add(child);
            }
        }
        float start = -(items.Count - 1) * angle / 2f;
        for (int i = 0; i < items.Count; i++)
        {
            float a = start + i * angle;
            float r = a * Mathf.Deg2Rad;
            items[i].localPosition = new Vector3(radius * Mathf.Sin(r), radius * Mathf.Cos(r) - radius, 0f);
            items[i].localRotation = Quaternion.Euler(0f, 0f, -a);
        }
    }
}
