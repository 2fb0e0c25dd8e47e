/*
 * A Unity component with the same fields as the plain JumpInfo record; its Start does nothing.
 */
using UnityEngine;

public class MapJumpInfo : MonoBehaviour
{
    public int cId;
    public int nId;
    public int dir;
    public bool down;
    public int up;
    public float width;
    public float x;
    public float x2;
    public float tx;
    public float tx2;
    public bool link;
    public bool dj;
	void Start () {
	
	}
}
