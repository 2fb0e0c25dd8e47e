/// <summary>
/// SubType column of the open-level table rows of Type 1: 2 is the battle box, 4 the draw and 5
/// the chip shop (IndexSceneWelfarePanel).
/// </summary>
public enum ItemSubType
{
    Passport_NewLv = 1,
    DAILY_BOX = 2,
    ASTROLOGY_ACTIVITY = 3,
    Send_Goods = 6
}
