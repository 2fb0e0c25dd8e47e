/*
 * Builds BuffBase objects for a hero: each factory sets Effect, Time and Type, mostly falling back
 * to a fixed default when the BuffParam value is not positive, and attaches startFunc and endFunc
 * delegates (plus reStartFunc and effectFunc in one case) that run later, not at creation. The
 * delegates capture hc_, param and the buff itself, so they act on the hero passed in at creation
 * time. Start delegates spawn pooled effects under hc_.rotateNode, either named so the end
 * delegate can Find them or stored in hc_.buffManager.BuffObject under a buff-type key, and end
 * delegates hand those objects back to PoolManager. Several factories also register their Type in
 * static type tables on CommonSkillFactory and dispatch HeroDebuffStart and HeroDebuffEnd events
 * that carry the same buff object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

partial class SkillFactory
{
    /// <summary>
    /// Effect defaults to 1 and Time to 20; start hangs a named effect 1.9 units up under
    /// rotateNode, and end finds that child by the same name and returns it to the pool.
    /// </summary>
    public static BuffBase createTowerBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = (param.effect > 0) ? param.effect : 1,
            Time = (param.time > 0) ? param.time : 20,
            Type = (int)BuffManager.BuffType.TowerBuff,
            startFunc = delegate
            {
                GameObject ef = SingtonMgr.effectFactory.createEffect("effect_tower_buff");
                ef.transform.parent = hc_.rotateNode;
                ef.transform.localPosition = new Vector3(0, 1.9f, 0);
                // endFunc finds the effect by this exact name under rotateNode, so the name here
                // and the string in endFunc must stay identical.
                ef.name = "effect_tower_buff";

                // When the hero is hidden at start time the effect is made faint with alpha 0.2; a
                // later change to Hide does not update it.
                if(hc_.Hide)
                {
                    // Color is a struct, so the copy is changed and written back; setting color_.a
                    // alone would leave the renderer untouched.
                    Color color_ = ef.GetComponent<SpriteRenderer>().color; color_.a = 0.2f;
                    ef.GetComponent<SpriteRenderer>().color = color_;
                }

                return true;
            },
            endFunc = delegate
            {
                // Relies on startFunc having created a child with this name under the same
                // rotateNode.
                PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find("effect_tower_buff").gameObject);
                return true;
            },
        };

        return buffBase;
    }

    /// <summary>
    /// Effect is taken from param as is, with no default, and Time defaults to 0.1; the sign and
    /// size of Effect set the push speed in startFunc.
    /// </summary>
    public static BuffBase createHoutuiBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Effect = param.effect;
        buffBase.Time = (param.time > 0) ? param.time : 0.1f;
        buffBase.Type = (int)BuffManager.BuffType.KNOCK;

        // Each call registers KNOCK in both shared type tables; the Contains checks keep repeated
        // calls from adding duplicates.
        if(!CommonSkillFactory.OtherStrongCtrlBuffTypeTb.Contains(buffBase.Type))
            CommonSkillFactory.OtherStrongCtrlBuffTypeTb.Add(buffBase.Type);

        if(!CommonSkillFactory.BeatBackBuffTypeTb.Contains(buffBase.Type))
            CommonSkillFactory.BeatBackBuffTypeTb.Add(buffBase.Type);

        buffBase.startFunc = delegate
        {
            // StopNum is a counter rather than a flag, so overlapping buffs stack; endFunc
            // decrements it, which means start and end must run in pairs to return it to its prior
            // value.
            hc_.StopNum++;
            // Horizontal speed is Effect times 20, for example Effect 0.5 gives 10 and Effect -0.5
            // gives -10, so the sign chooses the direction.
            hc_.setVelocityX((float)buffBase.Effect * 20);
            return true;
        };
        buffBase.endFunc = delegate
        {
            hc_.StopNum--;
            // Speed is zeroed and movement stopped on end instead of restoring any earlier
            // velocity.
            hc_.setVelocityX(0);
            hc_.setMoving(false, 0);
            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Effect is fixed at 1 and Time defaults to 3; param.resStr can swap the visual, and fromHero
    /// is only used for HeroId 47.
    /// </summary>
    public static BuffBase createXuanYunBuff(BuffParam param, HeroBase hc_, HeroBase fromHero)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Effect = 1;
        buffBase.Time = (param.time > 0) ? param.time : 3;
        buffBase.Type = (int)BuffManager.BuffType.XUANYUN;

        // Registers XUANYUN once in DizzinessBuffTypeTb; later calls see it present and skip the
        // Add.
        if(!CommonSkillFactory.DizzinessBuffTypeTb.Contains(buffBase.Type))
            CommonSkillFactory.DizzinessBuffTypeTb.Add(buffBase.Type);

        buffBase.startFunc = delegate
        {

            // Uid is cast to string for the event payload; endFunc sends the matching
            // HeroDebuffEnd with the same buff object.
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffStart, new BuffDetail((string)hc_.Uid, buffBase)));

            string eff = "effect_xuanyun";
            // A non-null resStr replaces the default effect name, and that name is also used for
            // placement and for the child's name.
            if (param.resStr != null)
                eff = param.resStr;
            GameObject ef = SingtonMgr.effectFactory.createEffect(eff);
            ef.transform.parent = hc_.rotateNode;

            Vector3 efp = new Vector3(0, 1, 0);
            // Only the default effect sits 1 unit up; any resStr effect is placed at y 0.
            if(eff != "effect_xuanyun")
                efp.y = 0;

            ef.transform.localPosition = efp; ;

            Vector3 s = ef.transform.localScale;
            // x and y scale are set to 2 while z keeps whatever the pooled effect had.
            s.x = 2; s.y = 2;
            ef.transform.localScale = s;
            ef.name = eff;
            hc_.setMoving(false, 0);

            // For HeroId 47 the source hero is handed to SetJCDPController, and endFunc sets it
            // back to null.
            if (hc_.HeroId == 47)
            {
                HeroController hc = hc_ as HeroController;
                // The implicit bool test on the Unity object is false when the as-cast gave null,
                // so heroes that are not HeroController are skipped.
                if(hc)
                    hc.SetJCDPController(fromHero);
            }            

            return true;
        };
        buffBase.endFunc = delegate
        {
            // Tries the default name, then a fixed list of names in order, and recovers the first
            // match; a resStr outside this list finds nothing, and the null check then skips
            // recovery.
            var ef = hc_.rotateNode.Find("effect_xuanyun");
            if (null == ef)
            {
                ef = hc_.rotateNode.Find("effect_jx_bskill_buff_d_84");
            }
            if (null == ef)
            {
                ef = hc_.rotateNode.Find("effect_jx_bskill_buff_d_86");
            }
            if (null == ef)
            {
                ef = hc_.rotateNode.Find("effect_boss_li_s3_di");
            }
            if (null == ef)
            {
                ef = hc_.rotateNode.Find("effect_shackle1");
            }
            if (null == ef)
            {
                ef = hc_.rotateNode.Find("effect_jx_bskill_buff_d_188");
            }
            if (null != ef)
                PoolManager.Instance.RecoveryObj(ef.gameObject);

            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffEnd, new BuffDetail((string)hc_.Uid, buffBase)));

            // Only when the buffed hero is the local player, matched by comparing Uid with
            // AppDelegate.UID as ObscuredString, are keyCanTouch slots 1 and 2 set back to true.
            if(hc_.Uid == (ObscuredString)(AppDelegate.UID ))
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }

            // clear jcdp mycontroller
            if (hc_.HeroId == 47)
            {  
                HeroController hc = hc_ as HeroController;
                if (hc)
                    hc.SetJCDPController(null);
            }

            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Type comes from BattleState rather than BuffManager.BuffType; Time defaults to 3, and
    /// param.effect is used raw as the horizontal speed, so 0 halts horizontal motion.
    /// </summary>
    public static BuffBase createStopBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = 1,
            Time = (param.time > 0) ? param.time : 3,
            Type = (int)BattleState.StopMove,
            startFunc = delegate
            {
                // Stop is a plain bool, so two overlapping stop buffs share it and the first
                // endFunc clears it for both.
                hc_.Stop = true;
                hc_.setVelocityX(param.effect);
                // Vertical speed is set to a tiny nonzero value, 0.001, instead of 0.
                hc_.setVelocityY(0.001f);
                return true;
            },
            endFunc = delegate
            {
                // End only clears Stop; the velocities set in startFunc are not restored.
                hc_.Stop = false;
                return true;
            },
        };

        return buffBase;
    }

    /// <summary>
    /// DiannengVal is filled to 100 on start and on restart, drained by effectFunc, and zeroed on
    /// end; Time defaults to 5 and EffectTime is 0.1.
    /// </summary>
    public static BuffBase createLnBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = 1,
            Time = (param.time > 0) ? param.time : 5,
            Type = (int)BattleState.Lengneng,
            EffectTime = 0.1f,
            reStartFunc = delegate
            {
                // A reapplied buff refills the bar to 100 rather than adding to what is left.
                hc_.DiannengVal = 100;
                hc_.updateDiannengBar();
                return true;
            },
            startFunc = delegate
            {
                hc_.DiannengVal = 100;
                hc_.updateDiannengBar();
                return true;
            },
            endFunc = delegate
            {
                hc_.DiannengVal = 0;
                hc_.updateDiannengBar();
                return true;
            },
            effectFunc = delegate
            {
                // Each effectFunc call drains 2, clamped at 0; from 100 the bar reaches 0 after 50
                // calls and then stays there until end or restart.
                hc_.DiannengVal = Math.Max(hc_.DiannengVal - 2, 0);
                hc_.updateDiannengBar();
                return true;
            },
        };

        return buffBase;
    }

    /// <summary>
    /// Same shape as createXuanYunBuff but with a single fixed effect and RestrictionBuffTypeTb;
    /// Time defaults to 3.
    /// </summary>
    public static BuffBase createJinzuBuff(BuffParam param, HeroBase hc_, HeroBase fromHero)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Effect = 1;
        buffBase.Time = (param.time > 0) ? param.time : 3;
        buffBase.Type = (int)BuffManager.BuffType.JINZU;

        if(!CommonSkillFactory.RestrictionBuffTypeTb.Contains(buffBase.Type))
            CommonSkillFactory.RestrictionBuffTypeTb.Add(buffBase.Type);

        buffBase.startFunc = delegate
        {
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffStart, new BuffDetail((string)hc_.Uid, buffBase)));

            // The effect sits 0.6 below the node with x and y scale 2 and is named so endFunc can
            // Find it.
            GameObject ef = SingtonMgr.effectFactory.createEffect("effect_jingu");
            ef.transform.parent = hc_.rotateNode;
            ef.transform.localPosition = new Vector3(0, -0.6f, 0);
            Vector3 s = ef.transform.localScale;
            s.x = 2; s.y = 2;
            ef.transform.localScale = s;
            ef.name = "effect_jingu";
            hc_.setMoving(false, 0);

            // As in createXuanYunBuff, HeroId 47 gets fromHero as its JCDP controller until
            // endFunc clears it.
            if (hc_.HeroId == 47)
            {
                HeroController hc = hc_ as HeroController;
                if (hc)
                    hc.SetJCDPController( fromHero );
            }

            return true;
        };
        buffBase.endFunc = delegate
        {
            // Finds the child by the same name set in startFunc; the effect is recovered before
            // the end event is sent.
            PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find("effect_jingu").gameObject);

            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffEnd, new BuffDetail((string)hc_.Uid, buffBase)));

            // clear jcdp mycontroller
            if (hc_.HeroId == 47)
            {
                HeroController hc = hc_ as HeroController;
                if (hc)
                    hc.SetJCDPController(null);
            }

            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Effect defaults to 1 and Time to 3; the visual depends on SkinId and is tracked in
    /// BuffObject under BuffManager.BuffType.AddAtk, while the buff's own Type comes from
    /// BattleState.AddAtk.
    /// </summary>
    public static BuffBase createAttackUpBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = (param.effect > 0) ? param.effect : 1,
            Time = (param.time > 0) ? param.time : 3,
            Type = (int)BattleState.AddAtk,
            startFunc = delegate
            {
                string eff = "effect_qjs_gj";
                // SkinId 39 and 197 get their own effect names; every other skin uses the default.
                if (hc_.SkinId == 39)
                    eff = "effect_qjs_gj2";
                else if(hc_.SkinId==197)
                {
                    eff = "effect_addAtk_QJJ197";
                }

                GameObject ef = SingtonMgr.effectFactory.createEffect(eff);
                ef.transform.parent = hc_.rotateNode;
                ef.transform.localPosition = new Vector3(0, 0, 0);
                ef.name = eff;
                // If an effect is already stored under this key, as when the buff is applied
                // again, it is recovered and removed first, because Dictionary.Add throws on a
                // duplicate key.
                if (hc_.buffManager.BuffObject.ContainsKey((int)BuffManager.BuffType.AddAtk))
                {
                    PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)BuffManager.BuffType.AddAtk]);
                    hc_.buffManager.BuffObject.Remove((int)BuffManager.BuffType.AddAtk);
                }
                hc_.buffManager.BuffObject.Add((int)BuffManager.BuffType.AddAtk, ef);

                return true;
            },
            endFunc = delegate
            {
                // The ContainsKey check makes a second end call do nothing instead of throwing on
                // the missing key.
                if (hc_.buffManager.BuffObject.ContainsKey((int)BuffManager.BuffType.AddAtk))
                {
                    PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)BuffManager.BuffType.AddAtk]);
                    hc_.buffManager.BuffObject.Remove((int)BuffManager.BuffType.AddAtk);
                }
                return true;
            },
        };

        return buffBase;
    }

    /// <summary>
    /// Mirrors createAttackUpBuff for defense: skin-dependent names, with the visual stored under
    /// BuffManager.BuffType.AddDef.
    /// </summary>
    public static BuffBase createDefUpBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = (param.effect > 0) ? param.effect : 1,
            Time = (param.time > 0) ? param.time : 3,
            Type = (int)BattleState.AddDef,
            startFunc = delegate
            {
                string eff = "effect_qjs_fy";
                if (hc_.SkinId == 39)
                    eff = "effect_qjs_fy2";
                else if (hc_.SkinId == 197)
                {
                    eff = "effect_addDef_QJJ197";
                }
                GameObject ef = SingtonMgr.effectFactory.createEffect(eff);
                ef.transform.parent = hc_.rotateNode;
                ef.transform.localPosition = new Vector3(0, 0, 0);
                ef.name = eff;
                // Replaces any effect left from an earlier application so exactly one stays stored
                // under AddDef.
                if (hc_.buffManager.BuffObject.ContainsKey((int)BuffManager.BuffType.AddDef))
                {
                    PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)BuffManager.BuffType.AddDef]);
                    hc_.buffManager.BuffObject.Remove((int)BuffManager.BuffType.AddDef);
                }
                hc_.buffManager.BuffObject.Add((int)BuffManager.BuffType.AddDef, ef);

                return true;
            },
            endFunc = delegate
            {
                // Recovers and forgets the stored effect if one is present; otherwise nothing
                // happens.
                if (hc_.buffManager.BuffObject.ContainsKey((int)BuffManager.BuffType.AddDef))
                {
                    PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)BuffManager.BuffType.AddDef]);
                    hc_.buffManager.BuffObject.Remove((int)BuffManager.BuffType.AddDef);
                }
                return true;
            },
        };

        return buffBase;
    }
    /// <summary>
    /// Effect defaults to 35 and Time to 5; start and end do nothing, so the buff carries only
    /// these values and its Type.
    /// </summary>
    public static BuffBase createAdDefUpBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = (param.effect > 0) ? param.effect : 35,
            Time = (param.time > 0) ? param.time : 5,
            Type = (int)BuffManager.BuffType.AD_ADDDEF,
            startFunc = delegate
            {
                return true;
            },
            endFunc = delegate
            {
                return true;
            },
        };

        return buffBase;
    }

    /// <summary>
    /// Effect defaults to 30 and Time to 5; a single fixed visual is stored in BuffObject under
    /// AD_MIANSHANG.
    /// </summary>
    public static BuffBase createMianShangBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = (param.effect > 0) ? param.effect : 30,
            Time = (param.time > 0) ? param.time : 5,
            Type = (int)BuffManager.BuffType.AD_MIANSHANG,
            startFunc = delegate
            {
                string eff = "xcs_bebuff_1_91";
               
                GameObject ef = SingtonMgr.effectFactory.createEffect(eff);
                ef.transform.parent = hc_.rotateNode;
                ef.transform.localPosition = new Vector3(0, 0, 0);
                ef.name = eff;
                // Any effect stored by an earlier application is recovered before the new one
                // takes its key.
                if (hc_.buffManager.BuffObject.ContainsKey((int)BuffManager.BuffType.AD_MIANSHANG))
                {
                    PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)BuffManager.BuffType.AD_MIANSHANG]);
                    hc_.buffManager.BuffObject.Remove((int)BuffManager.BuffType.AD_MIANSHANG);
                }
                hc_.buffManager.BuffObject.Add((int)BuffManager.BuffType.AD_MIANSHANG, ef);

                return true;
            },
            endFunc = delegate
            {
                // End clears the AD_MIANSHANG entry only when it exists.
                if (hc_.buffManager.BuffObject.ContainsKey((int)BuffManager.BuffType.AD_MIANSHANG))
                {
                    PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)BuffManager.BuffType.AD_MIANSHANG]);
                    hc_.buffManager.BuffObject.Remove((int)BuffManager.BuffType.AD_MIANSHANG);
                }
                return true;
            },
        };

        return buffBase;
    }
    /// <summary>
    /// Same defaults for Effect as createMianShangBuff but Time defaults to 3, with its own type
    /// AD_MIANSHANG2 and no visual.
    /// </summary>
    public static BuffBase createMianShangBuff2(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = (param.effect > 0) ? param.effect : 30,
            Time = (param.time > 0) ? param.time : 3,
            Type = (int)BuffManager.BuffType.AD_MIANSHANG2,
            startFunc = delegate
            {
                return true;
            },
            endFunc = delegate
            {
                return true;
            },
        };

        return buffBase;
    }
    /// <summary>
    /// Counterpart of createAdDefUpBuff for AP_ADDDEF, with the same defaults of 35 and 5 and no-op
    /// delegates.
    /// </summary>
    public static BuffBase createApDefUpBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = (param.effect > 0) ? param.effect : 35,
            Time = (param.time > 0) ? param.time : 5,
            Type = (int)BuffManager.BuffType.AP_ADDDEF,
            startFunc = delegate
            {
                return true;
            },
            endFunc = delegate
            {
                return true;
            },
        };

        return buffBase;
    }
    /// <summary>
    /// Effect defaults to 35 and Time to 5; the delegates only announce the debuff's start and end
    /// through events.
    /// </summary>
    public static BuffBase createAdDefDownBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Effect = (param.effect > 0) ? param.effect : 35;
        buffBase.Time = (param.time > 0) ? param.time : 5;
        buffBase.Type = (int)BuffManager.BuffType.AD_JIANDEF;

        buffBase.startFunc = delegate
        {
            // The buff object is captured by the delegate, so both events carry the same instance
            // with its final Effect and Time.
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffStart, new BuffDetail((string)hc_.Uid, buffBase)));
            return true;
        };
        buffBase.endFunc = delegate
        {
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffEnd, new BuffDetail((string)hc_.Uid, buffBase)));
            return true;
        };

        return buffBase;
    }
    /// <summary>
    /// Same as createAdDefDownBuff but with type AP_JIANDEF.
    /// </summary>
    public static BuffBase createApDefDownBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase();
        buffBase.Effect = (param.effect > 0) ? param.effect : 35;
        buffBase.Time = (param.time > 0) ? param.time : 5;
        buffBase.Type = (int)BuffManager.BuffType.AP_JIANDEF;

        buffBase.startFunc = delegate
        {
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffStart, new BuffDetail((string)hc_.Uid, buffBase)));
            return true;
        };
        buffBase.endFunc = delegate
        {
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroDebuffEnd, new BuffDetail((string)hc_.Uid, buffBase)));
            return true;
        };

        return buffBase;
    }

    /// <summary>
    /// Effect defaults to 100 and Time to 3; the delegates do nothing.
    /// </summary>
    public static BuffBase createYJBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = (param.effect > 0) ? param.effect : 100,
            Time = (param.time > 0) ? param.time : 3,
            Type = (int)BuffManager.BuffType.YJ,
            startFunc = delegate
            {
                return true;
            },
            endFunc = delegate
            {
                return true;
            },
        };

        return buffBase;
    }

    /// <summary>
    /// Effect defaults to 1 and Time to 3; start raises max HP and end resets it.
    /// </summary>
    public static BuffBase createHpUpBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = (param.effect > 0) ? param.effect : 1,
            Time = (param.time > 0) ? param.time : 3,
            Type = (int)BuffManager.BuffType.HP_UP,
            startFunc = delegate
            {
                // Uses param.effect directly, not the defaulted Effect, so the fallback of 1 does
                // not reach addMaxHp.
                hc_.getAttrManager().addMaxHp(Convert.ToInt32(param.effect));
                return true;
            },
            endFunc = delegate
            {
                // End calls resetMaxHp instead of subtracting the amount added, so overlapping
                // HP_UP buffs all lose their bonus when the first one ends.
                hc_.getAttrManager().resetMaxHp();
                return true;
            },
        };

        return buffBase;
    }

    /// <summary>
    /// Effect defaults to 1 and Time to 3; a fixed effect hangs 2.2 units up and is found by name
    /// on end.
    /// </summary>
    public static BuffBase createDefReviDownBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = (param.effect > 0) ? param.effect : 1,
            Time = (param.time > 0) ? param.time : 3,
            Type = (int)BattleState.DEFREVI_DOWN,
            startFunc = delegate
            {
                string eff = "effect_xm_hitbuff";

                GameObject ef = SingtonMgr.effectFactory.createEffect(eff);
                ef.transform.parent = hc_.rotateNode;
                ef.transform.localPosition = new Vector3(0, 2.2f, 0);
                ef.name = eff;

                return true;
            },
            endFunc = delegate
            {
                string eff = "effect_xm_hitbuff";
                PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find(eff).gameObject);

                return true;
            },
        };

        return buffBase;
    }

    /// <summary>
    /// Time is 0 and DelayTime 0.3; startFunc clears the hero's skill attacks and fires a single
    /// bullet along AttackDeg, and endFunc does nothing.
    /// </summary>
    public static BuffBase createLjfBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Type = (int)BattleState.LONGJUANFENG,
            Effect = 1,
            Time = 0,
            DelayTime = 0.3f,
            startFunc = delegate
            {
                float x = hc_.MBody.Pos.x;
                float y = hc_.MBody.Pos.y;
                // AttackDeg is in degrees and is turned into radians for Cos and Sin.
                float deg = Mathf.Deg2Rad * hc_.AttackDeg;
                string res = "bullet_xm_ljf";
                if (hc_.SkinId == 59)
                    res = "bullet_xm_ljf2";
                else if(hc_.SkinId==161)
                {
                    res = "bullet_xm_ljf_161";
                }
                // Every existing skill attack is recovered, walking the list from the end, and the
                // list is then emptied.
                if(hc_.skillAtcs.Count>0)
                {
                    for (int i = hc_.skillAtcs.Count - 1; i >= 0; --i)
                        hc_.skillAtcs[i].recovery();
                }
                hc_.skillAtcs.Clear();

                GameObject ljf = SingtonMgr.bulletFactory.createBullet(res);
                ljf.name = res;
                // The bullet starts 0.5 above the hero, while StartPos below keeps the hero's own
                // position.
                ljf.transform.position = new Vector3(x, y + 0.5f, 0);
                var AttackController = ljf.GetComponent<AttackController>();
                var lc = AttackController as LjfController;
                lc.isSkill = false;
                lc.HitDestory = false;
                lc.HitTgDestory = true;
                lc.setOwner(hc_, false);

                lc.DamageMult = 2;
                // Speed is 12 along the angle: AttackDeg 0 gives (12, 0), and AttackDeg 90 gives
                // about (0, 12).
                lc.setVelocity(12 * Mathf.Cos(deg), 12 * Mathf.Sin(deg));
                lc.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
                lc.StartPos = new Vector2(x, y);
                lc.Time = 4;

                // Each bullet carries a DEFREVI_DOWN buff, the same type createDefReviDownBuff
                // builds, with the values 50, 3 and 0.
                lc.addBuff(new BuffParam((int)BattleState.DEFREVI_DOWN, 50, 3, 0));
                return true;
            },
            endFunc = delegate
            {
                return true;
            },
        };
        return buffBase;

    }

    /// <summary>
    /// Time defaults to 3; start sets the upward speed to 10 and keeps the horizontal speed, and
    /// Stop holds until end.
    /// </summary>
    public static BuffBase createJifeiBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Type = (int)BattleState.Jifei,
            Effect = 1,
            Time = (param.time > 0) ? param.time : 3,
            startFunc = delegate
            {

                Vector2 v = hc_.MBody.Velocity;
                v.y = 10;
                // The velocity is only applied when gravity scale is nonzero, so a hero with
                // gravity 0 just gets Stop set.
                if (hc_.getGravityScale() != 0)
                    hc_.setVelocity(v);

                hc_.Stop = true;
                return true;
            },
            endFunc = delegate
            {
                hc_.Stop = false;
                return true;
            },
        };
        return buffBase;

    }

    /// <summary>
    /// Time defaults to 3; the black overlay exists only for the local player, while clearBlackNum
    /// runs on end for every hero.
    /// </summary>
    public static BuffBase createDarkBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Type = (int)BattleState.Dark,
            Effect = 1,
            Time = (param.time > 0) ? param.time : 3,
            startFunc = delegate
            {
                // The overlay is made only for the local player, and only when the buff manager
                // reports a nonzero Dark effect at the moment start runs.
                if (hc_.Uid == (ObscuredString)AppDelegate.UID && hc_.getBuffManager().getBuffEffect((int)BattleState.Dark) != 0)
                {
                    GameObject effect = SingtonMgr.effectFactory.createEffect("black");
                    effect.name = "black";
                    // The DarkCtrl component is added only if absent, so an effect object that
                    // already carries one keeps its existing component.
                    if (null == effect.GetComponent<DarkCtrl>())
                    {
                        DarkCtrl sca = effect.AddComponent<DarkCtrl>();
                        sca.setPlayer(HeroManger.Instance.getMyHero().gameObject);
                    }
                    // The overlay is parented to the battle camera at z 10, so it follows the view
                    // rather than the hero.
                    effect.transform.parent = AppDelegate.battleCamera.transform;
                    effect.transform.localPosition = new Vector3(0, 0, 10.0f);
                    if (hc_.buffManager.BuffObject.ContainsKey((int)BuffManager.BuffType.Dark))
                    {
                        PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)BuffManager.BuffType.Dark]);
                        hc_.buffManager.BuffObject.Remove((int)BuffManager.BuffType.Dark);
                    }
                    hc_.buffManager.BuffObject.Add((int)BuffManager.BuffType.Dark, effect);
                }
                return true;
            },
            endFunc = delegate
            {
                if (hc_.Uid == (ObscuredString)AppDelegate.UID && hc_.buffManager.BuffObject.ContainsKey((int)BuffManager.BuffType.Dark))
                {
                    PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)BuffManager.BuffType.Dark]);
                    hc_.buffManager.BuffObject.Remove((int)BuffManager.BuffType.Dark);
                }

                // Runs for every hero's Dark buff, using that hero's TeamId, whether or not an
                // overlay was made.
                SingtonMgr.gameManager.clearBlackNum((int)hc_.TeamId);
                return true;
            },
        };
        return buffBase;
    }

    /// <summary>
    /// Hands off to the common speed-down buff with type 10008, turning a percent into a fraction:
    /// effect 30 gives 0.3, and a non-positive effect gives 0.5; time is passed through without a
    /// default.
    /// </summary>
    public static BuffBase createJiansuBuff(BuffParam param, HeroBase hc_, HeroBase hitHc_ = null)
    {
        return CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(10008, param.effect > 0 ? (param.effect / 100f) : 0.5f, param.time), hc_, hitHc_);
    }

    /// <summary>
    /// Time defaults to 5; hitHc_ picks the effect name, hc_'s team picks between the own-team and
    /// other-team variants, and hc_'s SkinId picks placement.
    /// </summary>
    public static BuffBase createPlaneBuff(BuffParam param, HeroBase hc_, HeroBase hitHc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = 1,
            Time = (param.time > 0) ? param.time : 5,
            Type = (int)BattleState.Fxq,
            startFunc = delegate
            {
                string eff = "effect_feixingqi1";
                if (hitHc_.SkinId == 105)
                {
                    eff = "effect_tangzi_105";
                }
                else if(hitHc_.SkinId==196)
                {
                    eff = "effect_MyFXQ_shikongZS196";
                }
                // When hc_ is not on MyTeamId, the name is replaced by the other-team variant,
                // again chosen by hitHc_'s SkinId.
                if ((int)hc_.TeamId != (int)SingtonMgr.gameManager.MyTeamId)
                {
                    eff = "effect_feixingqi2";
                    if (hitHc_.SkinId == 105)
                    {
                        eff = "effect_tangzi_105_r";
                    }
                    else if (hitHc_.SkinId == 196)
                    {
                        eff = "effect_OtherFXQ_shikongZS196";
                    }
                }

                GameObject ef = SingtonMgr.effectFactory.createEffect(eff);
                ef.transform.parent = hc_.rotateNode;

                Vector3 efp = ef.transform.localPosition;
                Vector3 efs = ef.transform.localScale;
                // Placement and x scale follow hc_'s skin, not hitHc_'s: skin 105 uses (0, -0.45)
                // with x scale 1.4, and any other skin uses (-0.4, -0.65) with x scale 1.
                if (hc_.SkinId == 105)
                {
                    efp.x = 0;
                    efp.y = -0.45f;
                    efs.x = 1.4f;
                }
                else
                {
                    efp.x = -0.4f;
                    efp.y = -0.65f;
                    efs.x = 1f;
                }

                ef.transform.localScale = efs;
                ef.transform.localPosition = efp;
                ef.name = eff;

                // Gravity is turned off and motion is reset so the hero hangs in place for the
                // buff's duration.
                hc_.setGravitySacel(0);
                hc_.setMoving(false, 0);
                hc_.resetXYSpeed();
                hc_.onJumpGround();

                // Replaces any Fxq effect stored by an earlier application before adding the new
                // one.
                if (hc_.buffManager.BuffObject.ContainsKey((int)BuffManager.BuffType.Fxq))
                {
                    PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)BuffManager.BuffType.Fxq]);
                    hc_.buffManager.BuffObject.Remove((int)BuffManager.BuffType.Fxq);
                }
                hc_.buffManager.BuffObject.Add((int)BuffManager.BuffType.Fxq, ef);


                if (hc_.Uid == (ObscuredString)AppDelegate.UID) {
                    HeroManger.Instance.keyCanTouch[1] = true;
                    HeroManger.Instance.keyCanTouch[2] = true;
                }

                return true;
            },
            endFunc = delegate
            {
                if (hc_.buffManager.BuffObject.ContainsKey((int)BuffManager.BuffType.Fxq))
                {
                    PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)BuffManager.BuffType.Fxq]);
                    hc_.buffManager.BuffObject.Remove((int)BuffManager.BuffType.Fxq);
                }
                // Gravity is set to 1 rather than to the value it had before the buff started.
                hc_.setGravitySacel(1);
                hc_.setMoving(false, 0);

                // As in startFunc, the local player gets keyCanTouch slots 1 and 2 enabled.
                if (hc_.Uid == (ObscuredString)AppDelegate.UID) {
                    HeroManger.Instance.keyCanTouch[1] = true;
                    HeroManger.Instance.keyCanTouch[2] = true;
                }
                return true;
            },
        };

        return buffBase;
    }

    /// <summary>
    /// Time defaults to 3; a fixed effect is attached at the node's origin and found by its name on
    /// end.
    /// </summary>
    public static BuffBase createFuhuoHuDunBuff(BuffParam param, HeroBase hc_)
    {
        BuffBase buffBase = new BuffBase
        {
            Effect = 1,
            Time = (param.time > 0) ? param.time : 3,
            Type = (int)BattleState.FuhuoHudun,
            startFunc = delegate
            {
                string eff = "effect_dun_fuhuo";

                GameObject ef = SingtonMgr.effectFactory.createEffect(eff);
                ef.transform.parent = hc_.rotateNode;
                ef.transform.localPosition = new Vector3(0, 0, 0);
                ef.name = eff;

                return true;
            },
            endFunc = delegate
            {
                string eff = "effect_dun_fuhuo";
                // Relies on startFunc having named the child with this same string.
                PoolManager.Instance.RecoveryObj(hc_.rotateNode.Find(eff).gameObject);
                return true;
            },
        };

        return buffBase;
    }

}
