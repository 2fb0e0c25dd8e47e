/*
 * Builds display data from a skin ID, taking the Name from SkinIdBaseMap and the icon from
 * heroProxy.getSkinShowIcon.
 */
using UnityEngine;
using protocol;

public class MedalRecomendShowItemVo
{
    public string labHeroName;
    public string icon;

    public MedalRecomendShowItemVo(int skinId)
    {
        SkinIdBaseVo baseVo = BaseData.SkinIdBaseMap[skinId];

        icon = Proxy.heroProxy.getSkinShowIcon(skinId);
        labHeroName = baseVo.Name;
    }
}
