/// <summary>
/// Values of ConcactInfo.Dir, the side of the moving body where the contact is: PhysicsWorld sets 1
/// when it pushed the body up onto the other one (ground below), 3/4 when it pushed it right/left
/// away from a side.
/// </summary>
public static class ContactDir
{
    public const int NONE = 0;
    public const int DOWN = 1;
    public const int LEFT = 3;
    public const int RIGHT = 4;
}
