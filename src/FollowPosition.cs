/*
 * Each Update keeps this object at the target's position plus offset, in local or world
 * coordinates, and does nothing while target is null.
 */
using UnityEngine;

public class FollowPosition: MonoBehaviour
{
    public Transform target;
    public Vector3 offset;
    public bool localMode = true;

    void Update()
    {
        if (target == null)
        {
            return;
        }
        if(localMode)
        {
            transform.localPosition = target.localPosition + offset;
        }
        else
        {
            transform.position = target.position + offset;
        }
        
    }

}
