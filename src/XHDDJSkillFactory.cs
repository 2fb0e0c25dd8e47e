/*
 * Builds the buffs for the XHDDJ skill: a marker buff that creates three hidden target markers on
 * a hero, a pre-skill buff that resets the caster's target list, the main skill buff that fires
 * missile volleys, and two hit buffs that spawn follow-up projectiles. The pre-skill buff and the
 * main buff share state on the caster, namely XHDDJTargetPosArr, XHDDJUnderSkill and
 * XHDDJTargetEffectArr. The main buff reads whatever positions are in the list at that point.
 */
using UnityEngine;

public class XHDDJSkillFactory
{
    public XHDDJSkillFactory() { }

    //先锋打击预备buff
    static public BuffBase createXHDDJBeforeSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase tmpBuff = new BuffBase();
        tmpBuff.Type = 112399;
        tmpBuff.Effect = 1;
        // Emptying the list here means the main skill buff fires only at positions added after
        // this buff was made. XHDDJUnderSkill stays true until createXHDDJSkillBuff clears it.
        toHero.XHDDJTargetPosArr.Clear();

        toHero.XHDDJUnderSkill = true;

        return tmpBuff;
    }
    static public BuffBase createXHDDJSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase tmpBuff = new BuffBase();
        tmpBuff.Type = 112398;
        tmpBuff.Time = BaseData.SubBuffBaseMap[123][112302].Time;
        tmpBuff.EffectTime = 0.1f;
        tmpBuff.Step = 0;
        tmpBuff.Effect = 1;
        float runTime = 0f;
        toHero.XHDDJUnderSkill = false;

        // Hides the markers that createXHDDJBeSkillBuff added to the caster.
        for (int i = 0; i < toHero.XHDDJTargetEffectArr.Count; i++)
        {
            toHero.XHDDJTargetEffectArr[i].SetActive(false);
        }
        AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[49][2]));
        HeroController tmpHero = toHero as HeroController;
        toHero.AddAnimation(toHero.animas["skillAni"], false, 2);
        tmpBuff.effectFunc = () =>
        {
            // Each call fires one missile at every stored position while Step is below the
            // configured count, then advances Step. Shots start 5 above the target and shift right
            // by 0.2 per step. With target x = 10, Step 0 spawns at 9.4, Step 3 at 10 and Step 5
            // at 10.4.
            if (tmpBuff.Step < BaseData.SubBuffBaseMap[123][112302].Effect)
            {
                for (int i = 0; i < toHero.XHDDJTargetPosArr.Count; i++)
                {
                    if (tmpHero)
                        tmpHero.createXHDDJPerMissle(new Vector2(toHero.XHDDJTargetPosArr[i].x + (tmpBuff.Step-3) * 0.2f, toHero.XHDDJTargetPosArr[i].y + 5));
                }
                tmpBuff.Step++;
            }
            // runTime grows by EffectTime (0.1) on each call. Once it reaches 1, Step resets to 0
            // and a new volley can begin.
            runTime += tmpBuff.EffectTime;
            if (runTime >= 1)
            {
                runTime = 0;
                tmpBuff.Step = 0;
            }
            return true;
        };
        return tmpBuff;
    }

    //被先锋打击到buff1
    static public BuffBase createXHDDJBeSkillBuff1(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase tmpBuff = new BuffBase();
        tmpBuff.Type = 112499;
        tmpBuff.Time = 0.5f;
        tmpBuff.DelayTime = 0.01f;
        tmpBuff.Effect = 1;
        /*
         * 生成追踪子弹
         */
        tmpBuff.startFunc = () =>
        {
            HeroController tmpFormHero = fromHero as HeroController;
            if (tmpFormHero)
            {
                tmpFormHero.createXHDDJRotateMissle(toHero.transform.position);
            }
            return true;
        };

        return tmpBuff;
    }

    //被先锋打击到buff2
    static public BuffBase createXHDDJBeSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase tmpBuff = new BuffBase();
        tmpBuff.Type = 124998;
        tmpBuff.Time = 0.1f;
        tmpBuff.DelayTime = 0.01f;
        tmpBuff.Effect = 1;
        tmpBuff.startFunc = () =>
        {
            HeroController tmpToHero = toHero as HeroController;
            if (tmpToHero)
            {
                // On start the bullet is created half a unit behind the attacker along the hit
                // hero's facing. The end bullet has no horizontal offset. Both are 0.5 above the
                // attacker.
                tmpToHero.createXHDDJFlyBullet(new Vector2(fromHero.getRPositionX() - toHero.FaceDir * 0.5f, fromHero.getRPositionY() + 0.5f));
            } 
            return true;
        };
        tmpBuff.endFunc = () =>
        {
            HeroController tmpToHero = toHero as HeroController;
            if (tmpToHero)
            {
                tmpToHero.createXHDDJFlyBullet(new Vector2(fromHero.getRPositionX(), fromHero.getRPositionY() + 0.5f));
            } 
            return true;
        };

        return tmpBuff;
    }

    //被先锋打击预备buff
    static public BuffBase createXHDDJBeSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase tmpBuff = new BuffBase();
        tmpBuff.Type = 124997;
        tmpBuff.Effect = 1;
        // Creates three markers, each hidden and scaled to half in x and y. The main skill buff
        // hides them again through the same list.
        for (int i = 0; i < 3; i++)
        {
            string effectSource = "effect_selectTarget_xhddj_135";
            GameObject tmpEffect = SingtonMgr.effectFactory.createEffect(effectSource);
            tmpEffect.SetActive(false);
            Vector3 tmpScale = tmpEffect.transform.localScale;
            tmpScale.x = 0.5f;
            tmpScale.y = 0.5f;
            tmpEffect.transform.localScale = tmpScale;
            toHero.XHDDJTargetEffectArr.Add(tmpEffect);
        }
         
        return tmpBuff;
    }
}
