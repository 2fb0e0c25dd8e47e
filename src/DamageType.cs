/// <summary>
/// Hurt kinds passed to getHurt (1 a normal hit).
/// </summary>
public enum DamageType
{
    phydamage = 1
}
