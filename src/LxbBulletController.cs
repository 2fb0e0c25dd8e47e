/*
 * A pooled projectile with its own trigger circle in the custom physics world. On contact with the
 * ground, an enemy hero, a tower or an ore, it spawns an explosion effect, either at a point or
 * attached to the target. If the owner's skillVal is 4 when it hits a hero, it uses the alternate
 * effect and arms a delayed area blast. In that case preExplode raises explosioning, mUpdate
 * counts explosionTime down, and createExplode damages enemies within explodeRadiu. setOwner must
 * run on each reuse to reset the timer, flags, effect resource and collision mask.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;
public class LxbBulletController: AttackController, IPhysicsEvent
{
	public SpriteRenderer sprite;
	/// <summary>
	/// setOwner resets this to 0.01 on every reuse, so the 0.02 default applies only before the
	/// first setOwner call.
	/// </summary>
	public ObscuredFloat explosionTime = 0.02f;
	public ObscuredFloat gravityScale = 0.5f;
	/// <summary>
	/// Radius of the area query in createExplode; it is also drawn as a gizmo while a blast is
	/// pending.
	/// </summary>
	public ObscuredFloat explodeRadiu = 1.8f;
	/// <summary>
	/// Raised by preExplode and cleared by mUpdate right after createExplode, so each arming
	/// produces one blast.
	/// </summary>
	public bool explosioning = false;
	public CircleCollider2D bodyCollider2;
	
	void Awake()
	{
		bodyCollider2 = this.gameObject.GetComponent<CircleCollider2D>();
		sprite = this.gameObject.GetComponent<SpriteRenderer>();
		mBody = PhysicsWorld.Instance.createBody();
		mBody.MGameObject = this.gameObject;
		mBody.EventDispter = this;
		mBody.GravitySacel = gravityScale;
		mBody.IsStatic =false;
		ShapeInfo shapeInfo = new ShapeInfo();
		
		if(null != bodyCollider2)
		{
			// Both axes scale the offset by localScale.x. For example, offset (0.2, 0.1) at scale
			// 2 puts the body 0.4 right and 0.2 up from the transform.
			mBody.Pos = new Vector2(transform.position.x + bodyCollider2.offset.x*transform.localScale.x, transform.position.y+ bodyCollider2.offset.y*transform.localScale.x);
			mBody.offsetX = bodyCollider2.offset.x*transform.localScale.x;
			mBody.offsetY = bodyCollider2.offset.y*transform.localScale.x;
			shapeInfo.type = ShapeType.Circle;
			shapeInfo.isTrigger = true;
			shapeInfo.radius = bodyCollider2.radius*transform.localScale.x;
		}
		shapeInfo.categoryBit = Constant.BulletBit;
		// setOwner overwrites this mask on every reuse, choosing HitSkillObjBit or
		// HitNormalObjBit.
		shapeInfo.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
		mBody.createShape(shapeInfo);
	}
	
	public override void mUpdate(float deltTime) 
	{
		if(explosioning)
		{
			// With the 0.01 set by setOwner and a frame of about 0.016 s, the first mUpdate after
			// preExplode drops the timer below zero, which gives the one-frame delay before the
			// blast.
			explosionTime-=deltTime;
			if(explosionTime <= 0 && explosioning)
			{
				createExplode();
				explosioning = false;
			}
		}
		// Lifetime keeps ticking while a blast is pending, so recovery can happen before
		// createExplode runs.
		lifeUpdate(deltTime);
	}
	
	//存活时间到，销毁
	public override void lifeUpdate(float deltTime)
	{
		// A Time of -1 disables the lifetime limit entirely.
		if(Time == -1f){
			return;
		}
		// lifeTime only accumulates here; setOwner does not reset it.
		lifeTime = deltTime + lifeTime;
		if(lifeTime >= Time)
		{
			recovery();
		}
	}
	
	/// <summary>
	/// Spawns the effect at a world position. With explode true it uses Skin_BaoZha2 and arms the
	/// delayed blast; otherwise it only deactivates the body.
	/// </summary>
	private void OnExplode(Vector3 pos, bool explode = false)
	{
		string resName = explosionRes;
		if(explode) 
			resName = Constant.Skin_BaoZha2;
		Quaternion rotation = Quaternion.Euler(0,0,0);
		GameObject prefabInstance =  SingtonMgr.effectFactory.createEffect(resName);
		prefabInstance.name = resName;
		prefabInstance.transform.localRotation = rotation;
		// The sound depends on explosionRes, not resName, so it plays only when the skin's own
		// effect is Skin_BaoZha2.
		if(explosionRes == Constant.Skin_BaoZha2)
		{
			AudioUtil.PlayAudioByDis(prefabInstance.GetComponent<BaozhaController>(), View.ui.getAudioClip("sound_hjt_baozha"));
		}
		prefabInstance.transform.position = pos;
		
		if(explode)
		{
			preExplode();
		}
		else
		{
			// Deactivating the body stops further contacts; the bullet is recycled here only when
			// hitDestory is set.
			mBody.Active = false;
			if(hitDestory)
				recovery();
		}
	}
	
	/// <summary>
	/// Same as the position overload, but the effect is parented to the target at zero local
	/// offset, so it follows the target.
	/// </summary>
	private void OnExplode(Transform tran, bool explode = false)
	{
		string resName = explosionRes;
		if(explode) 
			resName = Constant.Skin_BaoZha2;
		Quaternion rotation = Quaternion.Euler(0,0,0);
		GameObject prefabInstance =  SingtonMgr.effectFactory.createEffect(resName);
		prefabInstance.name = resName;
		prefabInstance.transform.parent = tran;
		prefabInstance.transform.localRotation = rotation;
		prefabInstance.transform.localPosition = Vector3.zero;
		if(explosionRes == Constant.Skin_BaoZha2)
		{
			AudioUtil.PlayAudioByDis(prefabInstance.GetComponent<BaozhaController>(), View.ui.getAudioClip("sound_hjt_baozha"));
		}
		if(explode)
		{
			preExplode();
		}
		else
		{
			mBody.Active = false;
			if(hitDestory)
				recovery();
		}
	}
	
	//Attention!!!不知道为什么在遇到刚体后没有销毁子弹，而是下落，所以需要在延迟一帧后再创建爆炸
	private void preExplode()
	{
		explosioning = true;
		// Turning the body off also keeps it from raising more contacts while it waits for the
		// blast.
		mBody.Active = false;
	}
	
	//大招爆炸
	public void createExplode()
	{
		List<PhysicsBody> lis = PhysicsWorld.Instance.OverlapCircleAll(transform.position, explodeRadiu, Constant.BulletBit, Constant.HeroBit);
		if(null != lis)
		{
			// The configured Effect is a percentage; for example, 150 gives a DamageMult of 1.5
			// for every target of the blast.
			DamageMult = (float)BaseData.SubBuffBaseMap[114][111405].Effect/100f;
			int enemyCount = 0;
			for(int i = 0; i < lis.Count; i++)
			{
				PhysicsBody body = lis[i];
				if(null != body.MGameObject)
				{
					if(body.MGameObject.CompareTag(Constant.Tag_Hero))
					{
						HeroBase hero = body.MGameObject.GetComponent<HeroBase>();
						// Only enemies are hit and counted; allied targets are skipped.
						if(hero.TeamId != owner.TeamId)
						{
							hero.getHurt(this, 1);
							enemyCount++;
						}
					}
					else if(body.MGameObject.CompareTag(Constant.Tag_Tower))
					{
						Tower tower = body.MGameObject.GetComponent<Tower>();
						if(tower.TeamId != owner.TeamId)
						{
							tower.getHurt(this);
							enemyCount++;
						}
					}
					else if(body.MGameObject.CompareTag(Constant.Tag_Ore))
					{
						Ore ore = body.MGameObject.GetComponent<Ore>();
						if(ore.TeamId != owner.TeamId)
						{
							ore.getHurt(this, 1);
							enemyCount++;
						}
					}
				}
			}
			// When buff 54 is active and at least one enemy was hit, buff 10010 is added with the
			// hit count as its third value; for example, 3 enemies gives 3f.
			if(enemyCount > 0 && owner.buffManager.getBuffEffect(54) != 0)
			{
				owner.buffManager.addBuff(SkillFactory.createBuff( new BuffParam(10010, 1f, enemyCount*1f, 0f),owner));
			}
		}
		// Runs even if the query returned null.
		if(hitDestory)
			recovery();
	}
	
	#region IPhysicsEvent implementation
	
	public void onContactBegin(ConcactInfo info)
	{
		// Picks whichever body in the contact pair is not this bullet.
		PhysicsBody otherBody = (info.Body1.Id == mBody.Id)? info.Body2: info.Body1;
		if(null == otherBody.MGameObject)
			return;
		if(otherBody.MGameObject.CompareTag(Constant.Tag_Ground))
		{
			if(null != bodyCollider2)
			{
				Vector3 pos = transform.position;
				// Places the effect one unscaled collider radius ahead along velAngle, at the
				// leading edge.
				pos.x = pos.x + bodyCollider2.radius*Mathf.Cos(velAngle);
				pos.y = pos.y + bodyCollider2.radius*Mathf.Sin(velAngle);
				OnExplode(pos);
			}
			else
			{
				float angle =  transform.rotation.eulerAngles.z;
				float spx = sprite.bounds.size.x;
				// Converts degrees to radians; for example, 90° gives about 1.5708, which moves
				// the point straight up by the sprite width.
				float rad = 0.017453292f*angle;
				Vector3 pos = transform.position;
				pos.x = pos.x + spx*Mathf.Cos(rad);
				pos.y = pos.y + spx*Mathf.Sin(rad);
				OnExplode(pos);
			}
		}
		else if(otherBody.MGameObject.CompareTag(Constant.Tag_Hero))
		{
			HeroBase hc = otherBody.MGameObject.GetComponent<HeroBase>();
			if(hc.TeamId != owner.TeamId)
			{
				// skillVal is checked before the increment below, so the hit that raises it to 4
				// explodes normally and the next enemy-hero hit triggers the blast.
				if(owner.skillVal == 4)
				{
					OnExplode(hc.rotateNode, true);
				}
				else
				{
					OnExplode(hc.rotateNode);
				}
				// While buff 114 is active, each enemy-hero hit advances skillVal. Reaching 5
				// wraps it to 1, so after a blast the count restarts.
				if(owner.buffManager.getBuffEffect(114) != 0)
				{
					owner.skillVal++;
					owner.updateQiu(false);
					if(owner.skillVal == 5)
					{
						owner.skillVal = 1;
						owner.updateQiu(true);
					}
				}
			}
		}
		else if(otherBody.MGameObject.CompareTag(Constant.Tag_Tower))
		{
			Tower tower = otherBody.MGameObject.GetComponent<Tower>();
			if(tower.TeamId != owner.TeamId)
			{
				OnExplode(tower.transform);
			}
		}
		else if(otherBody.MGameObject.CompareTag(Constant.Tag_Ore))
		{
			// In ESCAPE battles, bullets owned by TEAM_B pass through ore without any effect.
			if(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && owner.TeamId == (int)TEAM_ID.TEAM_B)
			{
				return;
			}
			Ore ore = otherBody.MGameObject.GetComponent<Ore>();
			if(ore.TeamId != owner.TeamId)
			{
				OnExplode(ore.transform);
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
	
	#endregion
	
	public override void setOwner(HeroBase hc, bool bSkill = false)
	{
		Owner = hc;
		Time = Owner.getAttrManager().BulletTime;
		hasRecovery = false;
		explosioning = false;
		explosionTime = 0.01f;
		// If the skin has no entry, explosionRes keeps whatever value it had before.
		if(HeroConfig.EffectResDic.ContainsKey(Owner.SkinId))
		{
			explosionRes = HeroConfig.EffectResDic[Owner.SkinId];
		}
		if(mBody != null)
		{
			{
				// Unlike Awake, this places the body at the transform position without the
				// collider offset.
				mBody.Pos = new Vector2(transform.position.x,transform.position.y);
			}
			mBody.Active = true;
			if(bSkill)
			{
				// Only the first shape's mask changes. Skill shots collide with HitSkillObjBit and
				// normal shots with HitNormalObjBit.
				mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
			}
			else
			{
				mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
			}
		}
	}

    ///监视窗口所显示的值
    void OnDrawGizmos()
    {
        if (mBody != null)
        {
            for (int i = 0; i < this.mBody.Shapes.Count; i++)
            {
                BaseShape mBaseShape = mBody.Shapes[i];
                if (mBaseShape.MShapeType == ShapeType.Circle)
                {
                    CircleShape circleShape = mBaseShape as CircleShape;
                    Gizmos.color = Color.red;  
                    Vector3 pos = new Vector3(mBody.Pos.x, mBody.Pos.y, 0);
                    Gizmos.DrawSphere(pos,circleShape.Radius);
                }
            }
			// Shows the blast radius only while a blast is pending.
			if(explosioning)
				Gizmos.DrawSphere(transform.position, explodeRadiu);
		}
    }	
}
