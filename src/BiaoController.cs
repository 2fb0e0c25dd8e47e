/*
 * Drives a spinning projectile that stays inactive while it rotates in place, then launches at a
 * stored angle and reacts to hits reported by the custom physics world. Awake builds a trigger
 * circle body from the CircleCollider2D. setOwner sets lifetime, damage multiplier, explosion
 * effect and collision mask and deactivates the body, and setAngel stores the launch angle.
 * lifeUpdate spins the sprite for its first second and then calls fire, which reactivates the body
 * and faces the launch angle. onContactBegin spawns explosion effects on walls, enemy heroes,
 * towers and ores, and calls recovery when hitDestory is set.
 */
using UnityEngine;

public class BiaoController : AttackController, IPhysicsEvent {

    public CircleCollider2D bodyCollider2;
    public SpriteRenderer sprite;

	public float curAngel = 0.0f;

	public float fireAngel = 0.0f;

	public float rotateTime = 0.0f;

    void Awake() {
    	// Awake needs a CircleCollider2D. The body position adds the collider offset unscaled,
    	// while the radius below is scaled by localScale.x only.
    	bodyCollider2 = base.gameObject.GetComponent<CircleCollider2D>();
        sprite = base.gameObject.GetComponent<SpriteRenderer>();
    	mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = base.gameObject;
        // This component receives the body's contact callbacks through the IPhysicsEvent methods
        // below.
        mBody.EventDispter = this;
        // A gravity scale of 0 keeps gravity from bending the flight path.
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(base.transform.position.x + bodyCollider2.offset.x, base.transform.position.y + bodyCollider2.offset.y);
        ShapeInfo shape = new ShapeInfo();
        shape.type = ShapeType.Circle;
        shape.isTrigger = true;
        shape.radius = bodyCollider2.radius * base.transform.localScale.x;
        shape.categoryBit = Constant.BulletBit;
        // Mask bits are combined by addition. This default uses HitNormalObjBit, and setOwner
        // rewrites it for every shot.
        shape.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
        mBody.createShape(shape);
    }

	/// <summary>
	/// Spawns the explosion effect at a fixed world position with zero rotation and names it after
	/// its resource.
	/// </summary>
	private void OnExplode(Vector3 pos)
    {
        Quaternion rotation = Quaternion.Euler(0, 0, 0);
        GameObject bullet = SingtonMgr.effectFactory.createEffect(this.explosionRes);

        bullet.name = this.explosionRes;
        bullet.transform.position = pos;
        bullet.transform.localRotation = rotation;
    }

    /// <summary>
    /// Parents the explosion effect to the target transform at local origin, so it moves with
    /// whatever was hit.
    /// </summary>
    private void OnExplode(Transform tran)
    {
        Quaternion rotation = Quaternion.Euler(0, 0, 0);
        GameObject bullet = SingtonMgr.effectFactory.createEffect(this.explosionRes);
        bullet.name = this.explosionRes;
        bullet.transform.parent = tran;
        bullet.transform.localRotation = rotation;
        bullet.transform.localPosition = Vector3.zero;
    }

	/// <summary>
	/// Takes the angle in radians. velAngle is later used to place wall explosions.
	/// </summary>
	public void updateDeg(float rad) {
    	this.velAngle = rad;
        mBody.RotateRad = rad;
    }

	/// <summary>
	/// Activates the body so it can collide again, and snaps the sprite to the launch angle in
	/// degrees, which ends the spin.
	/// </summary>
	public void fire() 
	{
		mBody.Active = true;
		base.transform.rotation = Quaternion.Euler(new Vector3(0,0,fireAngel));
	}

    public override void lifeUpdate(float deltTime)
	{
		// Spin phase: each call adds 15 degrees whatever deltTime is, and fire runs once when the
		// accumulated time reaches one second. Example: at 60 calls per second the sprite turns
		// about 60 × 15 = 900 degrees before launch.
		if (rotateTime < 1.0f)
		{
			rotateTime += deltTime;
			curAngel += 15;
			base.transform.rotation = Quaternion.Euler(new Vector3(0,0,curAngel));
			if (rotateTime >= 1.0f)
			{
				fire();
			}
		}
		
		// The lifetime also counts the spin second, and recovery runs once lifeTime reaches time.
		lifeTime += deltTime;
        if (lifeTime >= this.time)
        {
            recovery();
        }
	}

