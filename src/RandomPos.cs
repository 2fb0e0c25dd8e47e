/*
 * Places the object once at a random point in polar coordinates. The radius comes from radio, the
 * angle in degrees from rot, and a uniform scale from size; local z is set to zero.
 */
using UnityEngine;

public class RandomPos : MonoBehaviour
{
    public Vector2 radio;
    public Vector2 rot;
    public Vector2 size;

    // Use this for initialization
    void Start ()
    {
        
	    var r = Random.Range(radio.x, radio.y);

        var v = Random.Range(rot.x, rot.y) * Mathf.Deg2Rad;

        transform.localPosition = new Vector3(Mathf.Cos(v) * r, Mathf.Sin(v) * r);
        transform.localScale = Vector3.one * Random.Range(size.x, size.y);
    }


}
