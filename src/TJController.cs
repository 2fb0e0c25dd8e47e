/*
 * Runs an area trigger on the custom physics world: a gravity-free circle of radius 3 whose mask
 * holds only the hero bit. While an enemy hero overlaps it, onContactBegin adds a buff, which
 * onContactEnd ends by type. For enemy towers and ores, the first overlap hands the target a new
 * owner-bound AttackController as a durative damage source, and leaving removes it. setOwner binds
 * the owner, lifetime and effect name, then reactivates the body at the transform.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class TJController : AttackController, IPhysicsEvent {

    public ObscuredFloat width;

    public ObscuredFloat Width
    {
        get { return width; }
        set { width = value; }
    }

	void Awake () {
		// An unset width of zero falls back to 4.
		if(width == 0.0f){
			width = 4.0f;
		}
		mBody = PhysicsWorld.Instance.createBody ();
		mBody.MGameObject = gameObject;
		mBody.EventDispter = this;
		mBody.GravitySacel = 0;
		mBody.IsStatic = false;
		mBody.Pos = new Vector2(transform.position.x,transform.position.y);
		ShapeInfo circleShape = new ShapeInfo();
		circleShape.type = ShapeType.Circle;
		circleShape.isTrigger = true;
		// The radius is fixed at 3 and does not follow width.
		circleShape.radius = 3.0f;
		
		circleShape.categoryBit = Constant.PropBit;
		circleShape.maskBit =  Constant.HeroBit;
		
		mBody.createShape(circleShape);
	}
	
	/// <summary>
	/// Places the effect at a fixed world position; the Transform overload below parents it to a
	/// target instead, so it follows that target.
	/// </summary>
	private void OnExplode(Vector3 pos)
	{
		Quaternion rotation = Quaternion.Euler (0, 0, 0);
		GameObject expGo = SingtonMgr.effectFactory.createEffect (explosionRes);
		expGo.name = explosionRes;
		expGo.transform.position = pos;
		expGo.transform.localRotation = rotation;

		// With HitDestory set, the body is deactivated, which stops further contacts, but the
		// object is not recycled here.
		if (HitDestory) {
			mBody.Active = false;
		}
	}

    private void OnExplode(Transform tran)
    {
        Quaternion rotation = Quaternion.Euler(0, 0, 0);
        GameObject expGo = SingtonMgr.effectFactory.createEffect(explosionRes);
        expGo.name = explosionRes;
        expGo.transform.parent = tran;
        expGo.transform.localRotation = rotation;
        expGo.transform.localPosition = Vector3.zero;

        if (HitDestory)
        {
            mBody.Active = false;
        }
    }

	public void onContactBegin (ConcactInfo info) {
		PhysicsBody other = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
		if (null == other.MGameObject) {
			return;
		}		
		if (other.MGameObject.CompareTag("Hero")) {
			HeroBase hc = other.MGameObject.GetComponent<HeroBase> ();
			if (hc.TeamId != owner.TeamId) {
                // Each entry of an enemy hero adds a new buff 10021; onContactEnd removes buffs of
                // that type.
                hc.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10021, 1, 5, 0.2f), hc, owner));
			}
		} else if (other.MGameObject.CompareTag("Tower")) {
			Tower tower = other.MGameObject.GetComponent<Tower> ();
			if (tower.TeamId != owner.TeamId) {
                // Only the first overlapping source creates a controller, so a tower inside
                // several of these fields gets a single controller while getHurtNum counts the
                // sources.
                if (tower.getHurtNum == 0)
                {
                    // A new GameObject carries the controller, which is bound to this field's
                    // owner.
                    GameObject atkctrlGo = new GameObject();
                    AttackController ac = atkctrlGo.AddComponent<AttackController>();
                    ac.setOwner(owner);
                    tower.SetDurativeAttackCtrl(ac, 0.2f);
                }
                // The counter is raised on every entry; onContactEnd lowers it through
                // RemoveDurativeAttackCtrl.
                tower.getHurtNum++;
			}
		}else if (other.MGameObject.CompareTag("Ore")) {
			Ore ore = other.MGameObject.GetComponent<Ore> ();
			if (ore.TeamId != owner.TeamId) {
                if (ore.getHurtNum == 0)
                {
                    GameObject atkctrlGo = new GameObject();
                    AttackController ac = atkctrlGo.AddComponent<AttackController>();
                    ac.setOwner(owner);
                    ore.SetDurativeAttackCtrl(ac, 0.2f);
                }
                ore.getHurtNum++;
			}
		}
	}
	
	public void onContactPre (ConcactInfo info) {
		
	}
	
	public void onContactPost (ConcactInfo info) {
		
	}
	
	public void onContactEnd (ConcactInfo info) {
		PhysicsBody other = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
		if (null == other.MGameObject) {
			return;
		}		
		if (other.MGameObject.CompareTag("Hero")) {
			HeroBase hc = other.MGameObject.GetComponent<HeroBase> ();
			if (hc.TeamId != owner.TeamId) {
				hc.buffManager.endBuffByType(10021);
			}
		}  else if (other.MGameObject.CompareTag("Tower")) {
			Tower tower = other.MGameObject.GetComponent<Tower> ();
			if (tower.TeamId != owner.TeamId) {
                tower.RemoveDurativeAttackCtrl();
			}
		}else if (other.MGameObject.CompareTag("Ore")) {
			Ore ore = other.MGameObject.GetComponent<Ore> ();
			if (ore.TeamId != owner.TeamId) {
                ore.RemoveDurativeAttackCtrl();
			}
		}
	}
	
	public override void setOwner(HeroBase hc, bool bSkill = false){
		Owner = hc;
		// Time is fixed at 0.7 here rather than taken from the owner's stats.
		Time = 0.7f;
		hasRecovery = false;
		// Without an entry for the skin, explosionRes keeps its previous value.
		if (HeroConfig.EffectResDic.ContainsKey (Owner.SkinId)) {
			explosionRes = HeroConfig.EffectResDic[Owner.SkinId];
		}

		if (mBody != null) {
			// The body sits exactly on the transform with no collider offset, matching Awake.
			mBody.Pos = new Vector2(transform.position.x, transform.position.y);
			mBody.Active = true;
		}
	}

	public override void setVelocity(float x,float y){
		Vector2 vec = mBody.Velocity;
		vec.x = x;
		vec.y = y;
		mBody.Velocity = vec;
	}

	/// <summary>
	/// Draws an editor-only solid sphere for each circle shape at the physics position.
	/// </summary>
	void OnDrawGizmos() { 
		if(mBody != null){
			for(int i = 0;i < mBody.Shapes.Count;i++){
				BaseShape bs = mBody.Shapes[i];
				if(bs.MShapeType == ShapeType.Circle){
					CircleShape rc = bs as CircleShape;
					Gizmos.color = Color.red;
					Vector3 vec = new Vector3(mBody.Pos.x,mBody.Pos.y,0);
					Gizmos.DrawSphere(vec,rc.Radius);
				}
			}
		}
	}
}