	public void onContactBegin(ConcactInfo info) {
        // Picks whichever body in the contact pair is not this projectile.
        PhysicsBody pb = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
        if (null == pb.MGameObject)
        {
            return;
        }
        // On a wall hit, the explosion is placed one collider radius ahead along velAngle. Without
        // a circle collider it is placed one sprite width ahead along the sprite's z rotation.
        if (pb.MGameObject.CompareTag("Ground") && !canCrossWall)
        {
    		if(null != this.bodyCollider2)
    		{
    			Vector3 exPlodePos = base.transform.position;
                exPlodePos.x = exPlodePos.x + (this.bodyCollider2.radius) * Mathf.Cos((float)velAngle);
                exPlodePos.y = exPlodePos.y + (this.bodyCollider2.radius) * Mathf.Sin((float)velAngle);
                OnExplode(exPlodePos);
    		}else{
	    		float rotation = base.transform.rotation.eulerAngles.z;
	        	float extraLong = this.sprite.bounds.size.x;
	            float Rad=Mathf.Deg2Rad * rotation;

	            Vector3 exPlodePos = base.transform.position;
	            exPlodePos.x = exPlodePos.x+(extraLong) * Mathf.Cos(Rad) ;
	            exPlodePos.y = exPlodePos.y+(extraLong) * Mathf.Sin(Rad) ;

	            OnExplode(exPlodePos);
            }

            if (this.hitDestory)
            {
                recovery();
            }
        }
        else if (pb.MGameObject.CompareTag("Hero"))
        {
            HeroBase hb = pb.MGameObject.GetComponent<HeroBase>();
            // Only heroes of another team trigger an explosion; same-team heroes are passed
            // through.
            if (hb.TeamId != this.getTeamId())
            {

                if (null != this.bodyCollider2)
                    this.OnExplode(hb.rotateNode);
                else
                    this.OnExplode(hb.rotateNode);

                if (this.hitDestory)
                {
                    recovery();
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
            // In ESCAPE battles, projectiles owned by team 2 ignore ores completely.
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
	/// Prepares a new shot. Lifetime is twice the owner's BulletTime, the damage multiplier is 2.5
	/// × 1.3 = 3.25, wall crossing is off and the spin timer restarts from 0.
	/// </summary>
	public override void setOwner(HeroBase hc, bool bSkill = false)
	{
		this.Owner = hc;
        this.Time = (this.Owner.getAttrManager().BulletTime * 2);
		this.hasRecovery = false;
        this.canCrossWall = false;
        this.DamageMult = 2.5f * 1.3f;
        this.rotateTime = 0;
        // The explosion resource changes only when the owner's skin has an entry; otherwise the
        // previous value stays.
        if (HeroConfig.EffectResDic.ContainsKey(this.Owner.SkinId))
        {
            this.explosionRes = HeroConfig.EffectResDic[this.Owner.SkinId];
        }
        if (mBody != null)
        {
            mBody.Pos = new Vector2(base.transform.position.x, base.transform.position.y);
            // The body stays inactive during the spin, so nothing collides until fire runs.
            mBody.Active = false;
            // Skill shots hit HitSkillObjBit objects instead of HitNormalObjBit ones.
            if (bSkill)
            {
                mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
            }
            else
            {
                mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
            }
        }
	}

    /// <summary>
    /// Resets the spin start to 0 degrees and stores the launch angle in degrees, which fire later
    /// uses.
    /// </summary>
    public void setAngel(float ang)
    {
        curAngel = 0;
        fireAngel = ang;
    }
    /// <summary>
    /// Editor gizmo that draws only the body's Line shapes, in red; other shape types are skipped.
    /// </summary>
    void OnDrawGizmos()
    {
        
        if (mBody != null)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape shape = mBody.Shapes[i];
                if (ShapeType.Line == shape.MShapeType)
                {
                    LineShape line = shape as LineShape;
                    Gizmos.color = Color.red;
                    Vector2 p1 = line.getPoint1();
                    Vector2 p2 = line.getPoint2();
                    Vector3 v1 = new Vector3(p1.x, p1.y, 0);
                    Vector3 v2 = new Vector3(p2.x, p2.y, 0);
                    Gizmos.DrawLine(v1, v2);
                }
            }
        }
        
        
    }

}
