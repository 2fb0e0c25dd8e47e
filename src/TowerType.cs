/// <summary>
/// Tower.towerType: 1 base, 2 the beam turret, 3 the Border collision box; the Border camp's
/// towers start at 4 (their kills are recorded as towerType - 3) and end with the supply cart.
/// </summary>
public enum TowerType
{
    PSY = 2,
    JSD = 4,
    JSBZSZ = 5,
    DBSZ = 6,
    SCSZ = 7,
    BORDER = 8
}
