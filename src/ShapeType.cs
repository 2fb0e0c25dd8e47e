/// <summary>
/// Shape kinds with explicit values. Other is 4 and covers any remaining shape. Rectangle is the
/// name PhysicsWorld uses for Rect.
/// </summary>
public enum ShapeType
{
    Rect = 0,
    Rectangle = Rect,
    Circle = 1,
    Line = 2,
    HalfCircle = 3,
    Other = 4
}
