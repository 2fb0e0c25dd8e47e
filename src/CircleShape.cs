/// <summary>
/// 圆形: centred on the body position (PhysicsWorld measures from body.Pos).
/// </summary>
public class CircleShape : BaseShape
{
    float radius;

    public CircleShape(PhysicsBody body, ShapeInfo info) : base(body, info)
    {
        this.shapeType = ShapeType.Circle;
        this.radius = info.radius;
    }

    public float Radius
    {
        get { return radius; }
        set { radius = value; }
    }
}
