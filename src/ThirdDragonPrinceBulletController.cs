/*
 * Runs an owner's projectile on the custom physics world. It slows to a stop over its lifetime,
 * and when its time runs out it spawns a return projectile aimed back at the owner. Awake builds a
 * gravity-free circular trigger from the scaled CircleCollider2D. setOwner binds the projectile to
 * a hero, registers it there and may show a one-time hint; setVelocity must come after setOwner
 * because it divides by the lifetime. Hits on enemy heroes, towers or ores attach an effect and,
 * 0.1 seconds later, start a ripple at the target, which is also recorded on the owner.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class ThirdDragonPrinceBulletController : AttackController, IPhysicsEvent
{
    private CircleCollider2D bodyCollider;

    /// <summary>
    /// Per-call velocity decrement set by setVelocity and subtracted in lifeUpdate; _detalVecY is
    /// the y counterpart.
    /// </summary>
    private float _detalVecX;

    private float _detalVecY;

    void Awake()
    {
        bodyCollider = gameObject.GetComponent<CircleCollider2D>();
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        // Offset and radius are both scaled by localScale.x, the y offset included; for example,
        // offset (0.5,0) at scale 2 puts the body 1 unit right of the transform.
        mBody.Pos = new Vector2(transform.position.x + bodyCollider.offset.x * transform.localScale.x, transform.position.y + bodyCollider.offset.y * transform.localScale.x);
        mBody.offsetX = bodyCollider.offset.x * transform.localScale.x;
        mBody.offsetY = bodyCollider.offset.y * transform.localScale.x;
        ShapeInfo circleShape = new ShapeInfo();
        circleShape.type = ShapeType.Circle;
        circleShape.isTrigger = true;
        circleShape.radius = bodyCollider.radius * transform.localScale.x;

        circleShape.categoryBit = Constant.BulletBit;
        circleShape.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
        mBody.createShape(circleShape);
    }

    private void createFlyBackBullet()
    {
        // Appending the owner's skin id selects a per-skin return prefab.
        string bulletRes = "bulletFlyBack_ThirdDragonPrince" + owner.SkinId;

        Vector2 vec = owner.getRPosition() - mBody.Pos;
        var angle = Vector2.Angle(vec, Vector2.right); //根据方向向量与X轴之间的夹角，判断出旋转角度
        // Vector2.Angle is unsigned (0 to 180), so the sign is flipped when the bullet is above
        // the owner: a bullet at (0,2) with the owner at (0,0) gives vector (0,-2) and angle 90,
        // which becomes -90, pointing down.
        if (MBody.Pos.y - owner.getRPositionY() > 0.00001f)
        {
            //在x轴下方
            angle = 0 - angle;//为了让旋转过去的物体上方对应下方
        }

        float bulletPosX = mBody.Pos.x;
        float bulletPosY = mBody.Pos.y;

        GameObject bulletGo = SingtonMgr.bulletFactory.createBullet(bulletRes);
        bulletGo.name = bulletRes;
        bulletGo.transform.position = new Vector3(bulletPosX, bulletPosY, 0f);
        AttackController ac = bulletGo.GetComponent<AttackController>();
        ThirdDragonPrinceFlyBackBulletController ac2 = ac as ThirdDragonPrinceFlyBackBulletController;
        ac2.setOwner(owner);
        ac2.setFlyVel(owner.getAttrManager().BulletSpeed, owner.getAttrManager().BulletTime);
        ac2.StartPos = new Vector2(bulletPosX, bulletPosY);
        // The return bullet gets a fixed lifetime of 100 instead of the owner's bullet time.
        ac2.Time = 100;
        ac2.curAngel = angle;
        ac2.updateDeg(angle);
        ac2.deleyFlyTime = 0;
        Vector3 curScale = bulletGo.transform.localScale;

        // Mirroring y when the bullet is right of the owner keeps the sprite upright after a
        // rotation past 90 degrees.
        if (mBody.Pos.x - owner.getRPositionX() > 0.00001f)
        {
            //y轴朝向右边
            curScale.y = -Mathf.Abs(curScale.y);
        }
        else
        {
            curScale.y = Mathf.Abs(curScale.y);
        }
        bulletGo.transform.localScale = curScale;
        bulletGo.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
    }

    public override void recovery()
    {
        // After the base release, the owner's reference is cleared so the hero no longer points at
        // a pooled instance.
        base.recovery();
        HeroController hc = owner as HeroController;
        if(hc)
            hc.thirdDragonPrinceBullet = null;
    }

    public void updateDeg(float rad)
    {
        velAngle = rad;
        mBody.RotateRad = rad;
    }

    public override void lifeUpdate(float deltTime)
    {
        if ((float)time == -1)//表示一直存在
        {
            return;
        }
        // updateFunc fires every updateRTime seconds while updateTime stays positive.
        if (null != updateFunc && updateTime > 0)
        {
            updateTime -= deltTime;
            if (updateTime <= 0)
            {
                updateFunc(deltTime);
                updateTime = updateRTime;
            }
        }
        lifeTime += deltTime;
        // The return bullet is created before recovery, while mBody.Pos and the owner's
        // registration are still in place.
        if (lifeTime >= time)
        {
            createFlyBackBullet();//让飞回去子弹显示版本能自动回去
            recovery();
        }
        // Velocity drops by a fixed amount per call rather than per second, and this still runs on
        // the call that recovered the bullet.
        Vector2 vel = mBody.Velocity;
        vel.x -= _detalVecX;
        vel.y -= _detalVecY;
        mBody.Velocity = vel;
    }

    public override void OnHitExplode()
    {
        Vector3 pos = transform.position;
        Quaternion rotation = Quaternion.Euler(0, 0, 0);
        GameObject expGo = SingtonMgr.effectFactory.createEffect(explosionRes);
        expGo.name = explosionRes;
        expGo.transform.position = pos;
        expGo.transform.localRotation = rotation;

        // Only a destroying hit recycles the bullet and resets the owner's
        // bThirdDragonPrinceHadNomalAtk flag; otherwise only the effect is shown.
        if (hitDestory || HitTgDestory)
        {
            mBody.Active = false;
            recovery();
            HeroController hc = owner as HeroController;
            if(hc)
                hc.bThirdDragonPrinceHadNomalAtk = false;
        }
    }


    public override void setVelocity(float x, float y)
    {
        Vector2 vec = mBody.Velocity;
        vec.x = x;
        vec.y = y;
        mBody.Velocity = vec;
        //为了让暂停也能减速，要想办法，把子弹在一段距离每一帧的移动加起来的总距离，等于最大的射程距离
        _detalVecX = x / ((float)Time / 0.017f);//0.017是每一帧的时间单位
        _detalVecY = y / ((float)Time / 0.017f);
    }

    public void onContactBegin(ConcactInfo info)
    {
        PhysicsBody other = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
        if (null == other.MGameObject)
        {
            return;
        }

        if (other.MGameObject.CompareTag("Hero"))
        {//碰到hero
            HeroBase hc = other.MGameObject.GetComponent<HeroBase>();
            // Both a different Uid and a different team are required, so the owner and allies are
            // ignored.
            if (hc.Uid != owner.Uid && (int)hc.TeamId != owner.TeamId)
            {
                // Nothing in this method deactivates the body, so the bullet keeps moving and can
                // touch further targets.
                OnExplode(hc.rotateNode);

                HeroController tmpHero = owner as HeroController;
                if (tmpHero)
                {
                    // The callback reads the target's position when it runs, 0.1 seconds later, so
                    // the ripple appears where the target is at that moment.
                    SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.1f, () =>
                    {
                        ThirdDragonPrinceSkillFactory.createThirdDragonPrinceRipple(tmpHero, hc.getRPosition());
                    }, 1);
                    tmpHero.targetOfDragonGunThirdDragonPrince = hc.gameObject;
                }
            }
        }
        else if (other.MGameObject.CompareTag("Tower"))
        {//碰到tower
            Tower tower = other.MGameObject.GetComponent<Tower>();
            if (tower.TeamId != owner.TeamId)
            {
                OnExplode(tower.transform);
                
                HeroController tmpHero = owner as HeroController;
                if (tmpHero)
                {
                    SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.1f, () =>
                    {
                        ThirdDragonPrinceSkillFactory.createThirdDragonPrinceRipple(tmpHero, tower.getRPosition());
                    }, 1);
                    tmpHero.targetOfDragonGunThirdDragonPrince = tower.gameObject;
                }
            }
        }
        else if (other.MGameObject.CompareTag("Ore"))
        {//碰到ore
            // In ESCAPE battles, team 2's bullets pass ores with no effect or ripple.
            if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && owner.TeamId == 2)
            {
                return;
            }
            Ore ore = other.MGameObject.GetComponent<Ore>();
            if (ore.TeamId != owner.TeamId)
            {
                OnExplode(ore.transform);

                HeroController tmpHero = owner as HeroController;
                if (tmpHero)
                {
                    SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.1f, () =>
                    {
                        ThirdDragonPrinceSkillFactory.createThirdDragonPrinceRipple(tmpHero, ore.getRPosition());
                    }, 1);
                    tmpHero.targetOfDragonGunThirdDragonPrince = ore.gameObject;
                }
            }
        }
    }

    public void onContactPre(ConcactInfo info)
    {

    }

    public void onContactPost(ConcactInfo info)
    {

    }

    public void onContactEnd(ConcactInfo info)
    {

    }

    /// <summary>
    /// Parenting the effect and zeroing its local position makes it follow the hit target.
    /// </summary>
    private void OnExplode(Transform tran)
    {
        Quaternion rotation = Quaternion.Euler(0, 0, 0);
        GameObject expGo = SingtonMgr.effectFactory.createEffect(explosionRes);
        expGo.name = explosionRes;
        expGo.transform.parent = tran;
        expGo.transform.localRotation = rotation;
        expGo.transform.localPosition = Vector3.zero;
    }

    public override void setOwner(HeroBase hc, bool bSkill = false)
    {
        Owner = hc;
        // The lifetime comes from the owner's BulletTime, and setVelocity later divides by it.
        Time = Owner.getAttrManager().BulletTime;
        hasRecovery = false;
        DamageMult = 1.0f;
        isTower = false;
        if (HeroConfig.EffectResDic.ContainsKey(Owner.SkinId))
        {
            explosionRes = HeroConfig.EffectResDic[Owner.SkinId];
        }
        if (mBody != null)
        {
            // Reused bullets are re-centred on the transform plus collider offset, then
            // reinitialised and reactivated.
            mBody.Pos = new Vector2(transform.position.x + bodyCollider.offset.x,transform.position.y + bodyCollider.offset.y);
            commonInit();
            mBody.Active = true;

            if (bSkill)
            {
                mBody.Shapes[0].MaskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
            }
        }
        HeroController tmpHC = hc as HeroController;
        if (tmpHC)
        {
            // This registration pairs with recovery, which clears the same field.
            tmpHC.thirdDragonPrinceBullet = this;
        }

        // The hint appears only for the local player's hero, only while its tip flag is set and
        // its skill cooldown is zero or less; clearing the flag makes it show once.
        if (owner.Uid == AppDelegate.UID && tmpHC && tmpHC.bThirdDragonPrinceNoramAtkNoticTip && tmpHC.getSkillManager().SkillCD <= 0)
        {
            tmpHC.bThirdDragonPrinceNoramAtkNoticTip = false;
            DmgDetail detail = new DmgDetail(tmpHC.Uid, string.Empty, 7, 0, "突进触碰返程龙珠激活隐藏效果");
            detail.Pos = new Vector3(tmpHC.transform.position.x, tmpHC.transform.position.y - 1, tmpHC.transform.position.z);
            detail.DelayHideAfterShow = 0.5f;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, detail));
        }
    }

    /// <summary>
    /// Draws an editor-only solid sphere for each circle shape at the physics position.
    /// </summary>
    void OnDrawGizmos()
    {
        if (mBody != null)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape bs = mBody.Shapes[i];
                if (bs.MShapeType == ShapeType.Circle)
                {
                    CircleShape rc = bs as CircleShape;
                    Gizmos.color = Color.red;
                    Vector3 vec = new Vector3(mBody.Pos.x, mBody.Pos.y, 0);
                    Gizmos.DrawSphere(vec, rc.Radius);
                }
            }
        }
    }
}
