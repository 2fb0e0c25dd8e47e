/*
 * Controls a standard projectile fired by a hero or a tower through the custom physics world.
 * Awake builds a trigger body: a circle when a CircleCollider2D exists, otherwise a line segment
 * sized from the sprite, which updateDeg turns to follow the flight angle. setOwner or
 * setOwnerTower runs before each shot to set lifetime, damage multiplier, explosion effect and
 * collision mask. onContactBegin handles walls with rebounds, enemy and allied heroes with
 * per-hero effects and chain hits, and towers and ores. strongBullet enlarges and speeds up a shot
 * once, using resetRadiu to rescale it.
 */
using UnityEngine;

public class BulletController : AttackController, IPhysicsEvent {

	[HideInInspector]
    public BoxCollider2D bodyCollider;
    public CircleCollider2D bodyCollider2;

    public SpriteRenderer sprite;

    public bool beStrong;

    void Awake() {
    	bodyCollider = base.gameObject.GetComponent<BoxCollider2D>();
        bodyCollider2 = base.gameObject.GetComponent<CircleCollider2D>();

        sprite = base.gameObject.GetComponent<SpriteRenderer>();
    	mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = base.gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        // Both colliders are optional. The body position uses the box collider first, then the
        // circle, then the bare transform, and offsets on both axes are scaled by localScale.x.
        if (null != this.bodyCollider)
        {
            mBody.Pos = new Vector2(base.transform.position.x + this.bodyCollider.offset.x * base.transform.localScale.x, base.transform.position.y + this.bodyCollider.offset.y * base.transform.localScale.x);
        }
        else
        {
            if (null != this.bodyCollider2)
            {
                mBody.Pos = new Vector2(base.transform.position.x + this.bodyCollider2.offset.x * base.transform.localScale.x, base.transform.position.y + this.bodyCollider2.offset.y * base.transform.localScale.x);
                // Only circle bullets also record the scaled offset on the body itself.
                mBody.offsetX = this.bodyCollider2.offset.x * base.transform.localScale.x;
                mBody.offsetY = this.bodyCollider2.offset.y * base.transform.localScale.x;
            }
            else
            {
                mBody.Pos = new Vector2(base.transform.position.x, base.transform.position.y);
            }
        }
        
        ShapeInfo shape = new ShapeInfo();
        // Circle bullets get a trigger circle with the collider radius times localScale.x. Any
        // other bullet gets a trigger line, and that path needs a SpriteRenderer with a sprite.
        if (null != this.bodyCollider2)
        {
            shape.type = ShapeType.Circle;
            shape.isTrigger = true;
            shape.radius = this.bodyCollider2.radius * base.transform.localScale.x;
        }
        else
        {
            shape.type = ShapeType.Line;
            shape.isTrigger = true;
            // A pivot at x 0 puts the sprite's origin on its left edge, so the segment runs from
            // the origin to half the sprite's width.
            if (this.sprite.sprite.pivot.x == 0)
            {
                shape.offsetXp1 = 0;
                shape.offsetYp1 = 0;
                shape.offsetXp2 = this.sprite.bounds.size.x / 2;
                shape.offsetYp2 = 0;
            }
            else
            {
                shape.offsetXp1 = this.sprite.bounds.size.x / 4;
                shape.offsetYp1 = 0;
                shape.offsetXp2 = this.sprite.bounds.size.x / 4;
                shape.offsetYp2 = 0;
            }
        }

        shape.categoryBit = Constant.BulletBit;
        shape.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
        mBody.createShape(shape);
    }

