using UnityEngine;

/// <summary>
/// A row of star sprites, the children of this object in order; setting lvl lights that many stars
/// and hides the rest.
/// </summary>
public class StarGroup : MonoBehaviour
{
    private int _lvl;

    public int lvl
    {
        get
        {
            return _lvl;
        }
        set
        {
            _lvl = value;
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(i < _lvl);
            }
        }
    }
}
