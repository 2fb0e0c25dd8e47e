/*
 * Builds the two alternating stages of this hero's skill as buffs. createDajiSkillBuff toggles
 * UseSkillStep and chooses a stage. The first stage is a rect strike ahead of the hero that
 * damages whatever it touches and puts devils on enemy heroes. The second stage pins the hero in
 * place and records each devil host's position when it starts. When it ends, it spawns a circle at
 * the hero, a large multi-shape mirror that hits each enemy hero, tower and ore once, and one line
 * per devil. Sizes and multipliers come from sub-buff table key 189.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;

public class DaJikillFactory
{
    public static BuffBase createDajiSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // Step 0 builds the first stage and moves to 1. Any other value resets to 0 and builds the
        // second stage, so successive calls alternate.
        if (toHero.UseSkillStep == 0)
        {
            toHero.UseSkillStep += 1;

            toHero.getSkillManager().resetSkillTime(false, 1);
            return createDajiSkillBuff1(buffParam, toHero, fromHero);
        }
        toHero.UseSkillStep = 0;
        return createDajiSkillBuff2(buffParam, toHero, fromHero);
    }

    public static BuffBase createDajiSkillBuff1(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Type = 118901;
        buff.Effect = 1;
        buff.DelayTime = 0.3f;
        buff.Time = 0.5f;
        // Turning and attacking are locked as soon as the buff is built, not when it starts;
        // endFunc unlocks both.
        toHero.stopTurnDirDegree = true;
        toHero.BCanAttack = false;
        toHero.SetAnimation("rifleshoot2_1", false, 2);
        AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[81][2]));        
        buff.startFunc = delegate ()
        {
            // Rect width and height in world units are the table Effect over 100; e.g. 250 gives
            // 2.5.
            var radianA = (float)BaseData.SubBuffBaseMap[189][118902].Effect / 100.0f;
            var radianB = (float)BaseData.SubBuffBaseMap[189][118903].Effect / 100.0f;
            // The rect centre sits half its width plus 0.3 ahead in the facing direction; e.g.
            // width 2.5 puts it 1.55 from the hero, so its near edge is 0.3 away.
            var atkObjCtrl = GameUtil.createObjectCtrlAttachBody(toHero, string.Format("Effect_firstSkill_daji{0}", toHero.SkinId), 0.5f, 0, false, new Vector2(toHero.MBody.Pos.x + toHero.FaceDir * (radianA / 2 + 0.3f), toHero.MBody.Pos.y), ShapeType.Rect, true, radianA, radianB, Constant.BulletBit, Constant.HeroBit);
            float scaleX = 1f;
            float scaleY = 1f;
            // Only skins 236 and 237 scale the effect, by rect size over fixed divisors. For
            // example, width 3.2 on skin 236 gives scaleX 3.2 / 1.6 = 2. Other skins keep scale 1.
            if (toHero.SkinId == 236)
            {
                scaleX = radianA / 1.6f;
                scaleY = radianB / 0.65f;
            }else if(toHero.SkinId == 237)
            {
                scaleX = radianA / 2.2f;
                scaleY = radianB / 1.1f;
            }
            atkObjCtrl.MGameObject.transform.localScale = new Vector3(scaleX, scaleY, 1.0f);
            atkObjCtrl.contactBeginFunc = delegate (ConcactInfo info)
            {
                // Takes whichever body of the contact pair is not the strike itself.
                var body = (info.Body1.Id == atkObjCtrl.MBody.Id) ? info.Body2 : info.Body1;
                if (null != body.MGameObject)
                {
                    if (body.MGameObject.CompareTag("Hero"))
                    {
                        var targetHc = body.MGameObject.GetComponent<HeroBase>();
                        // Only enemy heroes get a devil, and only when the caster is a DaJiHero.
                        // The damage call below runs for any touched object with a GameObject,
                        // whatever its tag.
                        if(targetHc != null && targetHc.TeamId != toHero.TeamId)
                        {
                            var daJiHero = toHero as DaJiHero;
                            if (daJiHero)
                            {
                                daJiHero.createDaJiDeveil(targetHc);
                            }
                        }
                    }
                    // Damage multiplier is Effect over 100; e.g. 150 gives 1.5.
                    GameUtil.takeDamageWithBadGameObject(toHero, body.MGameObject, true, (float)BaseData.SubBuffBaseMap[189][118901].Effect/100, 0);
                }
            };
            return true;
        };
        buff.endFunc = delegate ()
        {
            toHero.stopTurnDirDegree = false;
            toHero.BCanAttack = true;
            return true;
        };
        return buff;
    }
    public static BuffBase createDajiSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buff = new BuffBase();
        buff.Type = 118906;
        buff.Effect = 1;
        buff.Time = 0.52f;
        AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[81][3]));
        // Null when the caster is not a DaJiHero; the devil capture, the once-per-target mirror
        // hits and the small mirrors are then all skipped.
        var daJiHero = toHero as DaJiHero;

        // Shared by both delegates. startFunc records each devil host's position, and endFunc
        // reads it back to place and aim the small mirrors.
        Dictionary<string, Vector2> devilTargetUidDic = new Dictionary<string, Vector2>();
        buff.startFunc = delegate ()
        {
            toHero.SetAnimation("rifleshoot2_2", false, 2);
            toHero.Stop = true;
            toHero.resetXYSpeed();
            toHero.setGravitySacel(0);
            toHero.setMoving(false);
            if (daJiHero)
            {
                for (int i = 0; i < daJiHero.ownDevilArr.Count; ++i)
                {
                    // Keyed by host uid, so two devils on one host record a single position.
                    if (!devilTargetUidDic.ContainsKey(daJiHero.ownDevilArr[i].AttachHero.Uid))
                    {
                        devilTargetUidDic.Add(daJiHero.ownDevilArr[i].AttachHero.Uid, daJiHero.ownDevilArr[i].AttachHero.getRPosition());
                    }
                }
            }
            return true;
        };
        buff.endFunc = delegate ()
        {
            toHero.Stop = false;
            toHero.setGravitySacel(1);
            toHero.setVelocityY(1);
            // A circle body at the hero's current position, damaging anything it touches with
            // multiplier 118907 over 100.
            var nearObjectController = GameUtil.createObjectCtrlAttachBody(toHero, string.Empty, 0.5f, 0f, false, toHero.MBody.Pos, ShapeType.Circle, true, 1, 0, Constant.BulletBit, Constant.HeroBit);
            if (nearObjectController != null)
            {
                nearObjectController.contactBeginFunc = delegate (ConcactInfo info)
                {
                    var body = (info.Body1.Id == nearObjectController.MBody.Id) ? info.Body2 : info.Body1;
                    GameUtil.takeDamageWithBadGameObject(toHero, body.MGameObject, true, (float)BaseData.SubBuffBaseMap[189][118907].Effect / 100, 0);
                };
            }

            var eff = SingtonMgr.effectFactory.createEffect(string.Format("Effect_secondSkillBig_daji{0}", toHero.SkinId));
            var bigMirrorObjectController = SingtonMgr.objectFactory.createObject(eff, true);
            bigMirrorObjectController.Time = 1.0f;
            bigMirrorObjectController.Owner = toHero;
            // Sprite scale comes from configured width and height over fixed divisors. radianB
            // also lifts the body by 1.1 times its value.
            float radianA = (float)BaseData.SubBuffBaseMap[189][118909].Effect / 250;
            float radianB = (float)BaseData.SubBuffBaseMap[189][118910].Effect / 336;
            var bigBody = PhysicsWorld.Instance.createBody();
            bigBody.MGameObject = eff;
            bigBody.GravitySacel = 0;
            bigBody.EventDispter = bigMirrorObjectController;                        
            bigBody.IsStatic = false;
            // The body is placed Effect 118906 over 100 units ahead in the facing direction.
            bigBody.Pos = new Vector2(toHero.MBody.Pos.x + toHero.FaceDir * (float)BaseData.SubBuffBaseMap[189][118906].Effect/100, (toHero.MBody.Pos.y + radianB * 1.1f));
            bigBody.BodyCollider2D = eff.GetComponent<PolygonCollider2D>();
            eff.transform.localScale = new Vector3(toHero.FaceDir * radianA, radianB, 1);

            // The height Effect is split into whole one-unit slices plus a remainder; e.g. 350
            // gives expendCount 3 and consumeDis 0.5.
            int expendCount = (int)((float)BaseData.SubBuffBaseMap[189][118910].Effect/100);
            float consumeDis = ((float)BaseData.SubBuffBaseMap[189][118910].Effect - 100 * expendCount) / 100.0f;
            // Slices stack upward from -expendCount/2 in steps of 1, each shifted 0.3 further in
            // the facing direction. With 3 slices the Y offsets are -1.5, -0.5 and 0.5, and the X
            // offsets are 0, 0.3 and 0.6 times FaceDir.
            float offsetY = -expendCount / 2f;
            float offsetX = 0;
            for (int i = 0; i < expendCount; ++i)
            {
                var shapeOne = new ShapeInfo();
                shapeOne.type = ShapeType.Rect;
                shapeOne.width = (float)BaseData.SubBuffBaseMap[189][118909].Effect /100.0f;
                shapeOne.height = 1;
                shapeOne.offsetX = offsetX;
                shapeOne.offsetY = offsetY;
                shapeOne.isTrigger = true;
                shapeOne.categoryBit = Constant.BulletBit;
                shapeOne.maskBit = Constant.HeroBit;
                bigBody.createShape(shapeOne);
                offsetY += 1;
                offsetX += toHero.FaceDir * 0.3f;
            }

            // The remainder slice goes above the last whole slice, at (0.9 * FaceDir, 1.5) in the
            // 350 example. A whole-number height gives it height 0.
            var shape = new ShapeInfo();
            shape.type = ShapeType.Rect;
            shape.width = (float)BaseData.SubBuffBaseMap[189][118909].Effect / 100.0f;
            shape.height = consumeDis;
            shape.offsetX = offsetX;
            shape.offsetY = offsetY;
            shape.isTrigger = true;
            shape.categoryBit = Constant.BulletBit;
            shape.maskBit = Constant.HeroBit;
            bigBody.createShape(shape);
            bigMirrorObjectController.MBody = bigBody;


            // Clearing when each cast's end phase runs makes the once-per-target rule hold per
            // mirror, not for the hero's lifetime.
            if (daJiHero)
            {
                daJiHero.bigMirrorHadAtkUidArr.Clear();
                daJiHero.bigMirrorHadAtkOreIdArr.Clear();
                daJiHero.bigMirrorHadAtkTowerIdArr.Clear();
            }
            bigMirrorObjectController.contactBeginFunc = delegate (ConcactInfo info)
            {
                
                var body = (info.Body1.Id == bigMirrorObjectController.MBody.Id) ? info.Body2 : info.Body1;
                if (null == body.MGameObject)
                {
                    return;
                }
                if (body.MGameObject.CompareTag("Hero"))
                {
                    var targetHc = body.MGameObject.GetComponent<HeroBase>();
                    if (targetHc != null && targetHc.TeamId != toHero.TeamId)
                    {
                        // The uid list stops the multi-slice body from damaging a hero once per
                        // overlapping slice. Without a DaJiHero caster no hit lands here at all.
                        if(daJiHero && !daJiHero.bigMirrorHadAtkUidArr.Contains(targetHc.Uid))
                        {
                            daJiHero.bigMirrorHadAtkUidArr.Add(targetHc.Uid);

                            // A temporary GameObject carries a skill-flagged AttackController with
                            // the mirror multiplier, is passed to getHurt, then destroyed.
                            var atkObj = new GameObject();
                            var atk = atkObj.AddComponent<AttackController>() as AttackController;
                            atk.isSkill = true;
                            atk.DamageMult = (float)BaseData.SubBuffBaseMap[189][118907].Effect / 100;
                            atk.setOwner(toHero, false);
                            targetHc.getHurt(atk);
                            Object.Destroy(atkObj);
                        }
                        
                    }
                }else if (body.MGameObject.CompareTag("Tower"))
                {
                    Tower tower = body.MGameObject.GetComponent<Tower>() as Tower;
                    if (tower != null && tower.TeamId != toHero.TeamId)
                    {
                        // Towers are deduplicated by Id in their own list, separate from hero uids
                        // and ore ids.
                        if(daJiHero && !daJiHero.bigMirrorHadAtkTowerIdArr.Contains(tower.Id))
                        {
                            daJiHero.bigMirrorHadAtkTowerIdArr.Add(tower.Id);
                            var atkObj = new GameObject();
                            var atk = atkObj.AddComponent<AttackController>() as AttackController;
                            atk.isSkill = true;
                            atk.DamageMult = (float)BaseData.SubBuffBaseMap[189][118907].Effect / 100;
                            atk.setOwner(toHero, false);
                            tower.getHurt(atk);
                            Object.Destroy(atkObj);
                        }
                    }
                }else if (body.MGameObject.CompareTag("Ore"))
                {
                    Ore ore = body.MGameObject.GetComponent<Ore>() as Ore;
                    if (ore != null && ore.TeamId != toHero.TeamId)
                    {
                        // Ore follows the same once-per-cast rule, keyed by ore Id.
                        if (daJiHero && !daJiHero.bigMirrorHadAtkOreIdArr.Contains(ore.Id))
                        {
                            daJiHero.bigMirrorHadAtkOreIdArr.Add(ore.Id);
                            var atkObj = new GameObject();
                            var atk = atkObj.AddComponent<AttackController>() as AttackController;
                            atk.isSkill = true;
                            atk.DamageMult = (float)BaseData.SubBuffBaseMap[189][118907].Effect / 100;
                            atk.setOwner(toHero, false);
                            ore.getHurt(atk);
                            Object.Destroy(atkObj);
                        }
                    }
                }
            };            

            // Small-mirror sprite scale for skins 236 and 237 is Effect 118912 over a fixed
            // divisor; other skins use 1.
            if (daJiHero)
            {
                float scale = 1;
                if (toHero.SkinId == 236)
                {
                    scale = (float)BaseData.SubBuffBaseMap[189][118912].Effect / 82;
                }else if (toHero.SkinId == 237)
                {
                    scale = (float)BaseData.SubBuffBaseMap[189][118912].Effect / 120;
                }
                for (int i = 0; i < daJiHero.ownDevilArr.Count; ++i)
                {
                    // Only hosts recorded at start get a mirror, so a devil added during the stage
                    // is skipped.
                    if (devilTargetUidDic.ContainsKey(daJiHero.ownDevilArr[i].AttachHero.Uid))
                    {
                        // The direction runs from the recorded position to the current one.
                        // Vector3.Angle is unsigned, from 0 to 180, so it is negated when the host
                        // has moved down. A host that has not moved gives a zero vector, and the
                        // angle is 0.
                        Vector3 direction = daJiHero.ownDevilArr[i].AttachHero.getRPosition() - devilTargetUidDic[daJiHero.ownDevilArr[i].AttachHero.Uid];
                        var angle = Vector3.Angle(direction, Vector3.right);
                        if(daJiHero.ownDevilArr[i].AttachHero.getRPosition().y < devilTargetUidDic[daJiHero.ownDevilArr[i].AttachHero.Uid].y)
                        {
                            angle = -angle;
                        }
                        var smallEff = SingtonMgr.effectFactory.createEffect(string.Format("Effect_secondSkillMiniBack_daji{0}", toHero.SkinId));
                        var smallObjectContrller = SingtonMgr.objectFactory.createObject(smallEff, true);
                        smallObjectContrller.Time = 1.0f;
                        smallObjectContrller.Owner = toHero;                       
                        var smallBody = PhysicsWorld.Instance.createBody();
                        smallBody.MGameObject = smallEff;
                        smallBody.EventDispter = smallObjectContrller;
                        smallBody.GravitySacel = 0;
                        smallBody.IsStatic = false;
                        // Each line starts at the recorded position and extends Effect over 100
                        // units along the angle. For example, Effect 400 at 90 degrees ends at
                        // offset (0, 4).
                        smallBody.Pos = devilTargetUidDic[daJiHero.ownDevilArr[i].AttachHero.Uid];
                        var shapeMini = new ShapeInfo();
                        shapeMini.type = ShapeType.Line;
                        shapeMini.offsetXp1 = 0;
                        shapeMini.offsetYp1 = 0;
                        shapeMini.offsetXp2 = (float)BaseData.SubBuffBaseMap[189][118912].Effect / 100.0f * Mathf.Cos(Constant.PI_DIV_180 * angle);
                        shapeMini.offsetYp2 = (float)BaseData.SubBuffBaseMap[189][118912].Effect / 100.0f * Mathf.Sin(Constant.PI_DIV_180 * angle);
                        shapeMini.isTrigger = true;
                        shapeMini.categoryBit = Constant.BulletBit;
                        shapeMini.maskBit = Constant.HeroBit;
                        smallBody.createShape(shapeMini);
                        smallObjectContrller.MBody = smallBody;

                        smallEff.transform.localScale = new Vector3(scale, scale, 1.0f);
                        // The sprite gets the line angle minus 90 degrees, while the collider
                        // above uses the unadjusted angle.
                        angle -= 90;
                        smallEff.transform.rotation = Quaternion.Euler(0, 0, angle);
                        smallObjectContrller.contactBeginFunc = delegate (ConcactInfo info)
                        {
                            var body = (info.Body1.Id == smallObjectContrller.MBody.Id) ? info.Body2 : info.Body1;
                            GameUtil.takeDamageWithBadGameObject(toHero, body.MGameObject, true, (float)BaseData.SubBuffBaseMap[189][118908].Effect / 100, 0);
                        };
                    }
                }
            }



            return true;
        };
        return buff;
    }

}
