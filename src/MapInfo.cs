/*
 * A Unity component that holds a map piece's id, type, lookup tables and physics body, and reads
 * the body's horizontal center and edges; JumpInfo is a plain data record with the same fields as
 * MapJumpInfo.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapInfo : MonoBehaviour
{
    public int id;
    public int type;
    public Dictionary<int, List<JumpInfo>> nearInfos;
    public Dictionary<int, List<int>> maps;
    public PhysicsBody body;
    public float x;
    public float y;
	void Start()
    {

    }

    public float getPointCenterX()
    {
        return body.Pos.x;
    }

    public float getPointLeftX()
    {
        // Each edge is half the width from the center: Pos.x 10 with Width 4 gives 8 here and 12
        // on the right.
        return body.Pos.x - body.Width / 2f;
    }

    public float getPointRightX()
    {
        return body.Pos.x + body.Width / 2f;
    }
}

public partial class JumpInfo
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
}
