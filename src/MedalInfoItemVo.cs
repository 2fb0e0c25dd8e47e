/*
 * Medal entry with count and deployment state: it shows "x" plus the count and marks the entry
 * selected when its id equals the medal in the selected adorn slot of the selected page, choosing
 * one of two colors for that state.
 */
using UnityEngine;
using System.Collections.Generic;
///勋章信息item包括 等级，状态等信息
public class MedalInfoItemVo : BaseMedalItemVo
{
    public Color infoColor;
    //是否上阵
    public bool selected;
    public List<MedalAttrItemVo> attrList = new List<MedalAttrItemVo>();

    public MedalInfoItemVo(MedalInfoVo medalInfoVo):base(medalInfoVo.id)
    {
        this.labCount = string.Format("x{0}", medalInfoVo.count);
        MedalPageVo medalPageVo = Model.medalVo.selectedPage;
        MedalBaseVo medalBaseVo = medalPageVo != null ? medalPageVo.getAdornMedal(Model.medalVo.selectedAdornID) : null;
        this.selected = medalBaseVo != null && medalInfoVo.id == medalBaseVo.Id;
        this.infoColor = selected ? Utils.hexToColor("a46e00") : Utils.hexToColor("095292");
        attrList.Clear();
        for (int i = 1; i <= 11; i++)
        {
            float value = Proxy.medalProxy.getMedalAttrValue(medalInfoVo.medalBaseVo, i);
            if (value <= 0)
            {
                continue;
            }
            // Attribute names take the selected or unselected color; only ids 1 to 11 with
            // positive values are listed.
            attrList.Add(new MedalAttrItemVo(i, value,infoColor));
        }
    }
}
