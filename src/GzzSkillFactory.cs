/*
 * Builds buff 75 with a Time of -1 and an EffectTime of 0.1. Its start gives the hero a new
 * GuangController, sets DiannengVal to 0 and redraws the Dianneng bar.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class GZZSkillFactory
{
    public GZZSkillFactory()
    {
    }

    public static BuffBase createBuff75(HeroBase hc_, BuffBaseVo buffData)
    {
        var buff = new BuffBase(buffData)
        {
            EffectTime = 0.1f,
            Time = -1,
            startFunc = delegate ()
            {
                var guang = new GuangController(hc_, 0);
                hc_.guangCtrl = guang;
                hc_.DiannengVal = 0;
                hc_.updateDiannengBar();

                return true;
            }
        };
        return buff;
    }

}
