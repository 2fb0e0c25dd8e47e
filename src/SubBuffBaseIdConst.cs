/// <summary>
/// SubBuffBaseMap groups of the ore-car battle (3002 holds 1300010, 3003 holds 1300003).
/// </summary>
public enum SubBuffBaseIdConst
{
    CAR_ADD_HP = 3002,
    CAR_DOWN = 3003
}
