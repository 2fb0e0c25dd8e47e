using UnityEngine;

/// <summary>
/// 线段: two end points given as offsets from the body position (ShapeInfo offsetXp1/offsetYp1 and
/// offsetXp2/offsetYp2). Callers turn the points themselves when the body rotates; getPoint1/2 give
/// the points in the world.
/// </summary>
public class LineShape : BaseShape
{
    Vector2 point1;
    Vector2 point2;

    public LineShape(PhysicsBody body, ShapeInfo info) : base(body, info)
    {
        this.shapeType = ShapeType.Line;
        this.point1 = new Vector2(info.offsetXp1, info.offsetYp1);
        this.point2 = new Vector2(info.offsetXp2, info.offsetYp2);
    }

    public Vector2 Point1
    {
        get { return point1; }
        set { point1 = value; }
    }

    public Vector2 Point2
    {
        get { return point2; }
        set { point2 = value; }
    }

    public Vector2 getPoint1()
    {
        return body.Pos + point1;
    }

    public Vector2 getPoint2()
    {
        return body.Pos + point2;
    }

    public Vector3 getV3Point1()
    {
        Vector2 p = getPoint1();
        return new Vector3(p.x, p.y, 0);
    }

    public Vector3 getV3Point2()
    {
        Vector2 p = getPoint2();
        return new Vector3(p.x, p.y, 0);
    }
}