    /// <summary>
    /// Takes the flight angle in radians. For line bullets without a circle collider, it also
    /// recomputes both endpoints so the segment points along the flight direction.
    /// </summary>
    public void updateDeg(float rad) {
    	this.velAngle = rad;
        mBody.RotateRad = rad;
        if (null != mBody && null == this.bodyCollider2 && ShapeType.Line == mBody.Shapes[0].MShapeType)
        {
            LineShape l = mBody.Shapes[0] as LineShape;
            Vector2 v1 = l.Point1;
            Vector2 v2 = l.Point2;
            // With a left-edge pivot, the segment runs from the origin forward by rect width / 100
            // times scale. With a box collider, it is centred on the origin and spans the box
            // width; for example, size.x 2, scale 1 and rad 0 give (-1,0) to (1,0). Otherwise it
            // is centred on the origin and spans rect width / 100 times scale.
            if (this.sprite.sprite.pivot.x == 0)
            {
                v1.x = 0;
                v1.y = 0;
                v2.x = this.sprite.sprite.rect.width * base.transform.localScale.x / 100 * Mathf.Cos(rad);
                v2.y = this.sprite.sprite.rect.width * base.transform.localScale.y / 100 * Mathf.Sin(rad);
            }
            else if (null != this.bodyCollider)
            {
                v1.x = -this.bodyCollider.size.x * base.transform.localScale.x / 2 * Mathf.Cos(rad);
                v1.y = -this.bodyCollider.size.x * base.transform.localScale.y / 2 * Mathf.Sin(rad);
                v2.x = this.bodyCollider.size.x * base.transform.localScale.x / 2 * Mathf.Cos(rad);
                v2.y = this.bodyCollider.size.x * base.transform.localScale.y / 2 * Mathf.Sin(rad);
            }
            else
            {
                v1.x = -this.sprite.sprite.rect.width * base.transform.localScale.x / 100 / 2 * Mathf.Cos(rad);
                v1.y = -this.sprite.sprite.rect.width * base.transform.localScale.x / 100 / 2 * Mathf.Sin(rad);

                v2.x = this.sprite.sprite.rect.width * base.transform.localScale.x / 100 / 2 * Mathf.Cos(rad);
                v2.y = this.sprite.sprite.rect.width * base.transform.localScale.y / 100 / 2 * Mathf.Sin(rad);
            }
            // Vector2 is a struct, so the edited copies must be written back to take effect.
            l.Point1 = v1;
            l.Point2 = v2;
        }
    }

    /// <summary>
    /// Does nothing unless hitDestory is set. Otherwise it spawns the effect at a world position,
    /// doubles the effect's scale for strengthened bullets and deactivates the body.
    /// </summary>
    private void OnExplode(Vector3 pos)
    {
        if (this.hitDestory)
        {
            Quaternion rotation = Quaternion.Euler(0, 0, 0);
            GameObject bullet = SingtonMgr.effectFactory.createEffect(this.explosionRes);

            bullet.name = this.explosionRes;
            bullet.transform.position = pos;
            bullet.transform.localRotation = rotation;

            if (this.beStrong)
            {
                Vector3 v = bullet.transform.localScale;
                v.x = 2.0f;
                v.y = 2.0f;
                bullet.transform.localScale = v;
            }
            
            mBody.Active = false;
        }
    }

    /// <summary>
    /// Same as the position overload, but the effect is parented to the target at local origin so
    /// it follows the target.
    /// </summary>
    private void OnExplode(Transform tran)
    {
        if (this.hitDestory)
        {
            Quaternion rotation = Quaternion.Euler(0, 0, 0);
            GameObject bullet = SingtonMgr.effectFactory.createEffect(this.explosionRes);

            bullet.name = this.explosionRes;
            bullet.transform.parent = tran;
            bullet.transform.localRotation = rotation;
            bullet.transform.localPosition = Vector3.zero;

            if (this.beStrong)
            {
                Vector3 v = bullet.transform.localScale;
                v.x = 2.0f;
                v.y = 2.0f;
                bullet.transform.localScale = v;
            }

            mBody.Active = false;
        }
    }

