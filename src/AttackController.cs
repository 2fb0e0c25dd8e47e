/*
 * A pooled projectile or attack object: other code fills in its damage, buff and lifetime values
 * and then drives it each frame through mUpdate. lifeUpdate counts lifetime and can fire an
 * optional periodic callback. When the lifetime runs out, or when a hit destroys it, recovery
 * switches off the physics body and hands the object back to the bullet factory. hasRecovery makes
 * sure that hand-back happens once per use. onReuse and resetValue clear per-use values so the
 * same instance can be fired again.
 */
using UnityEngine;
using System.Collections.Generic;

public class AttackController : MonoBehaviour
{
    public bool isSkill;


	protected HeroBase owner;

	protected Tower ownerTower;
	public bool isTower;


    protected PhysicsBody mBody;

	/// <summary>
	/// -1 means no lifetime limit: lifeUpdate returns at once, so neither the periodic callback nor
	/// expiry runs.
	/// </summary>
	protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat time = -1; 
    public string explosionRes = "baozha";


    protected bool hitDestory = true;
    /// <summary>
    /// Seconds accumulated by lifeUpdate since launch; recovery sets it back to 0.
    /// </summary>
    protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat lifeTime = 0;
    protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat perDamageTower = 0;
    protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat perDamage  = 0;

	//最终的真实伤害
    protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat damage = 0;


    //伤害系数
    protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat realDamage = 0;
    protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat damageMult  = 1;

    protected bool hitTgDestory = false; //碰到对手是否销毁自身
    public bool canCrossWall = false; //是否可以穿过墙体
    protected int reboundTimes = 0; //碰到障碍物反弹次数

    /// <summary>
    /// Set by recovery after the first hand-back to the bullet factory, so later recovery calls
    /// skip removeBullet; within this class only the HasRecovery setter clears it.
    /// </summary>
    protected bool hasRecovery = false;

    protected Vector2 startPos; //子弹开始飞行位置

    protected CodeStage.AntiCheat.ObscuredTypes.ObscuredInt critVal = 0; //是否是暴击

    protected List<BuffParam> takeBuffs;

    protected EAttackType attackType;
    //伤害数值是否为0
    protected CodeStage.AntiCheat.ObscuredTypes.ObscuredBool noDamage = false;

    protected CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat velAngle = 0; //速度角度

    protected bool eatBlood = false;
    /// <summary>
    /// Countdown to the next updateFunc call; the callback runs only while this is above 0.
    /// </summary>
    public float updateTime = -1;
    /// <summary>
    /// Reloaded into updateTime after each callback. With the default -1, updateTime drops to -1
    /// after the first call and the callback never fires again. With updateTime 0.5, updateRTime
    /// 0.2 and 0.1 s frames, it fires on frame 5 and then every 2 frames.
    /// </summary>
    public float updateRTime = -1;
    public delegate void DupdateFunc(float deltTime = 0);
    public DupdateFunc updateFunc;

    //额外数据
    public int ExtValue = 0;

    //额外的物攻穿透率 +50% 就添加0.5 法术穿透同
    private float addAdPenPer=0;
    private float addApPenPer=0;

    public HeroBase Owner
    {
        get { return owner; }
        set { owner = value; }
    }
	public Tower OwnerTower
	{
		get { return ownerTower; }
		set { ownerTower = value; }
	}
    public PhysicsBody MBody
    {
        get { return mBody; }
    }

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat Time
    {
        get { return time; }
        set { time = value; }
    }

    public string ExplosionRes
    {
        get { return explosionRes; }
        set { explosionRes = value; }
    }

    public bool HitDestory {
        get { return hitDestory; }
        set { hitDestory = value; }
    }

    public bool HitTgDestory {
        get { return hitTgDestory; }
        set { hitTgDestory = value; }
    }

    public int ReboundTimes {
        get { return reboundTimes; }
        set { reboundTimes = value; }
    }

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat PerDamageTower
    {
        get { return perDamageTower; }
        set { perDamageTower = value; }
    }
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat PerDamage
    {
        get { return perDamage; }
        set { perDamage = value; }
    }
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat Damage
    {
        get { return damage; }
        set { damage = value; }
    }
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat RealDamage
    {
        get { return realDamage; }
        set { realDamage = value; }
    }

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat DamageMult
    {
        get { return damageMult; }
        set { damageMult = value; }
    }

    public bool HasRecovery
    {
        get { return hasRecovery; }
        set { hasRecovery = value; }
    }

    public Vector2 StartPos
    {
        get { return startPos; }
        set { startPos = value; }
    }

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt CritVal
    {
        get { return critVal; }
        set { critVal = value; }
    }

    public List<BuffParam> TakeBuffs
    {
        get { return takeBuffs; }
    }

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool  NoDamage
    {
        get { return noDamage; }
        set { noDamage = value; }
    }
    public EAttackType AttackType
    {
        get { return attackType; }
        set { attackType = value; }
    }

    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat VelAngle
    {
        get { return velAngle; }
        set { velAngle = value; }
    }

