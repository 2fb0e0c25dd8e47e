/// <summary>
/// Shape kinds with explicit values. Other is 4 and covers any remaining shape.
/// </summary>
public enum ShapeType
{
    Rect = 0,
    Circle = 1,
    Line = 2,
    HalfCircle = 3,
    Other = 4
}
