/*
 * Bullet on the custom physics world whose vertical velocity keeps flipping. 0.1s after setOwner
 * it mirrors its y velocity, then does so again every 0.2s, giving a zigzag path. Awake builds a
 * circle shape when a CircleCollider2D is present, otherwise a line shape from the sprite.
 * recovery disables the body, returns the bullet to the factory once, and removes non-skill
 * bullets from the owner's skillAtcs.
 */
using UnityEngine;


/// <summary>
/// 圆弧子弹
/// </summary>
public class YuanBaoController : BulletController
{
	public float seffectTime;

	public YuanBaoController ()
	{
	}

	void Awake()
    {
		bodyCollider = this.gameObject.GetComponent<BoxCollider2D> ();
		bodyCollider2 = this.gameObject.GetComponent<CircleCollider2D>();
		sprite = this.gameObject.GetComponent<SpriteRenderer> ();
		mBody = PhysicsWorld.Instance.createBody();
		mBody.MGameObject = this.gameObject;
		mBody.EventDispter = this;
		mBody.GravitySacel = 0;
		mBody.IsStatic = false;
		// The body position adds the collider offset scaled by localScale.x on both axes; only the
		// circle case also stores that offset on the body.
		if (null != bodyCollider) {
			mBody.Pos = new Vector2 (this.transform.position.x + bodyCollider.offset.x * this.transform.localScale.x, this.transform.position.y + bodyCollider.offset.y * this.transform.localScale.x);
		}else if(null != bodyCollider2){
			mBody.Pos = new Vector2 (this.transform.position.x + bodyCollider2.offset.x * this.transform.localScale.x, this.transform.position.y + bodyCollider2.offset.y * this.transform.localScale.x);
			mBody.offsetX = bodyCollider2.offset.x * this.transform.localScale.x;
			mBody.offsetY = bodyCollider2.offset.y * this.transform.localScale.x;
		}else {
            mBody.Pos = new Vector2(this.transform.position.x, this.transform.position.y);
        }

		ShapeInfo shapeInfo1 = new ShapeInfo();
		if(null != bodyCollider2)
		{
			shapeInfo1.type = ShapeType.Circle;
			shapeInfo1.isTrigger = true;
			shapeInfo1.radius = bodyCollider2.radius * this.transform.localScale.x;
		}else{
			shapeInfo1.type = ShapeType.Line;
			shapeInfo1.isTrigger = true;
			// With a zero pivot the line runs from the origin to half the sprite width; otherwise
			// it is centred, from minus to plus a quarter of the width.
			if (sprite.sprite.pivot.x == 0) {
				shapeInfo1.offsetXp1 = 0;
				shapeInfo1.offsetYp1 = 0;

				shapeInfo1.offsetXp2 = sprite.bounds.size.x / 2;
				shapeInfo1.offsetYp2 = 0;
			} else {
				shapeInfo1.offsetXp1 = -sprite.bounds.size.x / 4;
				shapeInfo1.offsetYp1 = 0;

				shapeInfo1.offsetXp2 = sprite.bounds.size.x / 4;
				shapeInfo1.offsetYp2 = 0;
			}
		}
		shapeInfo1.categoryBit = Constant.BulletBit;
		shapeInfo1.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;

		mBody.createShape(shapeInfo1);
	}

    public override void setOwner(HeroBase hc, bool bSkill = false)
    {
        this.Owner = hc;
        this.Time = Owner.getAttrManager().BulletTime; //子弹时间
        this.hasRecovery = false;
        DamageMult = 1.0f;
        this.isTower = false;
        // The first flip comes after half the later 0.2 interval, so a y speed of 5 swings between
        // 0.5 above and 0.5 below the start height.
        seffectTime = 0.1f;

        if (HeroConfig.EffectResDic.ContainsKey(Owner.SkinId))
        {
            this.explosionRes = HeroConfig.EffectResDic[Owner.SkinId];

        }

        if (mBody != null)
        {
			if (null != bodyCollider) {
				mBody.Pos = new Vector2 (this.transform.position.x + bodyCollider.offset.x, this.transform.position.y + bodyCollider.offset.y);
			}else if(null != bodyCollider2){
				mBody.Pos = new Vector2 (this.transform.position.x + bodyCollider2.offset.x, this.transform.position.y + bodyCollider2.offset.y);
			}else {
				mBody.Pos = new Vector2(this.transform.position.x, this.transform.position.y);
			}
            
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

    public override void lifeUpdate(float deltTime)
    {
		if (seffectTime > 0f) {
			seffectTime -= deltTime;
			if (seffectTime <= 0f) {
				setVelocity(mBody.Velocity.x,-mBody.Velocity.y);
				seffectTime = 0.2f;
			}
		}
		// A time of -1 means no expiry: the zigzag goes on but lifetime is never counted.
		if (time == -1f) {
			return;
		}
        lifeTime += deltTime;
        if (lifeTime >= time)
        {
            recovery();
        }
    }

    public override void recovery()
    {
        if (mBody != null)
        {
            mBody.Active = false;
        }
        lifeTime = 0;
        // hasRecovery makes the factory return happen only once per use; setOwner clears it.
        if (!hasRecovery)
        {
            SingtonMgr.bulletFactory.removeBullet(this);
            hasRecovery = true;
        }
		// owner must be non-null here; skill bullets are never removed from skillAtcs.
		if (!isSkill && null != owner.skillAtcs) {
			owner.skillAtcs.Remove (this);
		}
    }
}
