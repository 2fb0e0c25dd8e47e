/// <summary>
/// 半圆: the upper half of a circle centred on the body position; PhysicsWorld only counts what
/// lies above the centre.
/// </summary>
public class HalfCircleShape : BaseShape
{
    float radius;

    public HalfCircleShape(PhysicsBody body, ShapeInfo info) : base(body, info)
    {
        this.shapeType = ShapeType.HalfCircle;
        this.radius = info.radius;
    }

    public float Radius
    {
        get { return radius; }
        set { radius = value; }
    }
}
