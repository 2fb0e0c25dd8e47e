/// <summary>
/// Holds one contact between two PhysicsBody instances, with three plain integers for Val, Dir and
/// Type. Each property reads or writes its backing field directly and does no checks, so a null
/// body or any integer value is stored as given. Val is a single int, so despite its summary it
/// holds one scalar rather than a vector.
/// </summary>
public class ConcactInfo
{
    private PhysicsBody body1;
    private PhysicsBody body2;
    private int val;
    private int dir;
    private int type;

    /// <summary>
    /// 刚体1
    /// </summary>
    public PhysicsBody Body1
    {
        get
        {
            return body1;
        }

        set
        {
            body1 = value;
        }
    }

    /// <summary>
    /// 刚体2
    /// </summary>
    public PhysicsBody Body2
    {
        get
        {
            return body2;
        }

        set
        {
            body2 = value;
        }
    }

    /// <summary>
    /// 穿透向量
    /// </summary>
    public int Val
    {
        get
        {
            return val;
        }

        set
        {
            val = value;
        }
    }

    /// <summary>
    /// 方向 
    /// </summary>
    public int Dir
    {
        get
        {
            return dir;
        }

        set
        {
            dir = value;
        }
    }

    /// <summary>
    /// 类型
    /// </summary>
    public int Type
    {
        get
        {
            return type;
        }

        set
        {
            type = value;
        }
    }
}
