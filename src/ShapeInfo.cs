/// <summary>
/// Plain mutable record of a shape's type, size, offsets, collision bit masks and flags, with no
/// logic of its own.
/// </summary>
public class ShapeInfo
{
    public ShapeType type;
    public float width;
    public float height;
    public float radius;
    public float offsetX;
    public float offsetY;
    public int maskBit;
    public bool canCross;
    public int categoryBit;
    public bool isTrigger;
    public float offsetXp1;
    public float offsetXp2;
    public float offsetYp1;
    public float offsetYp2;
    public int groudBit;
};
