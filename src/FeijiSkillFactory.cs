/*
 * Builds two skill buffs for a flying hero, plus the missile they fire. createBuff43 turns gravity
 * off and launches the hero up and forward. Its effectFunc then moves buff.Step through a
 * horizontal dash, six missile drops and a descent as Time passes fixed marks. Its endFunc
 * restores gravity and, for the local player, re-enables two input keys. createBuff44 attaches a
 * hidden shield effect and sets the shield maximum to 6000. createDaodang spawns a skin-specific
 * rocket moving downward from the hero.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class FeiJiSkillFactory
{
    public FeiJiSkillFactory()
    {
    }

    public static BuffBase createBuff43(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase buff = new BuffBase(buffData);
        buff.Time = BaseData.SubBuffBaseMap[69][106901].Time;

        // Stop and zero gravity are set when the buff is built; endFunc is the only place here
        // that restores them.
        hc_.Stop = true;
        hc_.setGravitySacel(0);

        // Step 1 waits for the dash mark and steps 2 to 7 each drop one missile. Step 0 ends the
        // sequence, since no branch handles it.
        buff.Step = 1;

        buff.startFunc = delegate ()
        {
            hc_.SetAnimation(hc_.animas["idleAni"], true);
            hc_.setVelocity(new Vector2(hc_.FaceDir * 2, 12));

            return true;
        };
        buff.endFunc = delegate ()
        {
            hc_.Stop = false;
            hc_.setGravitySacel(1);
            hc_.setMoving(false, 0);

            // Input flags 1 and 2 are reopened only when this hero's uid matches the local user's.
            if (hc_.Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            return true;
        };
        buff.effectFunc = delegate ()
        {
            // The marks are checked from largest to smallest, so they assume Time decreases as the
            // buff runs. At 1.1 the hero dashes at 14 times FaceDir.
            if (buff.Step == 1)
            {
                if (buff.Time <= 1.1f)
                {
                    hc_.setVelocity(new Vector2(hc_.FaceDir * 14, 0));
                    buff.Step = 2;
                }

            }
            else if (buff.Step >= 2)
            {
                // The else-if chain drops at most one missile per call. A frame that passes
                // several marks fires one missile and catches up on later calls.
                if (buff.Step == 2 && buff.Time <= 1.0f)
                {
                    createDaodang(hc_, (float)BaseData.SubBuffBaseMap[69][106901].Effect / 100.0f);
                    buff.Step = 3;
                }
                else if (buff.Step == 3 && buff.Time <= 0.9f)
                {
                    createDaodang(hc_, (float)BaseData.SubBuffBaseMap[69][106901].Effect / 100.0f);
                    buff.Step = 4;
                }
                else if (buff.Step == 4 && buff.Time <= 0.8f)
                {
                    createDaodang(hc_, (float)BaseData.SubBuffBaseMap[69][106901].Effect / 100.0f);
                    buff.Step = 5;
                }
                else if (buff.Step == 5 && buff.Time <= 0.7f)
                {
                    createDaodang(hc_, (float)BaseData.SubBuffBaseMap[69][106901].Effect / 100.0f);
                    buff.Step = 6;
                }
                else if (buff.Step == 6 && buff.Time <= 0.6f)
                {
                    createDaodang(hc_, (float)BaseData.SubBuffBaseMap[69][106901].Effect / 100.0f);
                    buff.Step = 7;
                }
                else if (buff.Step == 7 && buff.Time <= 0.5f)
                {
                    createDaodang(hc_, (float)BaseData.SubBuffBaseMap[69][106901].Effect / 100.0f);
                    buff.Step = 8;
                }
                // This check runs on every call in step 2 and up. Once Time reaches 0.4, any
                // missiles not yet fired are dropped and Step becomes 0.
                if (buff.Time <= 0.4f)
                {
                    hc_.setVelocity(new Vector2(hc_.FaceDir * 2, -6));
                    buff.Step = 0;
                }

            }
            return true;
        };
        return buff;
    }

    public static BuffBase createBuff44(HeroBase hc_, BuffBaseVo buffData)
    {
        BuffBase buff = new BuffBase(buffData);

        buff.startFunc = delegate ()
        {
            string effFile = "effect_feiji_dun";
            if (hc_.SkinId == 44)
            {
                effFile = "effect_feiji_dun2";
            }
            else if (hc_.SkinId == 81)
            {
                effFile = "effect_feiji_dun_81";
            }
            else if (hc_.SkinId == 227)
            {
                effFile = "effect_feiji_dun_227";
            }
            hc_.skillExtraObj = SingtonMgr.effectFactory.createEffect(effFile);
            hc_.skillExtraObj.transform.parent = hc_.rotateNode;
            hc_.skillExtraObj.transform.localPosition = new Vector3(0, 0.4f, 0);
            hc_.skillExtraObj.name = "effect_feiji_dun";

            //修改盾特效透明度
            Color c = hc_.skillExtraObj.GetComponent<SpriteRenderer>().color;
            c.a = 0;
            hc_.skillExtraObj.GetComponent<SpriteRenderer>().color = c;

            // A fixed value, not read from the buff table.
            hc_.getAttrManager().maxHuDunHpFeiji = 6000;
            return true;
        };
        return buff;
    }

    /// <summary>
    /// Drops one rocket from the hero's body position. Its damage multiplier is passed in, and its
    /// explosion radius comes from sub-buff 106902 Effect over 100.
    /// </summary>
    public static void createDaodang(HeroBase hc_, float dmgMult)
    {
        float bulletStartPosX = hc_.MBody.Pos.x;
        float bulletStartPosY = hc_.MBody.Pos.y;

        string resourceName = "feiji_daodan1";
        if (hc_.SkinId == 44)
        {
            resourceName = "feiji_daodan2";
        }
        else if (hc_.SkinId == 81)
        {
            resourceName = "feiji_daodan_81";
        }
        else if (hc_.SkinId == 227)
        {
            resourceName = "feiji_daodan227";
        }

        //skill 导弹
        GameObject obj = SingtonMgr.bulletFactory.createBullet(resourceName);
        obj.name = resourceName;
        obj.transform.position = new Vector3(bulletStartPosX, bulletStartPosY, 0);
        AttackController atkController = obj.GetComponent<AttackController>();
        RocketController r = atkController as RocketController;
        r.setOwner(hc_, true);
        string effect = "effect_baozha_feiji";
        if (hc_.SkinId == 44)
        {
            effect = "effect_baozha_feiji2";
        }
        else if (hc_.SkinId == 81)
        {
            effect = "effect_baozha_feiji_81";
        }
        else if (hc_.SkinId == 227)
        {
            effect = "effect_baozha_feiji_227";
        }
        r.ExplosionRes = effect;
        r.DamageMult = dmgMult;
        // The rocket moves straight down with velocity (0, -5) and is given a Time of 3.
        r.setVelocity(0, -5);
        r.StartPos = new Vector2(bulletStartPosX, bulletStartPosY);
        r.Time = 3;
        r.explodeRadiu = (float)BaseData.SubBuffBaseMap[69][106902].Effect / 100;
        // The crit value is calculated once at spawn from the hero's current attributes.
        r.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
    }
}
