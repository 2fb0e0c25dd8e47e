/// <summary>
/// Item ids of ITEM_TYPE.ITEM, named after their id.
/// </summary>
public enum ITEM_SUB_TYPE
{
    ITEM_SUB_400001 = 400001,
    ITEM_SUB_400002 = 400002
}
