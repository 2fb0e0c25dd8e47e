/*
 * Defines one hero's skill sequence on the shared HeroController. A projectile flies at a fixed
 * angle and damages what it touches. A dash-back either starts the retreat or, on arrival, damages
 * nearby enemy heroes. A pair of calls brackets a sprint attack. The projectile's first enemy-hero
 * hit stores that hero in ZhaoYunHeroTarget, sets useSkillStep to 1 and resets a skill timer,
 * which is the state later steps work from. createZhaoYunBeforeSprintAtk must be followed by
 * createZhaoYunAfterSprintAtk, since only the latter restores gravity, the collision mask and
 * attackability.
 */
using UnityEngine;
using System;
using protocol;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class HeroController : HeroBase, IPhysicsEvent
{
    /** @brief 创建镣铐特殊技能*/
    public void createZhaoYunHeroSkill(float degree)
    {
        // Skin 183 swaps in a different effect prefab; every other skin uses the default one.
        string skillId = "skillBullet_zhaoyun175";
        if (skinId == 183)
        {
            skillId = "skillBullet_zhaoyun183";
        }
        GameObject skillBullet = SingtonMgr.effectFactory.createEffect(skillId);
        // Only x and y are forced to 3; z keeps the prefab's scale.
        Vector3 vect = skillBullet.transform.localScale;
        vect.x = 3; vect.y = 3;
        skillBullet.transform.localScale = vect;
        skillBullet.transform.position = getRPosition();
        // This rotation is replaced further down once AttackDeg is added to the angle.
        skillBullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, degree));
        ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(skillBullet);
        // Time is set to 0 later if the bullet meets an enemy-owned HitObj.
        atkObjCtrl.Time = 1f;
        PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
        atkBody.MGameObject = skillBullet;
        atkBody.EventDispter = atkObjCtrl;
        // With zero gravity scale the bullet keeps the straight velocity set below instead of
        // falling.
        atkBody.GravitySacel = 0f;
        atkBody.IsStatic = false;
        atkBody.Pos = skillBullet.transform.position;
        ShapeInfo atkShape = new ShapeInfo();
        atkShape.type = ShapeType.Circle;
        atkShape.isTrigger = true;
        atkShape.radius = 0.6f;
        atkShape.categoryBit = Constant.BulletBit;
        // The masks are summed, which equals a bitwise OR only while the three constants are
        // distinct single bits.
        atkShape.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
        atkBody.createShape(atkShape);
        atkObjCtrl.MBody = atkBody;
        // Speed is always 18; only the direction varies. Example: degree 30 and AttackDeg 0 give
        // rad ≈ 0.524 and velocity ≈ (15.6, 9.0).
        float rad = Mathf.Deg2Rad * (degree + AttackDeg);
        skillBullet.transform.rotation = Quaternion.Euler(0, 0, degree + AttackDeg);
        atkObjCtrl.setVelocity(18f * Mathf.Cos(rad), 18f * Mathf.Sin(rad));
        atkObjCtrl.contactBeginFunc = (ConcactInfo info) =>
        {
            // A contact pair has no fixed order, so the struck body is whichever one is not this
            // bullet.
            PhysicsBody body = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
            if (body.MGameObject)
            {
                // A temporary GameObject carries the AttackController passed to getHurt and is
                // destroyed at the end of the handler whichever branch ran. DamageMult reads the
                // table Effect as a percentage, so an Effect of 150 gives 1.5.
                GameObject ownerObj = new GameObject();
                AttackController attackCtrl = ownerObj.AddComponent<AttackController>();
                attackCtrl.setOwner(this, false);
                attackCtrl.isSkill = true;
                attackCtrl.DamageMult = (float)BaseData.SubBuffBaseMap[156][115601].Effect / 100f;
                if (body.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hitHB = body.MGameObject.GetComponent<HeroBase>();
                    if (TeamId != hitHB.TeamId)
                    {
                        // Only an enemy-hero hit calls recovery on the bullet; tower and ore hits
                        // leave it flying and can damage several targets.
                        hitHB.getHurt(attackCtrl, 1);
                        atkObjCtrl.recovery();
                        // Only the first enemy hero hit becomes the target. While
                        // ZhaoYunHeroTarget is set, later hits still deal damage but do not
                        // restart the skill step or timer.
                        if (ZhaoYunHeroTarget == null)
                        {
                            ZhaoYunHeroTarget = hitHB;
                            useSkillStep = 1;
                            getSkillManager().resetSkillTime(false,1);
                        }
                    }
                }
                else if (body.MGameObject.CompareTag("Tower"))
                {
                    Tower tower = body.MGameObject.GetComponent<Tower>();
                    if (tower != null && tower.TeamId != (int)TeamId)
                    {
                        tower.getHurt( attackCtrl);
                    }
                }
                else if (body.MGameObject.CompareTag("Ore"))
                {
                    Ore ore = body.MGameObject.GetComponent<Ore>();
                    if (ore != null && ore.TeamId != (int)TeamId)
                    {
                        ore.getHurt(attackCtrl, 1);
                    }
                }
                else if (body.MGameObject.CompareTag("HitObj"))
                {
                    ObjectController objCtrl = body.MObjectController;
                    if (objCtrl != null && objCtrl.Owner != null && objCtrl.Owner.TeamId != TeamId)
                    {
                        // Touching an enemy-owned HitObj deals no damage; it only sets the
                        // bullet's Time to 0.
                        atkObjCtrl.Time = 0f;
                    }
                }
                UnityEngine.Object.Destroy(ownerObj);
            }
        };
    }

    public void createZhaoYunBack(bool bArrive)
    {
        // bArrive false starts the retreat; true ends it, stops movement and applies the arrival
        // damage.
        if (bArrive)
        {
            Stop = false;
            setVelocity(Vector2.zero);
            setMoving(false);
            // Key slots 1 and 2 are re-enabled only for the local player's hero.
            if (Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            Vector2 curRPos = getRPosition();
            foreach (var kv in HeroManger.Instance.heroMaps)
            {
                if (kv.Value.alive && kv.Value.TeamId != teamId)
                {
                    // Euclidean distance, inclusive at 3 units. An offset of (3, 0) gives 3 and is
                    // hit; an offset of (2.2, 2.2) gives about 3.11 and is not.
                    float dis = Mathf.Sqrt(Mathf.Pow(curRPos.x - kv.Value.getRPositionX(), 2) + Mathf.Pow(curRPos.y - kv.Value.getRPositionY(), 2));
                    if (dis <= 3f)
                    {
                        // Each enemy in range gets its own temporary owner object, destroyed right
                        // after its getHurt call.
                        GameObject ownerObj = new GameObject();
                        AttackController ac = ownerObj.AddComponent<AttackController>();
                        ac.setOwner(this, false);
                        ac.isSkill = true;
                        ac.DamageMult = (float)BaseData.SubBuffBaseMap[156][115603].Effect / 100f;
                        kv.Value.getHurt(ac, 1);
                        GameObject.Destroy(ownerObj);
                    }

                }
            }
        }
        else
        {
            // Moves away from the facing direction: with FaceDir 1 the x velocity is -20.
            setVelocityX(-FaceDir * 20);
            Stop = true;
            canControl = false;
        }
    }

    public void createZhaoYunBeforeSprintAtk()
    {
        // Setting shape 1's mask to 0 makes it collide with nothing, and CanBeAttack false keeps
        // hits off during the sprint. Both rely on MBody having at least two shapes.
        Stop = true;
        CanBeAttack = false;
        setGravitySacel(0f);
        MBody.Shapes[1].MaskBit = 0;
        setVelocity(Vector2.zero);
    }

    public void createZhaoYunAfterSprintAtk()
    {
        // Shape 1's mask is set to FloorBit alone; whatever mask it had before the sprint is not
        // restored.
        MBody.Shapes[1].MaskBit = Constant.FloorBit;
        Stop = false;
        setVelocity(Vector2.zero);
        setMoving(false);
        SetAnimation("rifleshoot2_1_2", false, 1);
        setGravitySacel(1f);
        CanBeAttack = true;
        // The rotation is cleared and the x scale's sign is set from faceDir. A scale.x of 2 with
        // faceDir -1 becomes -2, mirroring the node.
        rotateNode.transform.localRotation = Quaternion.Euler(0, 0, 0);
        Vector3 vect = rotateNode.transform.localScale;
        vect.x = Mathf.Abs(vect.x) * faceDir;
        rotateNode.transform.localScale = vect;
    }
}
