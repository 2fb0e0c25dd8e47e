/*
 * Steers a line-shaped trigger projectile back toward its owner hero and calls recovery when it
 * arrives, when the owner is dead or when its lifetime runs out. setOwner must run first: it binds
 * the owner, sets timing, the damage multiplier and the explosion effect, and re-arms the physics
 * body with a mask that depends on whether a skill fired the shot. Each lifeUpdate aims the
 * projectile at the owner, then updates the transform rotation, the line shape through updateDeg
 * and the velocity. Contact with an enemy hero, tower or ore spawns the explosion effect attached
 * to the target, while touching the owner disables the body.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class JianController : AttackController,IPhysicsEvent
{

    public SpriteRenderer sprite;
    public Vector2 vecPos;
    public float curAngel;
    /// <summary>
    /// Speed along the aim direction; velocity is vel times the cosine and sine of the angle, so at
    /// -90 degrees it is about (0, -30).
    /// </summary>
    public float vel = 30;

    private void Awake()
    {
        sprite = gameObject.GetComponent<SpriteRenderer>();
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = this.gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(transform.position.x, transform.position.y);
        ShapeInfo shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Line;
        shapeInfo.isTrigger = true;
        // Initial segment from the sprite bounds: with a left pivot it runs from 0 to half the
        // width, otherwise both ends sit at a quarter of the width; updateDeg replaces these
        // points whenever the projectile steers.
        if (sprite.sprite.pivot.x == 0)
        {
            shapeInfo.offsetXp1 = 0;
            shapeInfo.offsetYp1 = 0;
            shapeInfo.offsetXp2 = (sprite as Renderer).bounds.size.x / 2;
            shapeInfo.offsetYp2 = 0;
        }
        else
        {
            shapeInfo.offsetXp1 = (sprite as Renderer).bounds.size.x / 4;
            shapeInfo.offsetYp1 = 0;
            shapeInfo.offsetXp2 = (sprite as Renderer).bounds.size.x / 4;
            shapeInfo.offsetYp2 = 0;
        }
        shapeInfo.categoryBit = Constant.BulletBit;
        // Normal-attack mask; setOwner swaps HitNormalObjBit for HitSkillObjBit when the shot
        // comes from a skill.
        shapeInfo.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
        

        
        mBody.createShape(shapeInfo);
        
        vecPos = new Vector2();
        
    }

    private void OnExplode(Vector3 pos)
    {
        Quaternion rot = Quaternion.Euler(0, 0, 0);
        // Places the effect at a world position with no parent.
        GameObject realIEBullet = SingtonMgr.effectFactory.createEffect(explosionRes);
        realIEBullet.name = explosionRes;
        realIEBullet.transform.position = pos;
        realIEBullet.transform.localRotation = rot;
    }

    private void OnExplode(Transform tran)
    {
        Quaternion rot = Quaternion.Euler(0, 0, 0);
        GameObject realIEBullet = SingtonMgr.effectFactory.createEffect(explosionRes);
        realIEBullet.name = explosionRes;
        // Parented to the target at local origin, so the effect moves with it.
        realIEBullet.transform.parent = tran;
        realIEBullet.transform.localRotation = rot;
        realIEBullet.transform.localPosition = Vector3.zero;
    }

    public void updateDeg(float rad)
    {
        this.velAngle = rad;
        // The angle is in radians and is written both to velAngle and to the body rotation.
        mBody.RotateRad = rad;
        if (null != mBody && mBody.Shapes[0].MShapeType == ShapeType.Line)
        {
            LineShape ls = (mBody.Shapes[0] as LineShape);
            Vector2 p1 = ls.Point1;
            Vector2 p2 = ls.Point2;
            // Segment length is the sprite rect width times local scale divided by 100; with width
            // 200, scale 1 and rad 0, a left pivot gives (0,0)-(2,0) and a centred pivot gives
            // (-1,0)-(1,0).
            if (sprite.sprite.pivot.x == 0)
            {
                p1.x = 0;
                p1.y = 0;
                p2.x = sprite.sprite.rect.width * this.transform.localScale.x / 100 * Mathf.Cos(rad);
                p2.y = sprite.sprite.rect.width * this.transform.localScale.y / 100 * Mathf.Sin(rad);
            }
            else
            {
                p1.x = (-sprite.sprite.rect.width * this.transform.localScale.x) / 100 / 2 * Mathf.Cos(rad);
                p1.y = (-sprite.sprite.rect.width * this.transform.localScale.x) / 100 / 2 * Mathf.Sin(rad);
                p2.x = (sprite.sprite.rect.width * this.transform.localScale.x) / 100 / 2 * Mathf.Cos(rad);
                p2.y = sprite.sprite.rect.width * this.transform.localScale.y / 100 / 2 * Mathf.Sin(rad);
            }

            // Point1 and Point2 are read into local copies, so the new values only take effect
            // when they are written back here.
            ls.Point1 = p1;
            ls.Point2 = p2;
        }
    }

    public override void lifeUpdate(float deltTime)
    {
        if (Owner.Alive)
        {

            // The target is the owner's own position, so the projectile flies back to its owner.
            Vector2 des = Owner.getRPosition();
            vecPos.x = this.transform.position.x;
            vecPos.y = this.transform.position.y;

            Vector2 desBullet = des - vecPos;
            // Within 0.1 of the owner, lifeTime is pushed to time, so the increment below ends the
            // projectile in this same call.
            if (Vector2.Distance(des, vecPos) <= 0.1f)
            {
                lifeTime = time;
            }
            else
            {
                // Vector2.Angle is unsigned (0 to 180), so it is negated when the owner is below;
                // an owner straight below gives 90, which becomes -90 degrees.
                float angel = Vector2.Angle(desBullet, Vector2.right);
                if (des.y < this.transform.position.y)
                {
                    angel = -angel;
                }
                curAngel = angel;
                float rad = Mathf.Deg2Rad * curAngel;
                updateDeg(rad);
                this.transform.rotation = Quaternion.Euler(new Vector3(0, 0, curAngel));
                setVelocity(vel * Mathf.Cos(rad), vel * Mathf.Sin(rad));
            }
        }
        else
        {
            // A dead owner ends the projectile the same way as arriving.
            lifeTime = time;
        }
        lifeTime+=deltTime;
        if (lifeTime >= time)
        {
            recovery();
        }
    }

    public void onContactBegin(ConcactInfo info)
    {
        PhysicsBody pb = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;

        // Bodies without a GameObject are skipped.
        if (null == pb.MGameObject)
        {
            return;
        }

        if (pb.MGameObject.CompareTag("Hero"))
        {
            HeroBase hc = pb.MGameObject.GetComponent<HeroBase>();
            if (hc.Uid != this.Owner.Uid && hc.TeamId != this.Owner.TeamId)
            {
                // An enemy hero gets the effect on its rotateNode, and the projectile keeps
                // flying.
                OnExplode(hc.rotateNode);
            }
            else if(hc.Uid == this.Owner.Uid && hc.TeamId == this.Owner.TeamId)
            {
                // Reaching its owner disables the body so no more contacts fire; recovery runs
                // only when hitDestory is set.
                mBody.Active = false;
                if (this.hitDestory == true)
                {
                    recovery();
                }
                
            }
        }
        else if (pb.MGameObject.CompareTag("Tower"))
        {
            Tower tw = pb.MGameObject.GetComponent<Tower>();

            //teamid和owner teamid 不一样
            if (tw.TeamId != this.Owner.TeamId)
            {
                OnExplode(tw.transform);
            }
        }
        else if (pb.MGameObject.CompareTag("Ore"))
        {
            // In an ESCAPE battle, projectiles whose owner has team id 2 ignore ores.
            if ((SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE) && this.Owner.TeamId == 2)
            {
                return;
            }
            Ore ore = pb.MGameObject.GetComponent<Ore>();

            //teamid和owner teamid 不一样
            if (ore.TeamId != this.Owner.TeamId)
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

    public override void setOwner(HeroBase hc,bool bSkill = false)
    {
        Owner = hc;
        // Time becomes twice the owner's BulletTime attribute.
        Time = Owner.getAttrManager().BulletTime * 2;
        hasRecovery = false;
        DamageMult = 3.25f;

        // The effect resource comes from the owner's skin only when one is configured; otherwise
        // explosionRes keeps its previous value.
        if (HeroConfig.EffectResDic.ContainsKey(Owner.SkinId))
        {
            this.explosionRes = HeroConfig.EffectResDic[Owner.SkinId];

        }
        if (null != mBody)
        {
            // Re-syncs the body to the transform and reactivates it, since onContactBegin may have
            // disabled it.
            mBody.Pos = new Vector2(transform.position.x, transform.position.y);
            mBody.Active = true;
            if (bSkill == true)
            {
                mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
            }
            else
            {
                mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
            }
        }

    }

    void OnDrawGizmos()
    {
        if (null != mBody)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape shap = mBody.Shapes[i];
                if (shap.MShapeType == ShapeType.Line)
                {
                    LineShape line = (shap as LineShape);
                    Gizmos.color = Color.red;
                    // Draws the segment between the two points from getPoint1 and getPoint2.
                    Vector2 pos = line.getPoint1();
                    Vector2 pos2 = line.getPoint2();
                    Vector3 wireCenterPos = new Vector3(pos.x, pos.y, 0);
                    Vector3 wireSize = new Vector3(pos2.x, pos2.y, 0);
                    Gizmos.DrawLine(wireCenterPos, wireSize);
                }
            }
        }
    }
}
