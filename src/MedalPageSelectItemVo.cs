/*
 * Row data for one page index, copying the name of Model.medalVo's page at that index when
 * constructed.
 */
using UnityEngine;
using protocol;

public class MedalPageSelectItemVo
{
    public string labName;

    public int index;

    public MedalPageSelectItemVo(int index)
    {
        this.index = index;

        MedalPageVo medalPageVo = Model.medalVo.getMedalPageVo(index);
        labName = medalPageVo.name;
    }
}
