using UnityEngine;

/// <summary>
/// Attack kinds. Values are implicit, starting at 0.
/// </summary>
public enum EAttackType
{
    Bullet,
    Sld,
    Skill,
    Dao,
    TuiSan,
    DiLei,
}
