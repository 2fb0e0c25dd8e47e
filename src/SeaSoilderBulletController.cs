/*
 * Drives a pooled bullet through the custom physics world. Awake builds its trigger circle,
 * setOwner rearms it for each shot, and mUpdate ages it while turning the sprite to follow the
 * velocity. On contact with the ground or an enemy hero, tower or ore it plays an explosion,
 * schedules a spear from a living HeroController owner and recycles itself.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SeaSoilderBulletController : AttackController, IPhysicsEvent 
{
    [HideInInspector]
    public SpriteRenderer sprite;

    [HideInInspector]
    public CircleCollider2D bodyCollider2;

    /// <summary>
    /// Gravity scale comes from entry 116504; the radius is the collider radius times the x scale,
    /// so 0.2 at scale 2 gives 0.4.
    /// </summary>
    private void Awake()
    {
        bodyCollider2 = gameObject.GetComponent<CircleCollider2D>();
        sprite = gameObject.GetComponent<SpriteRenderer>();
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = BaseData.SubBuffBaseMap[165][116504].Effect;
        mBody.IsStatic = false;

        ShapeInfo shapeInfo1 = new ShapeInfo();
        if (null != bodyCollider2)
        {
            shapeInfo1.type = ShapeType.Circle;
            shapeInfo1.isTrigger = true;
            shapeInfo1.radius = bodyCollider2.radius * transform.localScale.x;
        }

        shapeInfo1.categoryBit = Constant.BulletBit;
        // setOwner rewrites this mask on every reuse.
        shapeInfo1.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;

        mBody.createShape(shapeInfo1);
    }

    public override void mUpdate(float deltTime)
    {
        lifeUpdate(deltTime);
    }

    public override void lifeUpdate(float deltTime)
    {
        // A time of -1 means no lifetime limit, and then neither the sprite position nor the
        // rotation is updated.
        if(time == -1)
            return;
        lifeTime += deltTime;
        if (lifeTime >= time)
        {
            recovery(); 
        }
        else
        {
            sprite.transform.position = mBody.Pos;
            if (mBody.Velocity.x != 0)
            {
                // Converts the velocity slope to degrees (57.29578 is 180/π). Atan only covers -90
                // to 90, so leftward motion subtracts 180: velocity (-1, 1) gives -45, then -225,
                // which points up and left. A zero x velocity is skipped, which avoids dividing by
                // zero and keeps the last rotation.
                float angle = 57.29578f*Mathf.Atan(mBody.Velocity.y / mBody.Velocity.x);
                if (mBody.Velocity.x < 0)
                {
                    angle = angle - 180.00f;
                }
                
                gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
            }
            
        }
    }

    /// <summary>
    /// Ground hits: the effect and the spear both start at a world position.
    /// </summary>
    void OnExplode(Vector3 pos)
    {
        Quaternion rot = Quaternion.Euler(0, 0, 0);
        GameObject obj = SingtonMgr.effectFactory.createEffect(explosionRes);
        obj.transform.position = pos;
        obj.transform.localRotation = rot;

        // The spear comes 0.01 s later, only for a living HeroController owner, and its angle is
        // the bullet's z rotation read when the callback runs, after recovery was called.
        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.01f, delegate(){
            HeroController hc_ = this.Owner as HeroController;
            if(null != hc_ && hc_.Alive) {
                hc_.createSeasoldierSpear(pos, this.gameObject.transform.rotation.eulerAngles.z);
            }
        }, 1);
        this.recovery();
    }

    /// <summary>
    /// Target hits: the effect is parented to the target, and the spear also receives the target
    /// object.
    /// </summary>
    void OnExplode(Transform tran)
    {
        Quaternion rot = Quaternion.Euler(0, 0, 0);
        GameObject obj = SingtonMgr.effectFactory.createEffect(explosionRes);
        obj.transform.parent = tran;
        obj.transform.localRotation = rot;
        obj.transform.localPosition = Vector3.zero;

        SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.01f, delegate(){
            HeroController hc_ = this.Owner as HeroController;
            if(null != hc_ && hc_.Alive) {
                hc_.createSeasoldierSpear(tran.position, this.gameObject.transform.rotation.eulerAngles.z, tran.gameObject);
            }
        }, 1);
        this.recovery();
    }

    /// <summary>
    /// Raises the contact begin event.
    /// 碰撞
    /// </summary>
    /// <param name="info">Info.</param>
    public void onContactBegin(ConcactInfo info)
	{

		PhysicsBody body = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;

        if(null == body.MGameObject) {
            return;
        }
        if (body.MGameObject.CompareTag("Ground"))
        {
            Vector3 v = transform.position;
            // Shifts the explosion one collider radius along velAngle, in radians, so radius 0.2
            // at angle 0 moves it 0.2 right; scale is not applied here.
            v.x = v.x + bodyCollider2.radius * Mathf.Cos(velAngle);
            v.y = v.y + bodyCollider2.radius * Mathf.Sin(velAngle);

            this.OnExplode(v);
        }
        else if (body.MGameObject.CompareTag("Hero"))
        {
            HeroBase hero = body.MGameObject.GetComponent<HeroBase>();
            
            // Same-team contacts do nothing and the bullet keeps flying.
            if (hero.TeamId != owner.TeamId)
            {
                hero.getHurt(this, 1);
                this.OnExplode(hero.transform);
            }
        }
        else if (body.MGameObject.CompareTag("Tower"))
        {
            Tower tower_ = body.MGameObject.GetComponent<Tower>();
            if (tower_.TeamId != owner.TeamId)
            {
                tower_.getHurt(this);
                this.OnExplode(tower_.transform);
            }
        }
        else if (body.MGameObject.CompareTag("Ore"))
        {
            Ore hero = body.MGameObject.GetComponent<Ore>();

            if (hero.TeamId != owner.TeamId)
            {
                hero.getHurt(this, 1);
                this.OnExplode(hero.transform);
            }
        }
    }

    /// <summary>
    /// Raises the contact pre event.
    /// 碰撞预处理：只在Circle和 Polygon碰撞的时候抛出,两物体碰撞前
    /// </summary>
    /// <param name="info">Info.</param>
    public void onContactPre(ConcactInfo info)
    {
    }

    public void onContactPost(ConcactInfo info)
    {

    }

    /// <summary>
    /// Raises the contact end event.
    /// 碰撞后单次分离
    /// 物理的处理过程分为：碰撞检测（collision detction）
    /// ，碰撞结算（collision resolution）等一个尚不准确的名词叫做碰撞重合结算（collision reconciliation）。
    ///前2者都是不可以所有碰撞只做一遍的，但是最后一步重合解决是每次碰撞都会做的，
    ///于是尽量把事情放在最后一步处理是一个比较节约处理时间的方法。
    /// </summary>
    /// <param name="info">Info.</param>
    public void onContactEnd(ConcactInfo info)
    {
        
    }

    /// <summary>
    /// Rearms a pooled bullet: lifetime 10, multiplier 1, and the skin's explosion effect, keeping
    /// the previous explosionRes when the skin has no entry.
    /// </summary>
    public override void setOwner(HeroBase hc, bool bSkill = false)
    {
        Owner = hc;
        Time = 10;
        hasRecovery = false;
        DamageMult = 1;

        if (HeroConfig.EffectResDic.ContainsKey(this.Owner.SkinId))
        {
            explosionRes = HeroConfig.EffectResDic[this.Owner.SkinId];
        }

        if (mBody != null)
        {
            // The body takes its position from the transform, so the object must be placed before
            // setOwner. Skill shots swap HitNormalObjBit for HitSkillObjBit on the single shape
            // built in Awake.
            mBody.Pos = new Vector2(transform.position.x, transform.position.y);
            mBody.Active = true;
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
    /// Editor only: draws each circle shape as a red sphere at the body position.
    /// </summary>
    void OnDrawGizmos()
    {
        if(null != mBody) {
            for (int j = 0; j < mBody.Shapes.Count; j++)
            {
                BaseShape baseShape = mBody.Shapes[j];
                if (baseShape.MShapeType == ShapeType.Circle)
                {
                    CircleShape tmpShape = baseShape as CircleShape;
                    Gizmos.color = Color.red;
                    Vector3 tempVec3 = new Vector3(mBody.Pos.x, mBody.Pos.y, 0);
                    Gizmos.DrawSphere(tempVec3, tmpShape.Radius);
                }
            }
        }
    }
}