    /// <summary>
    /// Chain hit, only for hero-owned bullets whose owner has a nonzero effect for buff 10035.
    /// Every living hero of another team within distance 6 of the struck hero, except the struck
    /// hero itself, gets a ray effect drawn from the struck hero, an explosion on its rotateNode
    /// and getHurt with factor 1.
    /// </summary>
    void onHitEnemy(HeroBase enemy)
    {
        if (!this.isTower && this.owner.getBuffManager().getBuffEffect(10035) != 0)
        {
            Vector2 startPos = enemy.getRPosition();
            foreach (HeroController hc in HeroManger.Instance.heroMaps.Values)
            {
                if (hc.TeamId != this.owner.TeamId && hc.Uid != enemy.Uid && hc.Alive)
                {
                    Vector2 enemyPos = hc.getRPosition();
                    // Euclidean distance between the struck hero and the candidate.
                    float dis = Mathf.Sqrt(Mathf.Pow(startPos.x - enemyPos.x, 2) + Mathf.Pow(startPos.y - enemyPos.y, 2));
                    if (dis <= 6)
                    {
                        Vector2 vec = enemyPos - startPos;
                        // Vector2.Angle is unsigned (0 to 180), so it is negated when the target
                        // lies below the start, which gives a signed rotation.
                        float ang = Vector2.Angle(vec, Vector2.right);
                        if (startPos.y - enemyPos.y > 0.00001)
                        {
                            ang = -ang;
                        }

                        GameObject mRayEffect = SingtonMgr.effectFactory.createEffect("effect_dian_ln");
                        mRayEffect.name = "effect_dian_ln";
                        mRayEffect.transform.position = startPos;
                        mRayEffect.transform.rotation = Quaternion.Euler(new Vector3(0, 0, ang));

                        // The ray's x and y scale first become 1, then dis / size.x, stretching it
                        // to the target. Example: dis 3 with size.x 1.5 gives a scale of 2.
                        Vector3 v = this.gameObject.transform.localScale;
                        v.x = 1;
                        v.y = 1;
                        mRayEffect.transform.localScale = v;

                        float sizeX = mRayEffect.GetComponent<SpriteRenderer>().size.x;
                        v.x = dis / sizeX;
                        v.y = v.x;
                        mRayEffect.transform.localScale = v;

                        GameObject effect = SingtonMgr.effectFactory.createEffect(this.explosionRes);
                        effect.name = this.explosionRes;
                        effect.transform.parent = hc.rotateNode;
                        effect.transform.localPosition = new Vector3(0, 0, 0);
                        hc.getHurt(this, 1);
                    }
                }
            }
        }
    }

