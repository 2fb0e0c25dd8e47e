/*
 * Runs a projectile on the custom physics world. Awake builds a gravity-affected rectangular
 * trigger body from the BoxCollider2D, and setOwner readies a pooled instance with its damage and
 * effect. A contact with ground, or with an enemy hero, tower or ore, shows the effect and arms a
 * short countdown. mUpdate then calls createExplode, which damages enemies in range, deactivates
 * the body and may hand the object back to the bullet factory.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using System.Collections.Generic;

public class SldController : AttackController,IPhysicsEvent {
	[HideInInspector]
	public BoxCollider2D bodyCollider;
    public bool explosioning = false;
	/// <summary>
	/// Seconds between the contact that arms the blast and the damage pass; mUpdate subtracts frame
	/// time from it.
	/// </summary>
	public float explosionTime = 0.01f;

	void Awake () {
		attackType = EAttackType.Sld;
		bodyCollider = gameObject.GetComponent<BoxCollider2D> ();
		mBody = PhysicsWorld.Instance.createBody ();
		mBody.MGameObject = gameObject;
		mBody.EventDispter = this;
		mBody.GravitySacel = 1;
		mBody.IsStatic = false;

		// The body is centred on the transform plus the collider offset; for example, a transform
		// at (2,0) with offset (0,0.5) gives (2,0.5).
		mBody.Pos = new Vector2(transform.position.x + bodyCollider.offset.x,transform.position.y + bodyCollider.offset.y);

		ShapeInfo shapeInfo = new ShapeInfo();
		shapeInfo.type = ShapeType.Rect;
		shapeInfo.isTrigger = true;
		shapeInfo.width = bodyCollider.size.x;
		shapeInfo.height = bodyCollider.size.y;

		shapeInfo.categoryBit = Constant.BulletBit;
		// The mask sums the floor and hero bits, so contacts are reported only against bodies in
		// those categories.
		shapeInfo.maskBit = Constant.FloorBit + Constant.HeroBit;

		mBody.createShape(shapeInfo);
	}

	public override void mUpdate (float deltTime) {
        if (explosioning)
        {
			explosionTime -= deltTime;
			if(explosionTime <= 0 && explosioning)
			{
				NoDamage = false;
				createExplode();
				// Clearing the flag stops the countdown, so createExplode runs once per arming.
				explosioning = false;
			}
        }
        lifeUpdate(deltTime);
	}

    private void preExplode()
    {
        explosioning = true;
    }

    public void createExplode()
    {
        // Collects bodies within 1.5 units of this bullet's own transform, not of the spot where
        // OnExplode placed the effect, filtered by the bullet and hero bits.
        List<PhysicsBody> list = PhysicsWorld.Instance.OverlapCircleAll(this.transform.position, 1.5f, Constant.BulletBit, Constant.HeroBit);
        if (null != list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                PhysicsBody pb = list[i];
                if (null != pb.MGameObject)
                {
                    if (pb.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase hc = pb.MGameObject.GetComponent<HeroBase>();
                        // Targets on the owner's team are skipped, so the owner and allies take no
                        // damage.
                        if (hc.TeamId != owner.TeamId)
                        {
                            hc.getHurt(this, 1);
                        }
                    }
                    else if (pb.MGameObject.CompareTag("Tower"))
                    {
                        Tower tower = pb.MGameObject.GetComponent<Tower>();
                        if (tower.TeamId != owner.TeamId)
                        {
                            tower.getHurt(this);
                        }
                    }
                    else if (pb.MGameObject.CompareTag("Ore"))
                    {
                        Ore ore = pb.MGameObject.GetComponent<Ore>();
                        if (ore.TeamId != owner.TeamId)
                        {
                            ore.getHurt(this, 1);
                        }
                    }
                }
            }
        }
        // Deactivating the body stops further contact callbacks; the object itself is recycled
        // only when hitDestory is set.
        this.mBody.Active = false;
        if(hitDestory)
            recovery();
    }

    private void OnExplode(Vector3 pos)
    {
		Quaternion rotation = Quaternion.Euler (0, 0, 0);
		GameObject expGo = SingtonMgr.effectFactory.createEffect (explosionRes);
		expGo.name = explosionRes;
		expGo.transform.position = pos;
		expGo.transform.localRotation = rotation;
        // setOwner assigns this effect name, so the default effect plays the sound; any other name
        // stays silent.
        if (explosionRes == "baozha2")
        {
            AudioUtil.PlayAudioByDis(expGo.GetComponent<BaozhaController>(),View.ui.getAudioClip("sound_hjt_baozha"));
        }

        // The effect and sound appear at once, while damage waits for the explosionTime countdown
        // in mUpdate.
        preExplode();
    }

	/// <summary>
	/// hasRecovery makes the factory release happen once, until setOwner clears the flag for the
	/// next use.
	/// </summary>
	public override void recovery(){
		if (mBody != null) {
			mBody.Active = false;
		}
		if (!hasRecovery) {
			SingtonMgr.bulletFactory.removeSld(this);
			hasRecovery = true;
		}
	}

	public void onContactBegin (ConcactInfo info) {
		// The contact pair is unordered, so whichever body is not this one is taken as the other
		// party.
		PhysicsBody other = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
		if (null == other.MGameObject) {
			return;
		}
		if (other.MGameObject.CompareTag ("Ground")) {//触地爆炸

			OnExplode(transform.position); 
			
		} else if (other.MGameObject.CompareTag ("Hero")) {//碰到hero爆炸

			HeroBase hc = other.MGameObject.GetComponent<HeroBase> ();
			if (hc.TeamId != owner.TeamId) {
				// The effect goes on the hero's rotateNode, but createExplode still measures the
				// blast radius from this bullet.
				OnExplode(hc.rotateNode.transform.position);
			}
		}  else if (other.MGameObject.CompareTag ("Tower")) {//碰到tower爆炸

			Tower tower = other.MGameObject.GetComponent<Tower>();
			if (tower.TeamId != owner.TeamId) {
				OnExplode(tower.transform.position);
			}
		}  else if (other.MGameObject.CompareTag ("Ore")) {//碰到ore爆炸
            // In ESCAPE battles, bullets from team 2 ignore ores and keep flying.
            if(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && owner.TeamId == 2){
                return;
            }
			Ore ore = other.MGameObject.GetComponent<Ore>();
			if (ore.TeamId != owner.TeamId) {
				OnExplode(ore.transform.position);
			}
		}
	}

	public void onContactPre (ConcactInfo info) {
		
	}
	
	public void onContactPost (ConcactInfo info) {
		
	}
	
	public void onContactEnd (ConcactInfo info) {
		
	}

	public override void setOwner(HeroBase hc, bool isSkill = false){
		hasRecovery = false;
		owner = hc;
		explosionRes = "baozha2";
		PerDamage = 0.3f;
		// Example: with PerDamage 0.3 and a table Effect of 150, the result is 0.3 * 150 / 100 =
		// 0.45.
		if(owner.buffManager.getBuffEffect(30006) > 0){//露娜技能3
			perDamage = PerDamage * BaseData.SubBuffBaseMap[112][111203].Effect/100.0f;
		}
		if (mBody != null) {
			// Pooled instances have moved since their last use, so the body is re-centred and
			// reactivated before commonInit.
			mBody.Pos = new Vector2(transform.position.x + bodyCollider.offset.x,transform.position.y + bodyCollider.offset.y);
			mBody.Active = true;
            commonInit();
		}
	}

	public override void setVelocity(float x,float y){
		Vector2 vec = mBody.Velocity;
		vec.x = x;
		vec.y = y;
		mBody.Velocity = vec;
	}

	/// <summary>
	/// Draws an editor-only outline of each rectangular shape at the physics position, which can
	/// differ from the transform.
	/// </summary>
	void OnDrawGizmos() { 
		if(mBody != null){
			for(int i = 0;i < mBody.Shapes.Count;i++){
				BaseShape bs = mBody.Shapes[i];
				if(bs.MShapeType == ShapeType.Rect){
					RectShape rs = bs as RectShape;
					Gizmos.color = Color.red;
					Vector3 vec = new Vector3(mBody.Pos.x,mBody.Pos.y,1);
					Vector3 vecsize = new Vector3(rs.MRect.width,rs.MRect.height,1);
					Gizmos.DrawWireCube(vec,vecsize);
				}
			}
		}
	}
}
