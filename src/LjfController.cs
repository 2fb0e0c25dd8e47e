/*
 * Sets up a pooled bullet on the custom physics world and manages its life. Awake builds a moving
 * trigger body with zero gravity. setOwner readies the bullet for each shot from its owner's
 * attributes. lifeUpdate halts it after 0.8 seconds and recycles it when its lifetime ends.
 * recovery returns it to the bullet factory once. Non-skill bullets sit in the owner's skillAtcs
 * between setOwner and recovery.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class LjfController : BulletController
{

    /// <summary>
    /// Collider offsets and radius are scaled by localScale.x on both axes. With a CircleCollider2D
    /// the body gets an offset and a circle shape. Otherwise it gets a line shape built from the
    /// sprite width, even when a BoxCollider2D is present.
    /// </summary>
    void Awake() {
        bodyCollider = this.gameObject.GetComponent<BoxCollider2D>();
        bodyCollider2 = this.gameObject.GetComponent<CircleCollider2D>();
        sprite = this.gameObject.GetComponent<SpriteRenderer>();
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = this.gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        if (null != bodyCollider) {
            mBody.Pos = new Vector2(
                          this.transform.position.x + bodyCollider.offset.x * this.transform.localScale.x,
                          this.transform.position.y + bodyCollider.offset.y * this.transform.localScale.x
            );
        } else if (null != bodyCollider2) {
            mBody.Pos = new Vector2(
                          this.transform.position.x + bodyCollider2.offset.x * this.transform.localScale.x,
                          this.transform.position.y + bodyCollider2.offset.y * this.transform.localScale.x
            );
            mBody.offsetX = bodyCollider2.offset.x * this.transform.localScale.x;
            mBody.offsetY = bodyCollider2.offset.y * this.transform.localScale.x;
        } else {
            mBody.Pos = new Vector2(
                          this.transform.position.x,
                          this.transform.position.y
            );
        }

        ShapeInfo shape = new ShapeInfo();
        if (null != bodyCollider2) {
            shape.type = ShapeType.Circle;
            shape.isTrigger = true;
            shape.radius = bodyCollider2.radius * this.transform.localScale.x;
        }
        else {
            shape.type = ShapeType.Line;
            shape.isTrigger = true;
            // With the pivot at the left edge, the line runs from the origin to half the sprite
            // width; otherwise both endpoints use a quarter of the width.
            if (sprite.sprite.pivot.x == 0) {
                shape.offsetXp1 = 0;
                shape.offsetYp1 = 0;
                shape.offsetXp2 = sprite.bounds.size.x / 2;
                shape.offsetYp2 = 0;
            } else {
                shape.offsetXp1 = sprite.bounds.size.x / 4;
                shape.offsetYp1 = 0;
                shape.offsetXp2 = sprite.bounds.size.x / 4;
                shape.offsetYp2 = 0;
            }
        }


        shape.categoryBit = Constant.BulletBit;
        // Collides with the floor, heroes and hit objects; setOwner switches the last bit between
        // normal and skill targets.
        shape.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
        mBody.createShape(shape);
    }

    /// <summary>
    /// Resets per-shot state so that a reused instance starts clean: lifetime from the owner's
    /// BulletTime, recovery flag cleared, damage multiplier 1. The explosion effect follows the
    /// owner's skin when one is configured. The body is moved to the current transform and
    /// reactivated. Shapes[0], the only shape Awake created, targets skill or normal hit objects
    /// according to bSkill.
    /// </summary>
    public override void setOwner(HeroBase hc, bool bSkill = false) {
        Owner = hc;
        Time = Owner.getAttrManager().BulletTime;
        hasRecovery = false;
        DamageMult = 1;
        isTower = false;

        if (HeroConfig.EffectResDic.ContainsKey(Owner.SkinId)) {
            explosionRes = HeroConfig.EffectResDic[Owner.SkinId];
        }
        if (null != mBody) {
            if (null != bodyCollider) {
                mBody.Pos = new Vector2(
                          this.transform.position.x + bodyCollider.offset.x,
                          this.transform.position.y + bodyCollider.offset.y
                );
            } else if (null != bodyCollider2) {
                mBody.Pos = new Vector2(
                          this.transform.position.x + bodyCollider2.offset.x,
                          this.transform.position.y + bodyCollider2.offset.y
                );
            } else {
                mBody.Pos = new Vector2(
                          this.transform.position.x,
                          this.transform.position.y
                );
            }
            mBody.Active = true;
            if (bSkill) {
                mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
            } else {
                mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
            }
            
        }

        if(!isSkill && null != owner.skillAtcs) {
            owner.skillAtcs.Add(this);
        }
    }

    /// <summary>
    /// A time of -1 means the bullet never expires. Example with time 2: it moves for 0.8 seconds,
    /// then its velocity is zeroed every frame while its trigger stays active, and at 2 seconds it
    /// is recycled.
    /// </summary>
    public override void lifeUpdate(float deltTime) {
        if ((float)time == -1) {
            return;
        }
        lifeTime += deltTime;
        if(lifeTime >= 0.8) {
            setVelocity(0, 0);
        }
        if (lifeTime >= time) {
            recovery();
        }
    }

    /// <summary>
    /// Deactivates the body so it stops colliding, and resets lifeTime. hasRecovery lets the
    /// factory receive the bullet only once until the next setOwner, while the skillAtcs removal
    /// runs on every call.
    /// </summary>
    public override void recovery() {
        if (null != mBody) {
            mBody.Active = false;
        }
        lifeTime = 0;
        if (!hasRecovery) {
            SingtonMgr.bulletFactory.removeBullet(this);
            hasRecovery = true;
        }
        if (!isSkill && null != owner.skillAtcs) {
            owner.skillAtcs.Remove(this);
        }
    }
}
