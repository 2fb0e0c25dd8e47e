/*
 * A pulse projectile with a trigger circle body. It shows a hit effect on enemy heroes, towers and
 * ores but keeps flying after those hits. When its lifetime runs out, explode spawns a burst
 * effect and a ring of child bullets spread evenly around the body position, with count, damage
 * and buff read from SubBuffBaseMap. explode then deactivates the body, clears the owner's
 * attackCtrl, resets the skill timer and recycles the pulse. setOwner must run on each reuse to
 * set a lifetime of twice the owner's BulletTime and the collision mask.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;

public class MaichongController: AttackController, IPhysicsEvent
{
	public CircleCollider2D bodyCollider2;
	
	void Awake()
	{
		bodyCollider2 = gameObject.GetComponent<CircleCollider2D>();
		//刚体创建
		mBody = PhysicsWorld.Instance.createBody();
		mBody.MGameObject = gameObject;
		
		//添加事件分发器
		mBody.EventDispter = this;
		//设置是固定刚体还是动态刚体
		
		//0重力操作,现在是动态刚体且自己设置params
		mBody.GravitySacel = 0;
		mBody.IsStatic = false;
		//和其他游戏物体的表示相似，刚体直接设置位置 //显示层和物理层剥离
		mBody.Pos = new Vector2(transform.position.x + bodyCollider2.offset.x, transform.position.y+ bodyCollider2.offset.y);
		mBody.offsetX = bodyCollider2.offset.x*transform.localScale.x;
		mBody.offsetY = bodyCollider2.offset.y*transform.localScale.x;
		//刚体的信息
		ShapeInfo shapeInfo = new ShapeInfo();
		shapeInfo.type = ShapeType.Circle;
		shapeInfo.isTrigger = true;
		shapeInfo.radius =bodyCollider2.radius;
		shapeInfo.categoryBit = Constant.BulletBit;
		// FloorBit is left out of this mask, and onContactBegin has no ground branch.
		shapeInfo.maskBit =  Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
		//创建刚体 //一旦创建就一直持有无析构
		mBody.createShape(shapeInfo);
	}
	
	/// <summary>
	/// Stores the angle in radians both as velAngle and as the body rotation.
	/// </summary>
	public void updateDeg(float rad)
	{
		velAngle = rad;
		mBody.RotateRad = rad;	
	}
	
	//爆炸
	private void OnExplode(Vector3 pos)
	{
		// Neither overload touches the body or calls recovery, so a hit only shows an effect.
		Quaternion rotation = Quaternion.Euler(0,0,0);
		GameObject prefabInstance =  SingtonMgr.effectFactory.createEffect(explosionRes);
		prefabInstance.name = explosionRes;
		prefabInstance.transform.position = pos;
		prefabInstance.transform.localRotation = rotation;
	}
	
	private void OnExplode(Transform tran)
	{
		Quaternion rotation = Quaternion.Euler(0,0,0);
		GameObject prefabInstance =  SingtonMgr.effectFactory.createEffect(explosionRes);
		prefabInstance.name = explosionRes;
		// Parenting to the target makes the effect follow it.
		prefabInstance.transform.parent = tran;
		prefabInstance.transform.localRotation = rotation;
		prefabInstance.transform.localPosition = Vector3.zero;
	}
	
	public void explode()
	{
		string effRes = Constant.Skin_BaoZha_MaiChongSkill;
		// Skins 37 and 238 get their own burst effect; every other skin uses the default.
		if(owner.SkinId == 37)
		{
			effRes = Constant.Skin_BaoZha_MaiChongSkill_37;
		}
		else if(owner.SkinId == 238)
		{
			effRes = Constant.Skin_BaoZha_MaiChongSkill_238;
		}
		GameObject prefabInstance1 =  SingtonMgr.effectFactory.createEffect(effRes);
		prefabInstance1.name = effRes;
		prefabInstance1.transform.position = transform.position;
		
		
		// Spacing in degrees; for example, an Effect of 8 places bullets at 0, 45, ..., 315. If
		// Effect is 0 the loop runs zero times and no bullets are made.
		float w = 360f / BaseData.SubBuffBaseMap[65][106504].Effect;
		for(int i = 0; i < BaseData.SubBuffBaseMap[65][106504].Effect; i++)
		{
			float cx = mBody.Pos.x;
			float cy = mBody.Pos.y;
			// Converts to radians; with w = 45 and i = 2 this is 90°, about 1.5708, so the
			// velocity is (0, 40).
			float angle = 0.017453292f * w * i;
			string bulletRes = Constant.Skin_bullet_MaiChongSkills;
			if(owner.SkinId == 37)
			{
				bulletRes = Constant.Skin_bullet_MaiChongSkills_37;
			}
			else if(owner.SkinId == 238)
			{
				bulletRes = Constant.Skin_bullet_MaiChongSkills_238;
			}
			
			GameObject bulletObj = SingtonMgr.bulletFactory.createBullet(bulletRes);
			bulletObj.name = bulletRes;
			bulletObj.transform.position = new Vector3(cx, cy, 0);
			bulletObj.transform.rotation = Quaternion.Euler(new Vector3(0,0,w*i));
			AttackController atc = bulletObj.GetComponent<AttackController>() as AttackController;
			BulletController shooter = atc as BulletController;
			shooter.HitDestory = false;
			shooter.HitTgDestory = true;
			// bSkill true gives each child the skill collision mask.
			shooter.setOwner(owner, true);
			shooter.setVelocity(40f*Mathf.Cos(angle),40f*Mathf.Sin(angle));
			shooter.updateDeg(angle);
			// A percentage again; for example, 80 gives 0.8. The same config entry supplies the
			// duration of buff 10022.
			shooter.DamageMult = (float)BaseData.SubBuffBaseMap[65][106505].Effect/100f;
			shooter.CritVal = BattleCal.calCritVal(owner.getAttrManager());
			shooter.addBuff(new BuffParam(10022, 1f, BaseData.SubBuffBaseMap[65][106505].Time, 0f));
			shooter.StartPos = new Vector2(cx, cy);
			// Set after setOwner, so this 0.3 overrides the lifetime that setOwner assigned.
			shooter.Time = (ObscuredFloat)0.3f;
		}
		// The owner's skill state is released before recovery returns this pulse to the pool.
		mBody.Active = false;
		owner.getSkillManager().attackCtrl = null;
		owner.getSkillManager().resetSkillTime(true, 1);
		recovery();
	}
	
	//存活时间到，销毁
	public override void lifeUpdate(float deltTime)
	{
		if(Time == -1f){
			return;
		}
		lifeTime = deltTime + lifeTime;
		if(lifeTime >= Time)
		{
			// explode ends with recovery, so this runs at most once per lifetime.
			explode();
		}
	}
	
	#region IPhysicsEvent implementation
	
	public void onContactBegin(ConcactInfo info)
	{
		PhysicsBody otherBody = (info.Body1.Id == mBody.Id)? info.Body2: info.Body1;
		if(null == otherBody.MGameObject)
			return;
		if(otherBody.MGameObject.CompareTag(Constant.Tag_Hero))
		{
			//Attention!!this layer must be HeroBit
			HeroBase hc = otherBody.MGameObject.GetComponent<HeroBase>();
			// Besides the team check, the pulse also never reacts to a hero with its owner's Uid.
			if(hc.Uid != owner.Uid && hc.TeamId != owner.TeamId)
			{
				OnExplode(hc.rotateNode);
			}
		}
		else if(otherBody.MGameObject.CompareTag(Constant.Tag_Tower))
		{
			//Attention!!this layer must be HeroBit
			Tower tower = otherBody.MGameObject.GetComponent<Tower>();
			if(tower.TeamId != owner.TeamId)
			{
				OnExplode(tower.transform);
			}
		}
		else if(otherBody.MGameObject.CompareTag(Constant.Tag_Ore))
		{
			// In ESCAPE battles, pulses owned by TEAM_B ignore ore.
			if(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && owner.TeamId == (int)TEAM_ID.TEAM_B)
			{
				return;
			}
			//Attention!!this layer must be OreBit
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
		// Lifetime is double the owner's BulletTime; for example, 0.5 gives 1.0 seconds before
		// explode.
		Time = Owner.getAttrManager().BulletTime*2;
		hasRecovery = false;
		// Resets any multiplier left from a previous use of this pooled object.
		DamageMult = 1f;
		if(HeroConfig.EffectResDic.ContainsKey(Owner.SkinId))
		{
			explosionRes = HeroConfig.EffectResDic[Owner.SkinId];
		}
		if(mBody != null)
		{
			if(null != bodyCollider2)
			{
				// Uses the unscaled offset, matching the placement in Awake.
				mBody.Pos = new Vector2(transform.position.x + bodyCollider2.offset.x, transform.position.y+ bodyCollider2.offset.y);
			}
			else
			{
				mBody.Pos = new Vector2(transform.position.x, transform.position.y);
			}
			mBody.Active = true;
			if(bSkill)
			{
				mBody.Shapes[0].MaskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
			}
			else
			{
				mBody.Shapes[0].MaskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
			}
		}
	}

    /// <summary>
    /// 监视窗口所显示的值
    /// </summary>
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
                    // The drawn radius is the shape radius times localScale.x.
                    Gizmos.DrawSphere(pos,circleShape.Radius * transform.localScale.x);
                }
            }
        }
    }
}
