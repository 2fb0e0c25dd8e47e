/*
 * Holds a level label text and a list of attribute entries that starts empty.
 */
using System.Collections.Generic;

public class MedalAllItemVo
{
    public string labLevel;
    public List<MedalAttrItemVo> attrList = new List<MedalAttrItemVo>();

    public MedalAllItemVo(string labLevel)
    {
        this.labLevel = labLevel;
        attrList.Clear();
    }
}
