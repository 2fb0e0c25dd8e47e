/*
 * Runs this hero's two-phase skill, with UseSkillStep selecting the phase. Phase 1 sets step 1 and
 * adds effects, sub-buffs and resistance. It deals area damage at start and on every effect tick.
 * Phase 2 launches two flying projectiles and resets the step to 0. If phase 1 ends while the step
 * is still 1, its endFunc queues phase 2 itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 李群山
/// </summary>
public class LQSSkillFactory
{
    /// <summary>
    /// 李群山技能
    /// </summary>
    /// <param name="param">参数</param>
    /// <param name="toHero">谁添加的buff</param>
    /// <param name="fromHero">原作者</param>
    /// <param name="val">数据</param>
    /// <returns>生成的BUFF</returns>
    public static BuffBase createLQSSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // Step 0 means no phase is active, so phase 1 starts; any other step moves on to phase 2.
        if (toHero.UseSkillStep == 0)
        {
            return createLQSSkillBuff1(param, toHero, fromHero, val);
        }
        else
        {
            return createLQSSkillBuff2(param, toHero, fromHero, val);
        }
    }

    /// <summary>
    /// 李群山技能1
    /// </summary>
    /// <param name="param">参数</param>
    /// <param name="toHero">谁添加的buff</param>
    /// <param name="fromHero">原作者</param>
    /// <param name="val">数据</param>
    /// <returns>生成的BUFF</returns>
    public static BuffBase createLQSSkillBuff1(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();

        buff.Type = BuffConfig.BUFF_112700_ID;
        buff.Time = 3;
        buff.EffectTime = 0.5f;
        buff.Effect = 1;
        HeroController tmpHero = toHero as HeroController;
        if (tmpHero)
        {
            // The effect object is created once per hero and then reused by toggling it active.
            // endFunc deactivates it and never destroys it.
            if (tmpHero.LQSDoubleLongSp == null)
            {
                string spesStr = "effect_doubleLong139";
                if (toHero.SkinId == HeroConfig.HERO_SKIN_144_ID)
                {
                    spesStr = "effect_doubleLong144";
                }
                else if (toHero.SkinId == HeroConfig.HERO_SKIN_168_ID)
                {
                    spesStr = "effect_doubleLong168";
                }

                GameObject obj = SingtonMgr.effectFactory.createEffect(spesStr);
                obj.transform.parent = toHero.gameObject.transform;
                obj.transform.localPosition = new Vector3(0, -0.1f, 0);

                Vector3 tmpScale = obj.transform.localScale;
                tmpScale.x = 3;
                tmpScale.y = 3;
                obj.transform.localScale = tmpScale;
                tmpHero.LQSDoubleLongSp = obj;
            }
            tmpHero.LQSDoubleLongSp.SetActive(true);

            // Clears the hero's per-cast counters before the new phase starts.
            tmpHero.LQSRecoveryBloodNum = 0;
            tmpHero.LQSSuckSkillDamageNum = 0;
        }

        toHero.buffManager.addBuff(CommonSkillFactory.createCommonAddLostBloodPerBuff(new BuffParam(BuffConfig.BUFF_112701_ID, (float)(BaseData.SubBuffBaseMap[127][112701].Effect /100), (float)BaseData.SubBuffBaseMap[127][112701].Time), toHero, toHero, 0));

        //添加子buff 当巨阙被攻击时触发
        BuffBase subBuff = new BuffBase();
        subBuff.Type = BuffConfig.BUFF_112702_ID;
        subBuff.Time = BaseData.SubBuffBaseMap[127][112702].Time;
        toHero.buffManager.addBuff(subBuff);

        // The resistance buff lasts 3, matching this buff's Time.
        toHero.buffManager.addBuff(CommonSkillFactory.createCommonAddKangxingBuff(new BuffParam(BuffConfig.BUFF_112802_ID, (float)(BaseData.SubBuffBaseMap[128][112802].Effect / 100), 3), toHero, toHero, 0));

        toHero.getSkillManager().resetSkillTime();
        // Set after the cast setup so the next cast routes to phase 2.
        toHero.UseSkillStep = 1;

        //播放音效
        AudioUtil.PlayAudioByDis(fromHero, View.ui.getAudioClip(HeroConfig.SoundResDic[HeroConfig.HERO_SKIN_51_ID][2]));
        //去除自身所有控制效果
        toHero.buffManager.endAllControlBuff();

        // 开始时调用此函数
        buff.startFunc = delegate
        {
            //额外造成 (物攻+法攻)*系数 的伤害，范围是2.2
            GameObject obj = new GameObject();
            AttackController tmpAttackCount = obj.AddComponent<AttackController>();
            tmpAttackCount.isSkill = true;
            tmpAttackCount.setOwner(fromHero, false);
            // Each attribute is truncated to int before scaling. For example, Damage 100 and
            // AdDamage 50 with Effect 80 give 150 × 0.8 = 120.
            tmpAttackCount.RealDamage = ((int)fromHero.getAttrManager().Damage + (int)fromHero.getAttrManager().AdDamage) * ((float)BaseData.SubBuffBaseMap[128][112801].Effect/100);

            //获取范围2.2米以内敌人
            List<HeroBase> arr = SingtonMgr.gameManager.getBadHeroArrInnerDis(toHero, 2.2f);

            for (int i = 0; i < arr.Count; i++)
            {
                // Every enemy within 2.2 of toHero takes this hit. The temporary controller is
                // destroyed right after the loop.
                arr[i].getHurt(tmpAttackCount, 1);
            }

            UnityEngine.Object.Destroy(obj);
            return true;
        };

        buff.effectFunc = delegate
        {
            // Each effect tick, every 0.5, repeats the start pulse.
            buff.startFunc();
            return true;
        };

        // 结束时调用此函数
        buff.endFunc = delegate
        {
            if (tmpHero)
            {
                tmpHero.LQSDoubleLongSp.SetActive(false);
            }

            toHero.buffManager.endBuffByType(BuffConfig.BUFF_112701_ID);
            toHero.buffManager.endBuffByType(BuffConfig.BUFF_112702_ID);
            toHero.buffManager.endBuffByType(BuffConfig.BUFF_112802_ID);

            // If step 1 is still set, phase 2 was not cast during phase 1, so it is queued
            // automatically.
            if (toHero.UseSkillStep == 1)
            {
                toHero.buffManager.addBuff(createLQSSkillBuff2(new BuffParam(), fromHero, toHero, val));
            }
            return true;
        };

        return buff;
    }


    /// <summary>
    /// 李群山技能2
    /// </summary>
    /// <param name="param">参数</param>
    /// <param name="toHero">谁添加的buff</param>
    /// <param name="fromHero">原作者</param>
    /// <param name="val">数据</param>
    /// <returns>生成的BUFF</returns>
    public static BuffBase createLQSSkillBuff2(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();

        buff.Type = BuffConfig.BUFF_112710_ID;
        buff.Time = BaseData.SubBuffBaseMap[128][112807].Time;
        buff.Effect = 1;
        HeroController tmpHero = toHero as HeroController;
        // 开始时调用此函数
        buff.startFunc = delegate
        {
            if (tmpHero)
            {
                tmpHero.createLQSDoubleLongFly(1);
                tmpHero.createLQSDoubleLongFly(2);
            }
            // Closes the skill state that phase 1 opened with resetSkillTime().
            toHero.getSkillManager().resetSkillTime(true);
            toHero.UseSkillStep = 0;

            // UseSkillStep is cleared before phase 1 is ended. If that ending runs phase 1's
            // endFunc, its step check does not queue a second phase 2.
            toHero.buffManager.endBuffByType(BuffConfig.BUFF_112700_ID);
            //播放音效
            AudioUtil.PlayAudioByDis(fromHero, View.ui.getAudioClip(HeroConfig.SoundResDic[HeroConfig.HERO_SKIN_51_ID][2]));
            return true;
        };

        return buff;
    }
}
