/*
 * Builds two buffs for this hero. The skill buff blocks normal attacks, shows scroll visuals, and
 * repeatedly fires volleys of randomly spread arrows; it also adds self speed-up and
 * damage-reduction buffs. Its endFunc undoes all of this. The passive buff creates aura, Tian, Di,
 * Ren and sword effects, then every 0.1 seconds feeds distance moved into onJiangZiyaMove and
 * shows or hides the sword. The two are linked: the passive checks for the skill buff's effect of
 * 1, and the skill reads and clears the bJiangZiya position flags the hero keeps. Tuning comes
 * from BaseData.SubBuffBaseMap[181] and [182].
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 姜子牙法里技能，
/// </summary>
public class JiangZiyaSkillFactory
{
    /// <summary>
    /// 塔诛万天
    /// </summary>
    /// <param name="param">参数</param>
    /// <param name="toHero">谁添加的buff</param>
    /// <param name="fromHero">原作者</param>
    /// <param name="val">数据</param>
    /// <returns>生成的BUFF</returns>
    public static BuffBase createJiangZiyaSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();

        buff.Effect = 1;
        buff.Time = BaseData.SubBuffBaseMap[181][118103].Time;  //持续时间

        buff.Type = BuffConfig.BUFF_118103_ID;
        buff.DelayTime = 0.4f;

        // Captured by both delegates: startFunc stores the scheduled callback's id, and endFunc
        // removes it by that id.
        int scheduleId = 0;
        HeroController tmpHero = toHero as HeroController;
        GameObject effectScollCircleBack = null;

        toHero.SetAnimation("rifleshoot2_1", false, 2);

        // Restored to true only in endFunc.
        toHero.BCanAttack = false;  //不能普通攻击，但是可以技能和道具

        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.22f, delegate
        {
            if (tmpHero)
            {
                string effectRes = "effect_ScrollOpenBack_JiangZiya223";
                if (tmpHero.SkinId == HeroConfig.HERO_SKIN_225_ID)
                {
                    effectRes = "effect_ScrollOpenBack_JiangZiya225";
                }

                GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectRes); ;
                effectObj.transform.parent = toHero.rotateNode;
                effectObj.transform.localPosition = new Vector3(-0.62f, 0.98f, 0f);

                Vector3 scale = effectObj.transform.localScale;
                // Size factor: 3 times the Effect of 118110 when bJiangZiyaDiPos is set, otherwise
                // 118109. The same factor scales the circle background and the arrow spread.
                scale.x = 3 * (tmpHero.bJiangZiyaDiPos ? BaseData.SubBuffBaseMap[181][118110].Effect : BaseData.SubBuffBaseMap[181][118109].Effect);
                scale.y = scale.x;
                effectObj.transform.localScale = scale;
            }
        });

        // 开始时调用此函数
        buff.startFunc = delegate
        {

            toHero.AddAnimation("rifleshoot2_2", true, 2);

            //播放音效
            AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[HeroConfig.HERO_SKIN_77_ID][2]));

            toHero.keepAnimation = true;

            toHero.stopTurnDirDegree = true;

            if (tmpHero)
            {
                // The three position markers are hidden while the skill runs.
                tmpHero.JiangZiyaTianEffect.SetActive(false);
                tmpHero.JiangZiyaDiEffect.SetActive(false);
                tmpHero.JiangZiyaRenEffect.SetActive(false);                

                // The spread half-width is ceil(118108 Effect × 0.5 × factor). For example, Effect
                // 4 with factor 1 gives 2, so Random.Range(-2, 2) yields integer offsets from −2
                // to 1.
                int randFrom = Mathf.CeilToInt(BaseData.SubBuffBaseMap[181][118108].Effect * 0.5f * (tmpHero.bJiangZiyaDiPos ? BaseData.SubBuffBaseMap[181][118110].Effect : BaseData.SubBuffBaseMap[181][118109].Effect));
                int bulletNumPerTimes = (int)BaseData.SubBuffBaseMap[181][118112].Effect;

                if (tmpHero.bJiangZiyaDiPos)
                {
                    // In the Di position the volley count grows with the square of the
                    // 118110/118109 ratio. For example, 3 arrows at ratio 1.5 give floor(3 × 2.25)
                    // = 6.
                    bulletNumPerTimes = Mathf.FloorToInt(bulletNumPerTimes * Mathf.Pow(BaseData.SubBuffBaseMap[181][118110].Effect * 1f / BaseData.SubBuffBaseMap[181][118109].Effect, 2)); 
                }


                // Facing is read once at start; a FaceDir of 1 fires at 0 degrees, otherwise at
                // 180.
                float degree = tmpHero.FaceDir == 1 ? 0 : 180;

                // The interval is 118112's Time, with −1 as the third argument. The callback keeps
                // running until endFunc removes it by scheduleId.
                scheduleId = SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(BaseData.SubBuffBaseMap[181][118112].Time, delegate
                {
					// Reseeding with the current frame makes the offsets depend only on that frame
					// number.
					UnityEngine.Random.seed = AppDelegate.curFrame;
                    for(int i = 0; i < bulletNumPerTimes; i++)
                    {
						int dis = UnityEngine.Random.Range(-randFrom, randFrom);						
						tmpHero.JiangZiyaCreatePerSkillArrow(dis, degree);
                    }
                }, -1);
            }


            // Both self-buffs take their Effect divided by 100 and their own configured durations.
            toHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComeupBuff(new BuffParam(BuffConfig.BUFF_118101_ID, (float)(BaseData.SubBuffBaseMap[181][118101].Effect / 100), (float)BaseData.SubBuffBaseMap[181][118101].Time), toHero, toHero, 0));

            toHero.buffManager.addBuff(CommonSkillFactory.createCommonSubDamagePerBuff(new BuffParam(BuffConfig.BUFF_118102_ID ,(float)(BaseData.SubBuffBaseMap[181][118102].Effect/100), (float)BaseData.SubBuffBaseMap[181][118102].Time), toHero, toHero, 0));

            //创建卷轴圆形背景特效
            string scollResStr = "effect_ScollCircleBack_JiangZiya223";
            if (toHero.SkinId == HeroConfig.HERO_SKIN_225_ID)
            {
                scollResStr = "effect_ScollCircleBack_JiangZiya225";
            }

            effectScollCircleBack = SingtonMgr.effectFactory.createEffect(scollResStr);
            effectScollCircleBack.transform.parent = toHero.rotateNode;
            effectScollCircleBack.transform.localPosition = new Vector3(-0.62f, 0.98f, 0f);

            Vector3 scale = effectScollCircleBack.transform.localScale;
            // Uses the same size factor as the scroll-open effect so the two visuals match.
            scale.x = 3 * (tmpHero.bJiangZiyaDiPos ? BaseData.SubBuffBaseMap[181][118110].Effect : BaseData.SubBuffBaseMap[181][118109].Effect);
            scale.y = scale.x;
            effectScollCircleBack.transform.localScale = scale;

            return true;
        };

        // 结束时调用此函数
        buff.endFunc = delegate
        {
            toHero.keepAnimation = false;
            toHero.stopTurnDirDegree = false;

            toHero.BCanAttack = true;
            toHero.ClearAnimation(2);

            if (tmpHero)
            {
                // Clears the position flags that the size and count formulas read, so the next
                // cast starts from the default branch.
                tmpHero.bJiangZiyaTianPos = false;
                tmpHero.bJiangZiyaDiPos = false;
                tmpHero.bJiangZiyaRenPos = false;
            }

            if (effectScollCircleBack)
            {
                // Returns the circle background to the pool. It is only set once startFunc has
                // run.
                PoolManager.Instance.RecoveryObj(effectScollCircleBack);
            }

            SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(scheduleId);

            return true;
        };
        return buff;
    }


    /// <summary>
    /// 姜子牙被动BUFF,接触天地人
    /// </summary>
    /// <param name="param">参数</param>
    /// <param name="toHero">谁添加的buff</param>
    /// <param name="fromHero">原作者</param>
    /// <param name="val">数据</param>
    /// <returns>生成的BUFF</returns>
    public static BuffBase createJiangZiyaBeSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();

        buff.Effect = 1;
        // A Time of −1 is the duration the buff is given. endFunc restores state only on the skill
        // buff, not on this one.
        buff.Time = -1;  //持续时间

        buff.Type = BuffConfig.BUFF_118299_ID;
        buff.DelayTime = 0.05f;
        HeroController tmpHero = toHero as HeroController;

        if (tmpHero)
        {
            // Caps for the hero's counters: the attack count is used as is, and the move length is
            // 118204's Effect divided by 100.
            tmpHero.nJiangZiyaMaxNormalAtkTimes = (int)BaseData.SubBuffBaseMap[182][118201].Effect;
            tmpHero.nJiangZiyaMaxMoveLen = (float)BaseData.SubBuffBaseMap[182][118204].Effect / 100f;
        }
        // Shared between startFunc and effectFunc so each tick measures movement since the
        // previous tick.
        Vector2 lastPos = Vector2.zero;

        // 开始时调用此函数
        buff.startFunc = delegate
        {
            lastPos = toHero.getRPosition();

            //添加人物周边灌轻效果
            string qiEffect = "effect_Area_JiangZiya223";
            if (toHero.SkinId == HeroConfig.HERO_SKIN_225_ID)
            {
                qiEffect = "effect_Area_JiangZiya225";
            }

            GameObject bulletEffectObj = SingtonMgr.effectFactory.createEffect(qiEffect);
            bulletEffectObj.transform.parent = toHero.transform;
            bulletEffectObj.transform.localPosition = new Vector3(0, 0.27f, 0f);
            if (tmpHero)
            {
                //添加 天
                string tianEffect = "effect_Tian_JiangZiya223";
                if (toHero.SkinId == HeroConfig.HERO_SKIN_225_ID)
                {
                    tianEffect = "effect_Tian_JiangZiya225";
                }

                tmpHero.JiangZiyaTianEffect = SingtonMgr.effectFactory.createEffect(tianEffect);
                tmpHero.JiangZiyaTianEffect.transform.parent = toHero.transform;
                tmpHero.JiangZiyaTianEffect.transform.localPosition = new Vector3(-1.72f, 1.32f, 0f);
                tmpHero.JiangZiyaTianEffect.SetActive(false);

                //添加 地
                string diEffect = "effect_Di_JiangZiya223";
                if (toHero.SkinId == HeroConfig.HERO_SKIN_225_ID)
                {
                    diEffect = "effect_Di_JiangZiya225";
                }

                tmpHero.JiangZiyaDiEffect = SingtonMgr.effectFactory.createEffect(diEffect);
                tmpHero.JiangZiyaDiEffect.transform.parent = toHero.transform;
                tmpHero.JiangZiyaDiEffect.transform.localPosition = new Vector3(0, -1.4f, 0f);
                tmpHero.JiangZiyaDiEffect.SetActive(false);

                //添加 人
                string renEffect = "effect_Ren_JiangZiya223";
                if (toHero.SkinId == HeroConfig.HERO_SKIN_225_ID)
                {
                    renEffect = "effect_Ren_JiangZiya225";
                }

                tmpHero.JiangZiyaRenEffect = SingtonMgr.effectFactory.createEffect(renEffect);
                tmpHero.JiangZiyaRenEffect.transform.parent = toHero.transform;
                tmpHero.JiangZiyaRenEffect.transform.localPosition = new Vector3(1.42f, 1.32f, 0f);
                tmpHero.JiangZiyaRenEffect.SetActive(false);

                //添加剑
                string swordEffect = "effect_SwordCircleBack_JiangZiya223";
                if (toHero.SkinId == HeroConfig.HERO_SKIN_225_ID)
                {
                    swordEffect = "effect_SwordCircleBack_JiangZiya225";
                }

                tmpHero.JiangZiyaSwordEffect = SingtonMgr.effectFactory.createEffect(swordEffect);
                tmpHero.JiangZiyaSwordEffect.transform.parent = toHero.rotateNode;
                tmpHero.JiangZiyaSwordEffect.transform.localPosition = new Vector3(-0.94f, 0.14f, 0f);
            }

            return true;
        };

        buff.EffectTime = 0.1f;
        // 每隔一段时间调用此函数
        buff.effectFunc = delegate
        {
            if (tmpHero)
            {
                float moveLen = Vector2.Distance(lastPos, toHero.getRPosition());
                lastPos = toHero.getRPosition();
                // Zero movement and jumps longer than 6 are not credited as movement.
                if (moveLen > 0 && moveLen <= 6f)
                {
                    tmpHero.onJiangZiyaMove(moveLen);
                }

                // The sword is hidden while attacking, while the skill buff reports effect 1 (set
                // in createJiangZiyaSkillBuff), or while daoDelayTime is positive.
                if (tmpHero.Attacking || tmpHero.buffManager.getBuffEffect(BuffConfig.BUFF_118103_ID) == 1 || tmpHero.daoDelayTime > 0)
                {
                    tmpHero.JiangZiyaHideSword();
                }
                else
                {
                    tmpHero.JiangZiyaShowSword();
                }
            }

            return true;
        };

        return buff;
    }
}