    public bool EatBlood
    {
        get { return eatBlood; }
        set { eatBlood = value; }
    }

    public float AddAdPenPer
    {
        get {
            return addAdPenPer;
        }

        set {
            addAdPenPer = value;
        }
    }

    public float AddApPenPer
    {
        get {
            return addApPenPer;
        }

        set {
            addApPenPer = value;
        }
    }

    //打击到人的爆炸
    public virtual void OnHitExplode()
    {
		// The effect is spawned at the object's current position with zero rotation, and is named
		// after the resource key used to create it.
		Vector3 startPos = this.transform.position;
		Quaternion currentAngle = Quaternion.Euler (0, 0, 0);
		GameObject effect = SingtonMgr.effectFactory.createEffect(explosionRes);
		effect.name = explosionRes;
		effect.transform.position = startPos;
		effect.transform.localRotation = currentAngle;

        // Either flag ends the object on a hit; with both off it keeps flying after spawning the
        // effect.
        if (hitDestory || HitTgDestory)
        {
			mBody.Active = false;
            recovery();
        }
    }

    //爆炸的事件
    void OnExplode(Vector3 pos)
    {
    //嘿嘿，自己的爆炸不算的
    }

    public virtual void setVelocity(float x, float y)
    {
        // Vector2 is a struct, so the velocity is copied, edited and assigned back; editing
        // mBody.Velocity.x in place would not reach the body.
        Vector2 oldVelocity = mBody.Velocity;
        oldVelocity.x = x;
        oldVelocity.y = y;
        mBody.Velocity = oldVelocity;
    }

    public void addBuff(BuffParam buffParam)
    {
        if (takeBuffs == null)
        {
            // Created lazily, so TakeBuffs returns null until the first addBuff call.
            takeBuffs = new List<BuffParam>();
        }
        takeBuffs.Add(buffParam);
    }

    public virtual void mUpdate(float deltTime)
    {
        lifeUpdate(deltTime);
    }

    public virtual void lifeUpdate(float deltTime)
    {

        if (time == -1)
        {
            return;
        }

        // Checked before the lifetime, so a callback due on the expiring frame still runs before
        // recovery.
        if (updateFunc != null && updateTime>0) {
            updateTime -= deltTime;
            if (updateTime <= 0) {
                updateFunc(deltTime);
                updateTime = updateRTime;
            }
        }

        lifeTime += deltTime;
        // Expiry when lifeTime reaches time, e.g. time 2 with 0.5 s frames recovers on the fourth
        // frame.
        if (lifeTime >= time)
        {
            recovery();
        }
    }

	//发现会被复用，做重置操作，替换用构造函数
	public void onReuse () {
		// Clears only the buffs, eatBlood and the three damage values; lifeTime, hasRecovery,
		// damageMult and the other fields keep what they held.
		if (takeBuffs != null) {
			takeBuffs.Clear ();
		}
		eatBlood = false;
        perDamage = 0;
        damage = 0;
        realDamage = 0;
	}

	public virtual void recovery() {
		if (mBody != null){
			mBody.Active = false;
		}
		lifeTime  = 0;
		// Later calls still switch off the body and zero lifeTime, but they skip the factory.
		if (hasRecovery == false) {
			SingtonMgr.bulletFactory.removeBullet(this);
            hasRecovery = true;
		}
	}
		
	public virtual void setOwner(HeroBase hc, bool bSkill = false) {
		owner = hc;
        
    }
		
	public virtual void setOwnerTower(Tower hc) {
		ownerTower = hc;

	}
		
	/// <summary>
	/// Precondition: ownerTower must be set when isTower is true, and owner otherwise; the other
	/// reference is not consulted.
	/// </summary>
	public int getTeamId()
	{
		if (isTower)
			return ownerTower.TeamId;
		return (int)(owner.TeamId);
	}


    //公共的属性初始化
    public void commonInit()
    {
		// For these three hero ids the first shape's GroudBit becomes the owner's flagId + 1
		// (flagId 2 gives 3); every other hero gets 0. Requires owner set and mBody holding at
		// least one shape.
		if (owner.HeroId == (int)EnumKingName.MENGDEERA || owner.HeroId == (int)EnumKingName.NAKEDMAN ||
			owner.HeroId == (int)EnumKingName.YONGXIN	)
        {
            mBody.Shapes[0].GroudBit = owner.flagId+1;
        }
        else
        {
            mBody.Shapes[0].GroudBit = 0;
        }
    }


    //重置伤害中的数值
    public void resetValue() {
        // Resets the per-hit extras that onReuse leaves alone.
        ExtValue = 0;
        addAdPenPer = 0;
        addApPenPer = 0;
    }

}
