/*
 * Axis-aligned rectangle collision shape centred on its PhysicsBody's position plus offsetPos. The
 * constructor copies size, offset and collision bits from ShapeInfo. Every getter recomputes from
 * the body's current position, so the results follow the body without extra calls. Plain getters
 * use body.Pos and the S-suffixed ones use body.SPos. Both sets write into the same reused rect
 * and corner fields and return copies, because Rect and Vector2 are structs.
 */
using UnityEngine;

//包围矩形
public class RectShape:BaseShape
{
    /// <summary>
    /// rect.x and rect.y hold the minimum corner, not the centre.
    /// </summary>
    Rect rect;

    float width;
    float height;

    Vector2 lBottomPos;
    Vector2 lTopPos;
    Vector2 rBottomPos;
    Vector2 rTopPos;
    
	/// <summary>
	/// Initializes a new instance of the <see cref="RectShape"/> class.
	/// </summary>
	/// <param name="body">Body.</param>
	/// <param name="info">Info.</param>
	public RectShape(PhysicsBody body, ShapeInfo info):base()
    {
        this.body = body;
        this.shapeType = ShapeType.Rect;
        // Example: a body at (10, 20) with size 4 by 2 and offset (1, 0) gives x = 10 - 2 + 1 = 9
        // and y = 20 - 1 + 0 = 19.
        this.rect = new Rect(body.Pos.x - info.width / 2 + info.offsetX, body.Pos.y - info.height / 2 + info.offsetY, info.width, info.height);
        this.width = info.width;
        this.height = info.height;
        this.offsetPos = new Vector2(info.offsetX, info.offsetY);
        this.maskBit = info.maskBit;
        this.categoryBit = info.categoryBit;
        this.isTrigger = info.isTrigger;
        this.canCross = info.canCross;
        this.GroudBit = info.groudBit;

        this.lBottomPos = new Vector2();
        this.lTopPos = new Vector2();
        this.rBottomPos = new Vector2();
        this.rTopPos = new Vector2();
    }
    
    public Rect MRect
    {
        get { return rect; }
        set { this.rect = value; }
    }

    public float Width
    {
        get { return width; }
        set
        {
            width = value;
			// Also writes rect so that getBoundRect, which refreshes only x and y, returns the new
			// size.
			rect.width = value;
        }
    }

    public float Height
    {
        get { return height; }
        set { 
			height = value;
			rect.height = value;
        }
    }

    public Rect getBoundRect()
    {
        // With the same example this gives x 9 and y 19. The corner getters below add or subtract
        // half the size, so the right-top corner is (13, 21).
        rect.x = body.Pos.x + offsetPos.x - width / 2;
        rect.y = body.Pos.y + offsetPos.y - height / 2;
        return rect;
    }

    public Vector2 getLBottomPos()
    {
        lBottomPos.x = body.Pos.x + offsetPos.x - width / 2;
        lBottomPos.y = body.Pos.y + offsetPos.y - height / 2;

        return lBottomPos;
    }

    public Vector2 getRBottomPos()
    {
        rBottomPos.x = body.Pos.x + offsetPos.x + width / 2;
        rBottomPos.y = body.Pos.y + offsetPos.y - height / 2;

        return rBottomPos;
    }

    public Vector2 getLTopPos()
    {
        lTopPos.x = body.Pos.x + offsetPos.x - width / 2;
        lTopPos.y = body.Pos.y + offsetPos.y + height / 2;
        return lTopPos;
    }

    public Vector2 getRTopPos()
    {
        rTopPos.x = body.Pos.x + offsetPos.x + width / 2;
        rTopPos.y = body.Pos.y + offsetPos.y + height / 2;

        return rTopPos;
    }
    
    public Rect getBoundRectS()
    {
        // Works like getBoundRect but starts from body.SPos. It overwrites the same rect field, so
        // copies a caller already holds are unaffected, but the field now reflects SPos.
        rect.x = body.SPos.x + offsetPos.x - width / 2;
        rect.y = body.SPos.y + offsetPos.y - height / 2;
        return rect;
    }

    public Vector2 getLBottomPosS()
    {
        lBottomPos.x = body.SPos.x + offsetPos.x - width / 2;
        lBottomPos.y = body.SPos.y + offsetPos.y - height / 2;

        return lBottomPos;
    }

    public Vector2 getRBottomPosS()
    {
        rBottomPos.x = body.SPos.x + offsetPos.x + width / 2;
        rBottomPos.y = body.SPos.y + offsetPos.y - height / 2;

        return rBottomPos;
    }

    public Vector2 getLTopPosS()
    {
        lTopPos.x = body.SPos.x + offsetPos.x - width / 2;
        lTopPos.y = body.SPos.y + offsetPos.y + height / 2;
        return lTopPos;
    }

    public Vector2 getRTopPosS()
    {
        rTopPos.x = body.SPos.x + offsetPos.x + width / 2;
        rTopPos.y = body.SPos.y + offsetPos.y + height / 2;

        return rTopPos;
    }
}
