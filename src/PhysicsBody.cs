using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 刚体: one body of PhysicsWorld. Each step moves it by Velocity/60 (X before Y) with gravity
/// PhysicsWorld.Gravity times GravitySacel added to the Y speed; the world then resolves its shapes'
/// contacts and places the game object. The S values (SPos, SVelocity) are a trial copy that
/// tryUpdate moves while no server frame arrives, so the real state stays in lock-step; setting Pos
/// or Velocity resets the trial copy.
/// </summary>
public class PhysicsBody
{
    //一步的时间 (60 steps a second)
    public const float StepTime = 1f / 60;
    //限速: the falling speed a body reaches at most while LimitSpeed is on
    public const float MaxFallSpeed = 25f;

    private static int nextId = 0;

    private int id;
    private Vector2 pos;
    private Vector2 sPos;
    private Vector2 velocity;
    private Vector2 sVelocity;
    private List<BaseShape> shapes = new List<BaseShape>();
    private Dictionary<int, PhysicsBody> collideBodys = new Dictionary<int, PhysicsBody>();

    //game object offset: Pos is the game object's position plus this offset
    public float offsetX;
    public float offsetY;

    public PhysicsBody()
    {
        id = ++nextId;
        Active = true;
        GravitySacel = 1;
        LimitSpeed = true;
    }

    public int Id
    {
        get { return id; }
    }

    public Vector2 Pos
    {
        get { return pos; }
        set
        {
            pos = value;
            sPos = value;
        }
    }

    public Vector2 SPos
    {
        get { return sPos; }
        set { sPos = value; }
    }

    public Vector2 Velocity
    {
        get { return velocity; }
        set
        {
            velocity = value;
            sVelocity = value;
        }
    }

    public Vector2 SVelocity
    {
        get { return sVelocity; }
        set { sVelocity = value; }
    }

    public float Width { get; set; }

    public float Height { get; set; }

    //重力缩放 (1 normal, 0 none)
    public float GravitySacel { get; set; }

    //限制下落速度
    public bool LimitSpeed { get; set; }

    //朝向弧度 (callers turn line shapes and transforms themselves)
    public float RotateRad { get; set; }

    //静态物体 never moves and is only the target of other bodies' checks
    public bool IsStatic { get; set; }

    public bool Active { get; set; }

    //drop every contact at the next update, so they begin again
    public bool ReCheck { get; set; }

    //send onContactBegin again for the recorded contacts at the next update
    public bool BContactBeginRecheck { get; set; }

    public List<BaseShape> Shapes
    {
        get { return shapes; }
    }

    //当前接触的物体
    public Dictionary<int, PhysicsBody> CollideBodys
    {
        get { return collideBodys; }
    }

    public IPhysicsEvent EventDispter { get; set; }

    public GameObject MGameObject { get; set; }

    public ObjectController MObjectController { get; set; }

    //Unity collider for ShapeType.Other checks; its offset also lies between Pos and the transform
    public Collider2D BodyCollider2D { get; set; }

    /// <summary>
    /// Adds a shape made from info and returns it.
    /// </summary>
    public BaseShape createShape(ShapeInfo info)
    {
        BaseShape shape;
        switch (info.type)
        {
            case ShapeType.Rect:
                shape = new RectShape(this, info);
                break;
            case ShapeType.Circle:
                shape = new CircleShape(this, info);
                break;
            case ShapeType.Line:
                shape = new LineShape(this, info);
                break;
            case ShapeType.HalfCircle:
                shape = new HalfCircleShape(this, info);
                break;
            default:
                shape = new BaseShape(this, info);
                break;
        }
        shapes.Add(shape);
        return shape;
    }

    public void updateX()
    {
        pos.x += velocity.x * StepTime;
        sPos = pos;
        sVelocity = velocity;
    }

    public void updateY()
    {
        velocity.y = fallSpeed(velocity.y);
        pos.y += velocity.y * StepTime;
        sPos = pos;
        sVelocity = velocity;
    }

    /// <summary>
    /// One trial step of the S values: X then Y, as update does.
    /// </summary>
    public void tryUpdate()
    {
        sPos.x += sVelocity.x * StepTime;
        sVelocity.y = fallSpeed(sVelocity.y);
        sPos.y += sVelocity.y * StepTime;
    }

    float fallSpeed(float vy)
    {
        vy += PhysicsWorld.Gravity * GravitySacel * StepTime;
        if (LimitSpeed && vy < -MaxFallSpeed)
        {
            vy = -MaxFallSpeed;
        }
        return vy;
    }

    /// <summary>
    /// Places the game object at Pos less the body offset.
    /// </summary>
    public void updateGameObject()
    {
        placeGameObject(pos);
    }

    /// <summary>
    /// Places the game object at the trial position SPos.
    /// </summary>
    public void updateSGameObject()
    {
        placeGameObject(sPos);
    }

    void placeGameObject(Vector2 p)
    {
        if (null == MGameObject)
        {
            return;
        }
        Transform transform = MGameObject.transform;
        Vector3 position = transform.position;
        position.x = p.x - offsetX;
        position.y = p.y - offsetY;
        if (null != BodyCollider2D)
        {
            position.x -= BodyCollider2D.offset.x;
            position.y -= BodyCollider2D.offset.y;
        }
        transform.position = position;
    }

    /// <summary>
    /// Called when the world removes the body: it keeps no contacts and sends no more events.
    /// </summary>
    public void destory()
    {
        Active = false;
        collideBodys.Clear();
        EventDispter = null;
        MObjectController = null;
    }
}
