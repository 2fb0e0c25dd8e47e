using UnityEngine;

/// <summary>
/// Attack kinds. Values are implicit, starting at 0; Normal is the plain attack, Bullet.
/// </summary>
public enum EAttackType
{
    Bullet,
    Normal = Bullet,
    Sld,
    Skill,
    Dao,
    TuiSan,
    DiLei,
}
