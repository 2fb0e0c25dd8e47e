/*
 * Draw button cost: index 0 is a single draw costing 10 of item 20, and any other index is a multi
 * draw costing 88.
 */
using protocol;

public class DrawCostItemVo : BaseCostItemVo
{
    public bool isMulti;
    public string free;
    public DrawCostItemVo(int index)
    {
        isMulti = index != 0;
        int count = isMulti ? 88 : 10;
        string color = isMulti ? "ffe0ff" : "ffffff";
        init(ITEM_TYPE.ITEM, 20, count, Utils.hexToColor(color));
    }
}