	public void onContactBegin(ConcactInfo info) {
        // Picks whichever body in the contact pair is not this bullet.
        PhysicsBody pb = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
        if (null == pb.MGameObject)
        {
            return;
        }
        if (pb.MGameObject.CompareTag("Ground") && !this.canCrossWall)
        {
            // Walls reverse the velocity while rebounds remain. Example: reboundTimes 2 bounces
            // twice, and the third wall contact explodes.
            if (this.reboundTimes > 0)
            {
                mBody.Velocity = -mBody.Velocity;
                reboundTimes--;
            }
            else
            {
                // The explosion point is one collider radius ahead along velAngle for circle
                // bullets, or one sprite width ahead along the z rotation for line bullets.
                if (null != this.bodyCollider2)
                {
                    Vector3 exPlodePos = base.transform.position;
                    exPlodePos.x = exPlodePos.x + (this.bodyCollider2.radius) * Mathf.Cos((float)velAngle);
                    exPlodePos.y = exPlodePos.y + (this.bodyCollider2.radius) * Mathf.Sin((float)velAngle);
                    OnExplode(exPlodePos);
                }
                else
                {
                    float rotation = base.transform.rotation.eulerAngles.z;
                    float extraLong = this.sprite.bounds.size.x;
                    float Rad = Mathf.Deg2Rad * rotation;

                    Vector3 exPlodePos = base.transform.position;
                    exPlodePos.x = exPlodePos.x + (extraLong) * Mathf.Cos(Rad);
                    exPlodePos.y = exPlodePos.y + (extraLong) * Mathf.Sin(Rad);

                    OnExplode(exPlodePos);
                }

                if (this.hitDestory)
                {
                    recovery();
                }
            }
        }
        else if (pb.MGameObject.CompareTag("Hero"))
        {
            HeroBase hb = pb.MGameObject.GetComponent<HeroBase>();
            if (hb.TeamId != this.getTeamId())
            {
                // For skill shots from kelINA owners with ExtValue 2 or 3, the owner heals unless
                // the target is oukelADA. Every kelINA skill hit also adds a recovery buff to the
                // target, built from sub-buff table 61.
                if (this.isSkill && null != this.owner && this.owner.HeroId == HeroId.kelINA)
                { 
                    if (ExtValue == 2 || ExtValue == 3)
                    {
                        if (hb.HeroId != HeroId.oukelADA)
                        {
                            // The heal is dmg × baofaxixue Effect / 100. Here dmg is RealDamage,
                            // or for ExtValue 2 it is baofazhishang Effect / 100 × (ApDamage +
                            // AdDamage). Example: Effect 50 and Ap+Ad 200 give dmg 100, and a
                            // baofaxixue Effect of 20 then heals 20.
                            float dmg = RealDamage;
                            if (ExtValue == 2)
                            {
                                dmg = (BaseData.SubBuffBaseMap[61][hefuPassive.baofazhishang].Effect / 100.0f) * (this.owner.getAttrManager().ApDamage + this.owner.getAttrManager().AdDamage);
                            }
                            
                            this.owner.getAttrManager().addHp((dmg * (BaseData.SubBuffBaseMap[61][hefuPassive.baofaxixue].Effect / 100.0f)));
                        }
                        
                    }

                    hb.buffManager.addBuff(CommonSkillFactory.createCommonSubRecoveryHpBuff(new BuffParam(hefuPassive.shisuoshipo, BaseData.SubBuffBaseMap[61][hefuPassive.shisuoshipo].Effect / 100.0f,
                        BaseData.SubBuffBaseMap[61][hefuPassive.shisuoshipo].Time), hb, owner, 1));
                }

                // The chain hit runs before the explosion and recovery.
                onHitEnemy(hb);

                if (null != this.bodyCollider2)
                    this.OnExplode(hb.rotateNode);
                else
                    this.OnExplode(hb.rotateNode);

                if (this.hitDestory)
                {
                    recovery();
                }
            }
            else
            {
                // On same-team contact, bullets of a meiZi owner give any ally other than the
                // owner a buff from sub-buff table 122. The bullet is not recovered.
                if (null != this.owner && this.owner.HeroId == HeroId.meiZi && hb.Uid != this.owner.Uid)
                {
                    hb.buffManager.addBuff(CommonSkillFactory.createCommonAddBloodPerBuff(new BuffParam(MeizidiyiSkill.wancongyuechimigonghuo, BaseData.SubBuffBaseMap[122][MeizidiyiSkill.wancongyuechimigonghuo].Effect / 100.0f, BaseData.SubBuffBaseMap[122][MeizidiyiSkill.wancongyuechimigonghuo].Time, 1), hb, owner, 0f));
                }
            }
        }
        else if (pb.MGameObject.CompareTag("Tower"))
        {
            Tower hb = pb.MGameObject.GetComponent<Tower>();
            if (hb.TeamId != this.getTeamId())
            {
                this.OnExplode(hb.transform);
                if (this.hitDestory)
                {
                    recovery();
                }
            }
        }
        else if(pb.MGameObject.CompareTag("Ore"))
        {
            // In ESCAPE battles, bullets owned by team 2 ignore ores completely.
            if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && this.owner.TeamId == 2)
            {
                return;
            }
            Ore hb = pb.MGameObject.GetComponent<Ore>();
            if(hb.TeamId != this.getTeamId())
            {
                this.OnExplode(hb.transform);
                if (this.hitDestory)
                {
                    recovery();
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
    /// Sets the x and y scale to mult. Only circle bullets also get a physics radius of collider
    /// radius × mult; line bullets change only their scale.
    /// </summary>
    public void resetRadiu(float mult)
    {
        Vector3 v = base.transform.localScale;
        v.x = mult;
        v.y = mult;
        base.transform.localScale = v;
        CircleShape cs = mBody.Shapes[0] as CircleShape;
        if (null != this.bodyCollider2)
        {
            cs.Radius = this.bodyCollider2.radius * mult;
        }
    }

    /// <summary>
    /// Runs only while beStrong is false. It doubles the velocity, rescales through resetRadiu and
    /// raises the damage multiplier: values above 1 add dmgMult, values at or below 1 are replaced
    /// by it. Example: dmgMult 0.5 turns 1 into 0.5 and 1.5 into 2.0.
    /// </summary>
    public void strongBullet(float mult, float dmgMult)
    {
        if (!this.beStrong)
        {
            Vector2 v= mBody.Velocity;
            v.x *= 2;
            v.y *= 2;
            mBody.Velocity = v;
            resetRadiu(mult);
            if (this.DamageMult > 1.0f)
            {
                this.DamageMult += dmgMult;
            }
            else
            {
                this.DamageMult = dmgMult;
            }
            
            beStrong = true;
        }
    }

	/// <summary>
	/// Prepares a hero shot. Lifetime comes from BulletTime, DamageMult resets to 1 and isTower is
	/// cleared. The position is resynced with the unscaled collider offset, and the mask is chosen
	/// before commonInit runs and the body is activated.
	/// </summary>
	public override void setOwner(HeroBase hc, bool bSkill = false)
	{
		this.Owner = hc;
        this.Time = Owner.getAttrManager().BulletTime;
        // maka below 80% HP gains 0.05 for each full 20 points missing. Example: 45% gives
        // floor(55 / 20) = 2, so 0.1 is added.
        if (hc.HeroId == HeroId.maka && hc.getAttrManager().getHpPercent() < 80)
        {
            this.Time += Mathf.FloorToInt((100 - hc.getAttrManager().getHpPercent()) / 20) * 0.05f;
        }
		this.hasRecovery = false;
		this.DamageMult = 1f;
        isTower = false;
        if (HeroConfig.EffectResDic.ContainsKey(this.Owner.SkinId))
        {
            this.explosionRes = HeroConfig.EffectResDic[this.Owner.SkinId];
        }
        if (mBody != null)
        {
            if (null != this.bodyCollider)
            {
                mBody.Pos = new Vector2(base.transform.position.x + this.bodyCollider.offset.x, base.transform.position.y + this.bodyCollider.offset.y);
            }
            else
            {
                if (null != this.bodyCollider2)
                {
                    mBody.Pos = new Vector2(base.transform.position.x + this.bodyCollider2.offset.x, base.transform.position.y + this.bodyCollider2.offset.y);
                }
                else
                {
                    mBody.Pos = new Vector2(base.transform.position.x, base.transform.position.y);
                }
                
            }

            if (bSkill)
            {
                mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
            }
            else
            {
                mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
                // Normal shots from lisi also hit SensorBit objects, and any strengthened state
                // resets to scale 1.
                if (this.owner.HeroId == HeroId.lisi)
                {
                    mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.SensorBit + Constant.HitNormalObjBit;
                    this.resetRadiu(1);
                    this.beStrong = false;
                }
            }
            this.commonInit();
            mBody.Active = true;
        }
	}

    /// <summary>
    /// Tower shots use the tower's BulletTime and a fixed explosion resource, and set isTower,
    /// which turns off the chain hit in onHitEnemy. The mask set by Awake is kept.
    /// </summary>
    public override void setOwnerTower(Tower hc)
    {
        this.ownerTower = hc;
        this.Time = ownerTower.towerAttr.BulletTime;
        this.hasRecovery = false;
        this.DamageMult = 1f;
        isTower = true;

        this.explosionRes = "baozha_hlb";
        
        if (mBody != null)
        {
            mBody.Pos = new Vector2(base.transform.position.x, base.transform.position.y);
            mBody.Active = true;
        }
    }

    /// <summary>
    /// Editor gizmo that draws the body's rect, line and circle shapes in red.
    /// </summary>
    void OnDrawGizmos()
    {
        if (mBody != null)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape shape = mBody.Shapes[i];
                if (ShapeType.Rect == shape.MShapeType)
                {
                    RectShape rect = shape as RectShape;
                    Gizmos.color = Color.red;
                    Vector3 size = new Vector3(mBody.Pos.x, mBody.Pos.y, 1);
                    Vector3 center = new Vector3(rect.MRect.width, rect.MRect.height, 1);
                    Gizmos.DrawWireCube(size, center);
                }
                else if (ShapeType.Line == shape.MShapeType)
                {
                    LineShape line = shape as LineShape;
                    Gizmos.color = Color.red;
                    Vector2 p1 = line.getPoint1();
                    Vector2 p2 = line.getPoint2();
                    Vector3 v1 = new Vector3(p1.x, p1.y, 0);
                    Vector3 v2 = new Vector3(p2.x, p2.y, 0);
                    Gizmos.DrawLine(v1, v2);
                }
                else if (ShapeType.Circle == shape.MShapeType)
                {
                    CircleShape circle = shape as CircleShape;
                    Gizmos.color = Color.red;
                    Vector3 v = new Vector3(mBody.Pos.x, mBody.Pos.y, 0);
                    Gizmos.DrawSphere(v, circle.Radius);
                }
                
            }
        }
    }
}
