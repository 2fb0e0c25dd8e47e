using UnityEngine;

/// <summary>
/// 形状基类: the shape kind, its body, its offset from the body and the collision bits. Two shapes
/// meet only when each one's mask holds the other's category; shapes sharing the same non-zero
/// ground (group) value never meet. A trigger reports contacts without pushing, and a shape that
/// can be crossed lets a body pass through it while moving up.
/// </summary>
public class BaseShape
{
    protected PhysicsBody body;
    protected ShapeType shapeType;
    protected Vector2 offsetPos;
    protected int maskBit;
    protected int categoryBit;
    protected int groudBit;
    protected bool isTrigger;
    protected bool canCross;

    public BaseShape()
    {
    }

    /// <summary>
    /// A shape of the given kind with the bits, flags and offset of info (ShapeType.Other: the body's
    /// own collider decides the contact).
    /// </summary>
    public BaseShape(PhysicsBody body, ShapeInfo info)
    {
        this.body = body;
        this.shapeType = info.type;
        this.offsetPos = new Vector2(info.offsetX, info.offsetY);
        this.maskBit = info.maskBit;
        this.categoryBit = info.categoryBit;
        this.groudBit = info.groudBit;
        this.isTrigger = info.isTrigger;
        this.canCross = info.canCross;
    }

    public ShapeType MShapeType
    {
        get { return shapeType; }
    }

    public PhysicsBody Body
    {
        get { return body; }
    }

    public Vector2 OffsetPos
    {
        get { return offsetPos; }
        set { offsetPos = value; }
    }

    public int MaskBit
    {
        get { return maskBit; }
        set { maskBit = value; }
    }

    public int CategoryBit
    {
        get { return categoryBit; }
        set { categoryBit = value; }
    }

    public int GroudBit
    {
        get { return groudBit; }
        set { groudBit = value; }
    }

    public bool IsTrigger
    {
        get { return isTrigger; }
        set { isTrigger = value; }
    }

    public bool CanCross
    {
        get { return canCross; }
        set { canCross = value; }
    }
}
