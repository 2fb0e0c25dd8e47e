/*
 * Drives a returning projectile that waits out a delay, then steers each update toward its owner's
 * position while its speed ramps up to a cap. It uses the custom physics world, not Unity physics,
 * to detect contacts: touching the owner heals them and ends the bullet, and touching an enemy
 * hero, tower or ore spawns an explosion, then a ripple 0.1 seconds later, and records that object
 * as the hero's target. setOwner must run before updates so the owner, physics body and hero link
 * exist. When the bullet ends, recovery and onFlyBackBulletCollideWithOwner clear or update shared
 * flags on the owning HeroController.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;

public class ThirdDragonPrinceFlyBackBulletController : AttackController, IPhysicsEvent
{
    CircleCollider2D bodyCollider;
    /// <summary>
    /// Seconds the bullet is held still before homing begins; lifeUpdate counts it down by each
    /// frame's delta.
    /// </summary>
    public float deleyFlyTime;
    /// <summary>
    /// Reused buffer for the bullet's own position, so lifeUpdate does not build a new vector each
    /// update.
    /// </summary>
    public Vector2 vecPos;
    public float curAngel;
    /// <summary>
    /// Current speed, raised by _detalVec on each homing update and clamped to maxVel, so maxVel
    /// set by setFlyVel is the speed cap.
    /// </summary>
    float vel = 30;
    float maxVel;
    float _detalVec;

    void Awake()
    { 
        bodyCollider = gameObject.GetComponent<CircleCollider2D>();
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = this.gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        // Both offset axes are scaled by localScale.x, and so is the radius below, so the body
        // assumes uniform scale.
        mBody.Pos = new Vector2(this.transform.position.x + bodyCollider.offset.x * this.transform.localScale.x, this.transform.position.y + bodyCollider.offset.y * this.transform.localScale.x);
        mBody.offsetX = bodyCollider.offset.x * this.transform.localScale.x;
        mBody.offsetY = bodyCollider.offset.y * this.transform.localScale.x;

        ShapeInfo info = new ShapeInfo();
        info.type = ShapeType.Circle;
        info.isTrigger = true;
        info.radius = bodyCollider.radius * this.transform.localScale.x;
        info.categoryBit = Constant.BulletBit;
        // The trigger hits heroes and hit objects; setOwner can swap the normal-object bit for the
        // skill-object bit.
        info.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
        mBody.createShape(info);
        vecPos = new Vector2();
    }
    public void setFlyVel(float flyVel, float addSpeedTime)
    {
        // Increment per update call, assuming about 0.017 s per update: flyVel 30 and addSpeedTime
        // 0.34 give 20 steps of 1.5. It is added once per lifeUpdate call whatever the real delta
        // is.
        _detalVec = flyVel / (addSpeedTime / 0.017f);
        vel = 0;
        maxVel = flyVel;
    }
    public void updateDeg(float rad)
    {
        // The velocity angle and body rotation take radians, while lifeUpdate gives the transform
        // the same angle in degrees.
        velAngle = rad;
        mBody.RotateRad = rad;
    }
    public override void lifeUpdate(float deltTime)
    {
        if (owner.Alive)
        {
            // During the delay the body is stopped, but lifeTime still advances below.
            if (deleyFlyTime > 0)
            {
                setVelocity(0,0);
                deleyFlyTime -= deltTime;
            }
            else
            {
                Vector2 v = owner.getRPosition();
                vecPos.x = transform.position.x;
                vecPos.y = transform.position.y;
                Vector2 vecLength = v - vecPos;
                // Within 0.1 units of the owner, setting lifeTime to time makes the check below
                // end the bullet this same update.
                if(Vector2.Distance(v, vecPos) <= 0.1f)
                {
                    lifeTime = time;
                }
                else
                {
                    curAngel = Vector2.Angle(vecLength, Vector2.right);//用来求2个位置的夹角 
                    // Vector2.Angle is unsigned, from 0 to 180, so the sign is flipped when the
                    // owner is below. With the bullet at (1,1) and the owner at (0,0) the angle is
                    // 135, flipped to -135, so the cosine and sine both point down and left.
                    if (v.y < transform.position.y)
                    {
                        curAngel = -curAngel;
                    }
                    float rad = Mathf.Deg2Rad * curAngel;

                    updateDeg(rad);
                    transform.rotation = Quaternion.Euler(new Vector3(0, 0, curAngel));
                    vel += _detalVec;
                    vel = Mathf.Min(vel, maxVel);
                    setVelocity(vel * Mathf.Cos(rad), vel * Mathf.Sin(rad));
                }
                    
            }
        }
        else
        {
            // With a dead owner the bullet is ended at once through the same lifetime check.
            lifeTime = time;
        }
        lifeTime += deltTime;
        if ((float)lifeTime >= (float)time)
        {
            // Recovery runs before the owner callback, so the hero's bullet reference is already
            // cleared when its flags change.
            recovery();
            onFlyBackBulletCollideWithOwner();
        }
    }

    public override void recovery()
    {
        base.recovery();

        HeroController playerHero = owner as HeroController;
        if (playerHero)
        {
            // Clears the hero's link to this bullet so the hero stops holding a recycled object.
            playerHero.thirdDragonPrinceflyBackBullet = null;
        }
    }

    public override void OnHitExplode()
    {
        Vector3 pos = transform.position;
        Quaternion q = Quaternion.Euler(0, 0, 0);
        GameObject go = SingtonMgr.effectFactory.createEffect(explosionRes);
        go.name = explosionRes;
        go.transform.position = pos;
        go.transform.localRotation = q;

        // The explosion is always spawned at the bullet, but the bullet is only removed when one
        // of the destroy flags is set.
        if (hitDestory || HitTgDestory)
        {      
            mBody.Active = false;     
            recovery();

            HeroController playerHero = owner as HeroController;
            if (playerHero)
            {
                playerHero.bThirdDragonPrinceHadNomalAtk = false;
            }
        }
    }

    void onFlyBackBulletCollideWithOwner()
    {
        HeroController playerHero = owner as HeroController;
        if (playerHero)
        {
            playerHero.bThirdDragonPrinceHadNomalAtk = false;

            // The bonus counter and cooldown reset apply only while the hero is under onrush.
            if (playerHero.bThirdDragonPrinceUnderOnrush)
            {
                playerHero.bThirdDragonPrinceCatchNormalAtkOnrush = true;
                playerHero.NThirdDragonPrinceGetDragonYuan += 1;
                playerHero.resetThirdDragonPrinceSkillCD();
            }
        }
    }

    public void onContactBegin(ConcactInfo info)
    {
        // The contact reports both bodies in either order, so the one that is not this bullet is
        // picked.
        PhysicsBody body = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
        if (null == body.MGameObject)
        {
            return;
        }
        if (body.MGameObject.CompareTag("Hero"))
        {
            HeroBase hc = body.MGameObject.GetComponent<HeroBase>();
            // Heroes on the owner's team other than the owner fall through both branches, so
            // nothing happens for them.
            if (hc.Uid == owner.Uid)
            {
                // Each attribute is cast to int before summing, then scaled by the table Effect
                // divided by 100. Effect 30 with 100.7, 50 and 20 gives 170 × 0.3 = 51 HP.
                float adsorbBlood = ((float)BaseData.SubBuffBaseMap[186][118601].Effect / 100f) * ((int)owner.getAttrManager().ApDamage + (int)owner.getAttrManager().AdDamage + (int)owner.getAttrManager().Damage);
                owner.getAttrManager().addHp(Mathf.Floor(adsorbBlood));

                recovery();
                onFlyBackBulletCollideWithOwner();

                GameObject addBloodEffect = SingtonMgr.effectFactory.createEffect("effect_addBlood");
                // The heal effect is parented to the owner's rotate node and returned to the pool
                // after 0.5 s.
                addBloodEffect.transform.parent = owner.rotateNode;
                addBloodEffect.transform.localRotation = Quaternion.Euler(0, 0, 0);
                addBloodEffect.transform.localPosition = new Vector3(0, 0.5f, 0f);
                addBloodEffect.transform.localScale = new Vector3(2, 2, 1);
             
                SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(
                    0.5f,
                    delegate{
                        PoolManager.Instance.RecoveryObj(addBloodEffect, null);
                    },1);
            }
            else if (hc.TeamId != owner.TeamId)
            {
                // The explosion is parented to the target so it follows it; the bullet itself is
                // not removed here.
                OnExplode(hc.rotateNode);
                HeroController tmpHero = owner as HeroController;
                if (tmpHero)
                {
                    //fly back bullet collide hero
                    SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(
                        0.1f,
                        delegate {
                        // The delegate reads hc's position when it runs 0.1 s later, not at
                        // contact time.
                        ThirdDragonPrinceSkillFactory.createThirdDragonPrinceRipple(tmpHero, hc.getRPosition());

                    },1);
                    tmpHero.targetOfDragonGunThirdDragonPrince = hc.gameObject;
                }
            }
        }
        else if (body.MGameObject.CompareTag("Tower"))
        {
            Tower tower = body.MGameObject.GetComponent<Tower>();
            if (tower.TeamId != owner.TeamId)
            {
                OnExplode(tower.transform);
                HeroController tmpHero = owner as HeroController;
                if (tmpHero)
                {
                    //fly back bullet collide tower
                    SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(
                        0.1f,
                        delegate {
                        ThirdDragonPrinceSkillFactory.createThirdDragonPrinceRipple(tmpHero, tower.getRPosition());
                    },1);
                    tmpHero.targetOfDragonGunThirdDragonPrince = tower.gameObject;
                }
            }
        }
        else if (body.MGameObject.CompareTag("Ore"))
        {
            if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE && owner.TeamId == (int)TEAM_ID.TEAM_B)
            {//逃跑模式保卫方无法摧毁水晶
                return;
            }
            Ore ore = body.MGameObject.GetComponent<Ore>();
            if (ore.TeamId != owner.TeamId)
            {
                OnExplode(ore.transform);
                HeroController tmpHero = owner as HeroController;
                if (tmpHero)
                {
                    //fly back bullet collide ore
                    SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(
                        0.1f,
                        delegate {
                        ThirdDragonPrinceSkillFactory.createThirdDragonPrinceRipple(tmpHero, ore.getRPosition());
                    },1);
                    tmpHero.targetOfDragonGunThirdDragonPrince = ore.gameObject;
                }
            }
        }
    }

    public void onContactPre(ConcactInfo info) { }
    public void onContactPost(ConcactInfo info) { }
    public void onContactEnd(ConcactInfo info) { }

    void OnExplode(Transform tran)
    {
        Quaternion q = Quaternion.Euler(0, 0, 0);
        GameObject go = SingtonMgr.effectFactory.createEffect(this.explosionRes);
        go.name = explosionRes;
        go.transform.parent = tran;
        go.transform.localRotation = q;
        go.transform.localPosition = Vector3.zero;
    }

    public override void setOwner(HeroBase hc,bool bSkill = false)
    {
        Owner = hc;
        hasRecovery = false;
        DamageMult = 1;
        // Skins without an entry keep whatever explosionRes is already set.
        if (HeroConfig.EffectResDic.ContainsKey(Owner.SkinId))
        {
            explosionRes = HeroConfig.EffectResDic[Owner.SkinId];
        }
        //子弹的碰撞体
        if (mBody != null)
        {
            // Puts the body back at the transform position and reactivates it, so a pooled bullet
            // can be reused.
            mBody.Pos = new Vector2(this.transform.position.x, this.transform.position.y);
            mBody.Active = true;
            commonInit();
            if (bSkill)
            {
                // Skill bullets hit skill objects in place of normal hit objects.
                mBody.Shapes[0].MaskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
            }

        }

        HeroController playerHero = hc as HeroController;
        if (playerHero)
        {
            // Registers this bullet on the hero; recovery clears it again.
            playerHero.thirdDragonPrinceflyBackBullet = this;
        }
    }

    void OnDrawGizmos()
    {
        if (mBody != null)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape baseShape = mBody.Shapes[i];
                // Only line shapes are drawn; the circle shape created in Awake is skipped.
                if (baseShape.MShapeType == ShapeType.Line)
                {
                    LineShape line = baseShape as LineShape;
                    Gizmos.color = Color.red;
                    Vector2 p1 = line.getPoint1();
                    Vector2 p2 = line.getPoint2();
                    Vector3 vp1 = new Vector3(p1.x, p1.y, 0);
                    Vector3 vp2 = new Vector3(p2.x, p2.y, 0);
                    Gizmos.DrawLine(vp1, vp2);
                }
            }
        }
    }
}
