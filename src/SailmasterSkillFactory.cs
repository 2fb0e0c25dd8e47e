/*
 * Builds a two-part skill that alternates between placing a zone and triggering a heal, plus a
 * passive heal pulse. createSailmasterSkillBuff flips the hero's UseSkillStep between 0 and 1. A
 * cast at step 0 resets the skill timer and places a trigger zone at the aimed point through
 * createSailmasterSkillBuff2. Any other step goes back to 0 and runs createSailmasterSkillBuff1,
 * which heals and reduces damage for allies and friendly ores within range 3. The zone buffs
 * teammates and debuffs enemies only while they overlap it. createSailmasterBeSkillBuff heals
 * allies and ores within range 4 on each effect tick.
 */
using UnityEngine;
using ProtoBuf;
using System.Collections.Generic;
public class SailmasterSkillFactory {
    public static BuffBase createSailmasterSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0.0f) {
        BuffBase buff = new BuffBase();
        if (0 == toHero.UseSkillStep) {
            toHero.UseSkillStep++;
            toHero.getSkillManager().resetSkillTime(false,1);
            buff = createSailmasterSkillBuff2(buffParam, toHero, fromHero, val);
        } else {
            toHero.UseSkillStep = 0;
            buff = createSailmasterSkillBuff1(buffParam, toHero, fromHero, val);
        }
        return buff;
    }

    public static BuffBase createSailmasterSkillBuff1(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0.0f) {
        toHero.SetAnimation("rifleshoot2-1", false);
        BuffBase buff = new BuffBase();
        buff.Type = 114899;
        buff.Time = 0.1f;

        int id;

        // Each friendly ore in range gets its own timed object, whose update heals it once per
        // accumulated second. index is copied so that each closure keeps its own ore.
        List<Ore> allFriendOreArr = SingtonMgr.gameManager.getFriendOreArrInnerDis(fromHero, 3);
        for (int i = 0; i < allFriendOreArr.Count; i++) {
            int index = i;
            GameObject skillEffect = new GameObject();
            ObjectController objCtrl = SingtonMgr.objectFactory.createObject(skillEffect);
            objCtrl.Time = BaseData.SubBuffBaseMap[148][114803].Time;
            objCtrl.updateFunc = delegate(float time_) {
                objCtrl.ExtTime += time_;
                if (objCtrl.ExtTime >= 1.0f) {
                    objCtrl.ExtTime = 0.0f;
                    // The ore is checked on each tick because it can die or be removed while the
                    // timer runs.
                    if (null != allFriendOreArr[index] && allFriendOreArr[index].Alive) {
                        // The heal is the ore's max HP times the configured percent, rounded up:
                        // 1000 max HP at 5 gives 50. Ores of type 4 are capped by a separate
                        // config value.
                        float addVal = Mathf.Ceil(allFriendOreArr[index].oreAttr.MaxHp * BaseData.SubBuffBaseMap[148][114803].Effect / 100.0f);
                        if (4 == allFriendOreArr[index].oreType) {
                            addVal = Mathf.Min(addVal, BaseData.SubBuffBaseMap[3009][1300013].Effect);
                        }
                        allFriendOreArr[index].oreAttr.addHp(addVal);
                    }
                }
            };
        }
        List<HeroBase> allFriendHeroArr = SingtonMgr.gameManager.getfriendHeroArrInnerDis(fromHero, 3);
        for (int i = 0; i < allFriendHeroArr.Count; i++) {
            allFriendHeroArr[i].buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerBuff(new BuffParam(114803, BaseData.SubBuffBaseMap[148][114803].Effect / 100.0f, BaseData.SubBuffBaseMap[148][114803].Time, BaseData.SubBuffBaseMap[148][114808].Time), allFriendHeroArr[i], toHero, 0.0f));
            // The caster gets the 114802 damage-reduction entry and every other ally gets 114801,
            // each with its own config effect and time.
            id = (allFriendHeroArr[i].RUid == fromHero.RUid)?114802:114801;
            allFriendHeroArr[i].buffManager.addBuff(CommonSkillFactory.createCommonSubDamagePerBuff(new BuffParam(id, BaseData.SubBuffBaseMap[148][id].Effect / 100.0f, BaseData.SubBuffBaseMap[148][id].Time), allFriendHeroArr[i], toHero, 0.0f));
        }
        return buff;
    }

    public static BuffBase createSailmasterSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val) {
        toHero.SetAnimation("rifleshoot2-2", false);
        BuffBase buff = new BuffBase();
        buff.Type = 114897;
        buff.Time = 0.1f;
        
        Vector2 mouseRPos = new Vector2(toHero.mousePosX, toHero.mousePosY);
        Vector2 nowPos = toHero.getRPosition();
        // The aim point is the mouse position. If it is farther than 6 units away, it is pulled
        // back to 6 units along the same direction.
        float dis = Mathf.Sqrt(Mathf.Pow(mouseRPos.x - nowPos.x, 2) + Mathf.Pow(mouseRPos.y - nowPos.y, 2));
        if (dis > 6.0f) {
            Vector2 dr = mouseRPos - nowPos;
            // Vector2.Angle is unsigned (0 to 180), so the sign is restored when the mouse is
            // below the hero. For example, a hero at (0,0) and the mouse at (0,-10) give 90, which
            // is negated to -90 and yields the point (0,-6).
            float angle = Vector2.Angle(dr, Vector2.right);
            if (nowPos.y - mouseRPos.y > 0.00001f) {
                angle = -angle;
            }
            // Converts degrees to radians (pi/180).
            float ra = 0.017453292f * angle;
            mouseRPos = nowPos + new Vector2(6.0f * Mathf.Cos(ra), 6.0f * Mathf.Sin(ra));

        }

        string effect_= "effect_areaEffect167";
        if (170 == toHero.SkinId) {
            effect_ = "effect_areaEffect170";
        }
        GameObject skillEffect = SingtonMgr.effectFactory.createEffect(effect_);
        skillEffect.transform.position = mouseRPos;
        ObjectController objCtrl = SingtonMgr.objectFactory.createObject(skillEffect, true);
        objCtrl.Owner = toHero;
        // The zone object lasts 5, and its trigger is a 2.5 by 7 rectangle masked to the hero bit.
        objCtrl.Time = 5;
        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = skillEffect;
        atkBody.EventDispter = objCtrl;
        atkBody.GravitySacel = 0;
        atkBody.Pos = mouseRPos;
        ShapeInfo shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Rect;
        shapeInfo.isTrigger = true;
        shapeInfo.width = 2.5f;
        shapeInfo.height = 7.0f;
        shapeInfo.categoryBit = Constant.BulletBit;
        shapeInfo.maskBit = (int)Constant.HeroBit;
        
        atkBody.createShape(shapeInfo);
        objCtrl.MBody = atkBody;
        objCtrl.contactBeginFunc = delegate(ConcactInfo info) {
            // Picks whichever body of the pair is not the zone itself.
            PhysicsBody otherBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (otherBody.MGameObject && otherBody.MGameObject.CompareTag("Hero")) {
                HeroBase hb = otherBody.MGameObject.GetComponent<HeroBase>();
                if(null != hb) {
                    // Teammates get an attack boost, and enemies get a percent HP drain and a
                    // slow, all with duration 5. Leaving the zone ends them early through
                    // contactEndFunc.
                    if (toHero.TeamId == hb.TeamId) {
                        hb.buffManager.addBuff(CommonSkillFactory.createCommonAttackComeupPerBuff(new BuffParam(114804, BaseData.SubBuffBaseMap[148][114804].Effect / 100.0f, 5), hb, fromHero, 0));
                    } else {
                        hb.buffManager.addBuff(CommonSkillFactory.createCommonSubBloodPerBuff(new BuffParam(114805, BaseData.SubBuffBaseMap[148][114805].Effect / 100.0f, 5, BaseData.SubBuffBaseMap[148][114805].Time), hb, fromHero, 0));
                        hb.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(114806, BaseData.SubBuffBaseMap[148][114806].Effect / 100.0f, 5), hb, fromHero, 0));
                    }
                }                
            }    
        };
        // Removes the same buff types that were added on entry, split by team in the same way.
        objCtrl.contactEndFunc = delegate(ConcactInfo info) {
            PhysicsBody otherBody = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (otherBody.MGameObject && otherBody.MGameObject.CompareTag("Hero")) {
                HeroBase hb = otherBody.MGameObject.GetComponent<HeroBase>();
                if (null != hb) { 
                    if (toHero.TeamId == hb.TeamId) {
                        hb.buffManager.endBuffByType(114804);
                    } else {
                        hb.buffManager.endBuffByType(114805);
                        hb.buffManager.endBuffByType(114806);
                    }
                }
            }    
        };
        return buff;
    }

    public static BuffBase createSailmasterBeSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0.0f) {
        BuffBase buff = new BuffBase();
        buff.Type = 114901;
        // EffectTime is read from entry 114902, while the heal amount is read from entry 114901.
        buff.EffectTime = BaseData.SubBuffBaseMap[149][114902].Time;

        List<HeroBase> allFriendHeroArr = new List<HeroBase>();
        List<Ore> allFriendOreArr = new List<Ore>();

        buff.effectFunc = delegate {
            // Allies and ores are queried again on every tick, so heroes that enter range 4 are
            // picked up.
            allFriendHeroArr = SingtonMgr.gameManager.getfriendHeroArrInnerDis(fromHero, 4);
            for (int i = 0; i < allFriendHeroArr.Count; i++) {
                allFriendHeroArr[i].getAttrManager().addHp(BaseData.SubBuffBaseMap[149][114901].Effect);
                // A HeroState event is dispatched only when the local player is the caster and the
                // healed hero belongs to another player.
                if (fromHero.Uid == AppDelegate.UID && allFriendHeroArr[i].Uid != AppDelegate.UID) {
                    DmgDetail detail = new DmgDetail(fromHero.Uid, allFriendHeroArr[i].Uid, 3, BaseData.SubBuffBaseMap[149][114901].Effect);
                    detail.Pos = allFriendHeroArr[i].transform.position;
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, detail));
                }
            }
            allFriendOreArr = SingtonMgr.gameManager.getFriendOreArrInnerDis(fromHero, 4);
            for (int i = 0; i < allFriendOreArr.Count; i++) {
                float addVal = BaseData.SubBuffBaseMap[149][114901].Effect;
                // Ores of type 4 get the flat heal capped by the same config value used in the
                // active skill.
                if (4 == allFriendOreArr[i].oreType) {
                    addVal = Mathf.Min(addVal, BaseData.SubBuffBaseMap[3009][1300013].Effect);
                }
                allFriendOreArr[i].oreAttr.addHp(addVal);
            }
            return true;
        };
        return buff;
    }
}
