/*
 * Builds a buff whose start spawns a half-circle trigger zone at the hero for the buff's duration.
 * Enemy heroes inside the zone receive buffs 10008 and 10021, which are removed when they leave.
 * Enemy bullets that touch the zone explode, and teammates, friendly bullets and other tags are
 * ignored.
 */
using UnityEngine;
using ProtoBuf;
public class TGSkillFactory {

    public static BuffBase createBuff37(HeroBase hc_, BuffBaseVo buffData) {
        BuffBase buffBase = new BuffBase(buffData);
        buffBase.startFunc = delegate {                  
            string eName = "effect_tg";
            if (90 == hc_.SkinId) {
                eName = "effect_tg_90";
            }
            GameObject eff = SingtonMgr.effectFactory.createEffect(eName);
            eff.tag = "HitObj";
            GameUtil.resetColorForTeam(eff, (int)hc_.TeamId);
            Vector3 heroPos = hc_.getRPosition();                                    
            eff.transform.position = heroPos;
            eff.name = eName;
            ObjectController skillObjCtrl_ = SingtonMgr.objectFactory.createObject(eff, true);
            // The zone lives as long as this buff's Time, which is read when the buff starts.
            skillObjCtrl_.Time = (float)buffBase.Time;
            skillObjCtrl_.Owner = hc_;            
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = eff;
            mBody.EventDispter = skillObjCtrl_;
            mBody.GravitySacel = 0;
            mBody.IsStatic = false;
            // The body sits 1 unit below the hero with offsetY -2. Its radius-5 half circle is
            // masked to heroes, bullets, props and other hit objects.
            mBody.Pos = new Vector2(heroPos.x, heroPos.y - 1.0f);
            mBody.offsetY = -2.0f;
            mBody.MObjectController = skillObjCtrl_;
            ShapeInfo shapeInfo = new ShapeInfo();
            shapeInfo.type = ShapeType.HalfCircle;
            shapeInfo.isTrigger = true;
            shapeInfo.radius = 5.0f;            
            shapeInfo.categoryBit = Constant.HitObjBit;
            shapeInfo.maskBit = Constant.HeroBit + Constant.BulletBit + Constant.PropBit + Constant.HitObjBit;
            mBody.createShape(shapeInfo);
            skillObjCtrl_.MBody = mBody;
            skillObjCtrl_.contactBeginFunc = delegate(ConcactInfo info) {
                PhysicsBody otherBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
                if (null == otherBody.MGameObject) return;
                if (otherBody.MGameObject.CompareTag("Hero")) {
                    HeroBase toHero = otherBody.MGameObject.GetComponent<HeroBase>();
                    // Only enemies are affected: 10008 with value 50 for 3, and 10021 with value
                    // 0.2 for 5, both created through SkillFactory with this hero as the source.
                    if (toHero.TeamId != hc_.TeamId) {
                        toHero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10008, 50, 3), toHero, hc_));
                        toHero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10021, 0.2f, 5), toHero, hc_));
                    }                    
                } else if (otherBody.MGameObject.CompareTag("Bullet")) {
                    AttackController attackController = otherBody.MGameObject.GetComponent<AttackController>();
                    // Bullets with no owner or a friendly owner are left alone.
                    if (null != attackController.Owner && attackController.Owner.TeamId != hc_.TeamId) {                        
                        attackController.OnHitExplode();
                    }
                }
            };

            // On exit only enemy heroes are handled, ending the same two buff types that were
            // added on entry.
            skillObjCtrl_.contactEndFunc = delegate(ConcactInfo info) {
                PhysicsBody otherBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
                if (null == otherBody.MGameObject) return;
                if (otherBody.MGameObject.CompareTag("Hero")) {
                    HeroBase toHero = otherBody.MGameObject.GetComponent<HeroBase>();
                    if (toHero.TeamId != hc_.TeamId) {
                        toHero.buffManager.endBuffByType(10008);
                        toHero.buffManager.endBuffByType(10021);
                    }
                }
            };            
            return true;
        };
        return buffBase;
    }
}
