/*
 * Builds a buff that shows an effect on the hero while it lasts. Start attaches a skin-specific
 * effect under the hero's rotateNode, sets preEndAllKzBuff, and stores the effect in the buff
 * manager's BuffObject under the buff's Type. End returns that effect to the pool and removes its
 * entry.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

// 火枪技能 
// xuesheng 也复用这个buff
public class RifleGunSkillFactory
{
    /// <summary>
    /// 火铳兵加速度
    /// </summary>
    public static BuffBase createBuff6(HeroBase hc_, BuffBaseVo buffData)
    {
        var buffBase = new BuffBase(buffData);
        
        string strRes = "effect_addActSpeed";
        if (hc_.SkinId == 92)
        {
            strRes = "effect_addActSpeed_92";
        }
        else if (hc_.SkinId == 210)
        {
            strRes = "effect_addActSpeed_zdbq210";
        }

   
        buffBase.startFunc = () =>
        {
            var effect = SingtonMgr.effectFactory.createEffect(strRes);
            effect.transform.parent = hc_.rotateNode;
            // The local offset is 0.5 up, or 1 up for skin 92.
            var vec3 = new Vector3(0,0.5f,0);
            if (hc_.SkinId == 92)
            {
                vec3 = new Vector3(0,1f,0);
            }
            effect.transform.localPosition = vec3;
            var scale = effect.transform.localScale;
            scale.x = 3;
            scale.y = 3;
            effect.transform.localScale = scale;
            effect.name = strRes;
            effect.GetComponent<SpriteRenderer>().sortingOrder = 10;
            
            hc_.preEndAllKzBuff = true;
 
            // Any effect already stored under the same Type is returned to the pool and removed
            // first. The Add below then never meets an existing key, and only one effect per Type
            // is kept.
            if (hc_.buffManager.BuffObject.ContainsKey(buffBase.Type))
            {
                PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[buffBase.Type]);
                hc_.buffManager.BuffObject.Remove(buffBase.Type);
                
            }
            hc_.buffManager.BuffObject.Add(buffBase.Type,effect);
            return true;
        };

        buffBase.endFunc = () =>
        {
            if (hc_.buffManager.BuffObject.ContainsKey(buffBase.Type))
            {
                PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[buffBase.Type]);
                hc_.buffManager.BuffObject.Remove(buffBase.Type);
                
            }
            return true;
        };
        
        
        return buffBase;
    }
}
