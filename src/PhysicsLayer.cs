/// <summary>
/// Unity layers the battle's physics reads from game objects (floors on the machine layer carry
/// their floor id as their name).
/// </summary>
public enum PhysicsLayer
{
    machine = 10
}
