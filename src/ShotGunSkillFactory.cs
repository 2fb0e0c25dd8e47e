/*
 * Builds a buff that, while active, shows a suction effect on the hero's rotateNode and gives the
 * hero a speed boost from config entry 102501. When the buff ends, it returns the effect to the
 * pool.
 */
using UnityEngine;
using ProtoBuf;
/// <summary>
/// 霰弹枪的技能(Buff工厂)
/// </summary>
public class ShotGunSkillFactory {

    public static BuffBase createBuff8(HeroBase hc_, BuffBaseVo buffData ) {

  
        BuffBase buff = new BuffBase(buffData);
		buff.startFunc = delegate 
		{			
			string resName="effect_suck";
           // Skin 205 uses its own effect. The same check is repeated in endFunc so that both look
           // up the same name.
           if (205 == hc_.SkinId)
            {   
             resName ="effect_suck_sdq205"; 
            }
            GameObject eff=SingtonMgr.effectFactory.createEffect(resName);
			eff.transform.parent=hc_.rotateNode;
			eff.transform.localPosition =new Vector3(0,0,0);
            Vector3 lsv = eff.transform.localScale;
            lsv.x = 3;
            lsv.y = 3;
            eff.transform.localScale = lsv;
            SpriteRenderer mr = eff.GetComponent<SpriteRenderer>();
			mr.sortingOrder = 10;		    
			hc_.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(102501,BaseData.SubBuffBaseMap[25][102501].Effect / 100.0f, BaseData.SubBuffBaseMap[25][102501].Time), hc_, hc_, 0));				   
            return true;
          };
         buff.endFunc = delegate {
            string resName="effect_suck";
            if (205 == hc_.SkinId)
            {   
             resName ="effect_suck_sdq205"; 
            }
            // The effect is found again by name as a child of rotateNode, because startFunc keeps
            // no reference to it.
            Transform t = hc_.rotateNode.Find(resName);
            PoolManager.Instance.RecoveryObj(t.gameObject);         
            return true;
        };
        return buff;
    }


  

}
