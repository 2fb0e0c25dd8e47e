/*
 * Homing bullet driven by the custom physics world. Awake creates a trigger body with one line
 * shape sized from the sprite. setOwner runs for each shot: it sets the lifetime, clears the
 * targets, reactivates the body and chooses the collision mask. Each lifeUpdate steers toward the
 * first live target among hero, tower and ore, aligning velocity, rotation and the line shape to
 * that heading; with no live target it hands the bullet to SkillFactory. onContactBegin spawns an
 * explosion on enemy heroes, towers and ores, and recycles the bullet when hitDestory is set.
 */
using protocol;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
///  追踪子弹
/// </summary>
public class TrackBulletController : AttackController, IPhysicsEvent
{
    public SpriteRenderer sprite;

    public Vector2 vecPos;

    public float curAngel = 0f;

    public TrackBulletController()
    {
    }

    public HeroBase targetHero;

    public Tower targetTower;

    public Ore targetOre;

    void Awake()
    {
        sprite = this.gameObject.GetComponent<SpriteRenderer>();
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = this.gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(this.transform.position.x, this.transform.position.y);

        ShapeInfo shapeInfo1 = new ShapeInfo();
        shapeInfo1.type = ShapeType.Line;
        shapeInfo1.isTrigger = true;
        // A pivot x of 0 means the sprite starts at the transform, so the line runs from the
        // origin to half the sprite width; otherwise both ends are placed at a quarter of the
        // width.
        if (sprite.sprite.pivot.x == 0)
        {
            shapeInfo1.offsetXp1 = 0;
            shapeInfo1.offsetYp1 = 0;

            shapeInfo1.offsetXp2 = sprite.bounds.size.x / 2;
            shapeInfo1.offsetYp2 = 0;
        }
        else
        {
            shapeInfo1.offsetXp1 = sprite.bounds.size.x / 4;
            shapeInfo1.offsetYp1 = 0;

            shapeInfo1.offsetXp2 = sprite.bounds.size.x / 4;
            shapeInfo1.offsetYp2 = 0;
        }
        shapeInfo1.categoryBit = Constant.BulletBit;
        // Default mask: floor, heroes, hit objects and normal-hit objects. setOwner rewrites it
        // for each shot.
        shapeInfo1.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;

        mBody.createShape(shapeInfo1);

        // lifeUpdate reuses this each frame to hold the bullet's current position.
        vecPos = new Vector2();
    }

    /// <summary>
    ///  爆炸
    /// </summary>
    private void OnExplode(Vector3 pos)
    {
        Quaternion rotation = Quaternion.Euler(0, 0, 0);

        GameObject go;

        // Places the effect at a world position. The body is disabled only when hitDestory is set,
        // and recycling is left to the caller.
        go = SingtonMgr.effectFactory.createEffect(explosionRes);
        go.name = explosionRes;

        go.transform.position = pos;
        go.transform.localRotation = rotation;

        if (hitDestory)
        {
            mBody.Active = false;
        }

    }

    private void OnExplode(Transform tran)
    {
        Quaternion rotation = Quaternion.Euler(0, 0, 0);

        GameObject go;

        go = SingtonMgr.effectFactory.createEffect(explosionRes);
        go.name = explosionRes;

        // Parents the effect to the target so that it follows it, centred and unrotated in the
        // target's space.
        go.transform.parent = tran;
        go.transform.localRotation = rotation;
        go.transform.localPosition = Vector3.zero;

        if (hitDestory)
        {
            mBody.Active = false;
        }

    }


    public void updateDeg(float rad)
    {
        // rad is in radians; both the body rotation and the line endpoints are recomputed from it.
        this.velAngle = rad;
        this.mBody.RotateRad = rad;

        //! 是否为线性碰撞器，更改状态
        if (mBody != null)
        {
            if (mBody.Shapes[0].MShapeType == ShapeType.Line)
            {
                LineShape lineShape = (mBody.Shapes[0] as LineShape);
                Vector2 p1 = lineShape.Point1;
                Vector2 p2 = lineShape.Point2;

                // Endpoints come from the sprite's pixel width divided by 100 and scaled. For a
                // 64-pixel sprite at scale 1 and rad 0, a zero pivot gives a line from (0,0) to
                // (0.64,0); otherwise the line is centred, from -0.32 to 0.32.
                if (sprite.sprite.pivot.x == 0)
                {
                    p1.x = 0;
                    p1.y = 0;

                    p2.x = sprite.sprite.rect.width * this.transform.localScale.x / 100 * Mathf.Cos(rad);
                    p2.y = sprite.sprite.rect.width * this.transform.localScale.y / 100 * Mathf.Sin(rad);
                }
                else
                {
                    p1.x = -sprite.sprite.rect.width * this.transform.localScale.x / 100 / 2 * Mathf.Cos(rad);
                    p1.y = -sprite.sprite.rect.width * this.transform.localScale.x / 100 / 2 * Mathf.Sin(rad);

                    p2.x = sprite.sprite.rect.width * this.transform.localScale.x / 100 / 2 * Mathf.Cos(rad);
                    p2.y = sprite.sprite.rect.width * this.transform.localScale.y / 100 / 2 * Mathf.Sin(rad);
                }

                // Written back because p1 and p2 are local copies of Vector2 structs.
                lineShape.Point1 = p1;
                lineShape.Point2 = p2;
            }
        }
    }

    public override void lifeUpdate(float deltTime)
    {
        // Recycles once lifeTime reaches time; the rest of this frame's steering still runs.
        lifeTime += deltTime;
        if (lifeTime >= time)
        {
            recovery();
        }

        Vector2 targetPos = Vector2.zero;
        // Targets are tried in a fixed priority: hero, then tower, then ore, each only if alive.
        if (targetHero && targetHero.Alive)
        {
            targetPos = targetHero.getRPosition();
        }
        else if (targetTower && targetTower.Alive)
        {
            targetPos = targetTower.getRPosition();
        }
        else if (targetOre && targetOre.Alive)
        {
            targetPos = targetOre.getRPosition();
        }
        else
        {
            // With no live target, SkillFactory.getTargetPos is given the owner, 1000 and this
            // bullet, and the frame ends with the velocity unchanged.
            SkillFactory.getTargetPos(owner, 1000, this);
            return;
        }

        vecPos.x = this.transform.position.x;
        vecPos.y = this.transform.position.y;
        Vector2 dir = targetPos - vecPos;
        // Vector2.Angle returns an unsigned 0 to 180, so the angle is negated when the target is
        // below; a target straight down gives 90, which becomes -90.
        float angleY = Vector2.Angle(dir, Vector2.right);
        if (targetPos.y < transform.position.y)
        {
            angleY = -angleY;
        }
        curAngel = angleY;

        float rad = Mathf.Deg2Rad * curAngel;

        updateDeg(rad);

        transform.rotation = Quaternion.Euler(new Vector3(0, 0, curAngel));
        // Fixed speed of 15 along the new heading, so the bullet turns fully toward the target
        // each frame.
        setVelocity(15 * Mathf.Cos(rad), 15 * Mathf.Sin(rad));
    }

    public void onContactBegin(ConcactInfo info)
    {
        // The contact lists both bodies in either order; this picks the one that isn't this
        // bullet.
        PhysicsBody targetBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
        if (null == targetBody.MGameObject)
        {
            return;
        }
        if (targetBody.MGameObject.CompareTag("Hero"))
        {
            HeroBase target = targetBody.MGameObject.GetComponent<HeroBase>();
            // Heroes must differ in both Uid and team; towers and ores are checked by team only.
            if (target.Uid != owner.Uid && target.TeamId != owner.TeamId)
            {
                OnExplode(target.rotateNode);
                if (hitDestory)
                {
                    recovery();
                }
            }
        } else if (targetBody.MGameObject.CompareTag("Tower"))
        {
            Tower target = targetBody.MGameObject.GetComponent<Tower>();
            if (target.TeamId != owner.TeamId)
            {
                OnExplode(target.transform);
                if (hitDestory)
                {
                    recovery();
                }
            }
        } else if (targetBody.MGameObject.CompareTag("Ore"))
        {
            // In escape battles, bullets owned by team 2 pass through ores without effect.
            if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE && (int)this.owner.TeamId == 2)
                return;

            Ore target = targetBody.MGameObject.GetComponent<Ore>();
            if (target.TeamId != owner.TeamId)
            {
                OnExplode(target.transform);
                if (hitDestory)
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

    public override void setOwner(HeroBase hc, bool bSkill = false)
    {
        this.Owner = hc;
        // Lifetime is twice the owner's BulletTime, e.g. 0.8 gives 1.6.
        this.Time = Owner.getAttrManager().BulletTime * 2; //子弹时间
        this.hasRecovery = false;

        // Clears targets left from any earlier use of this object; until one is set, lifeUpdate
        // falls back to SkillFactory.
        this.targetHero = null;
        this.targetTower = null;
        this.targetOre = null;

        // Skins without an entry keep whatever explosionRes was already set.
        if (HeroConfig.EffectResDic.ContainsKey(Owner.SkinId))
        {
            this.explosionRes = HeroConfig.EffectResDic[Owner.SkinId];

        }

        if (mBody != null)
        {
            // Moves the body to where the object was placed before this call.
            mBody.Pos = new Vector2(this.transform.position.x, this.transform.position.y);

            mBody.Active = true;

            // Skill bullets swap the normal-hit object bit for the skill-hit bit.
            if (bSkill)
            {
                mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit +
                                          Constant.HitSkillObjBit;
            }
            else
            {
                mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit +
                                          Constant.HitNormalObjBit;
            }
        }
    }

    void OnDrawGizmos()
    {
        if (mBody != null)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape shape = mBody.Shapes[i];
                // Draws each line shape in red as an editor gizmo.
                if (shape.MShapeType == ShapeType.Line)
                {
                    LineShape tmpLine = shape as LineShape;
                    Gizmos.color = Color.red;
                    Vector2 p1 = tmpLine.getPoint1();
                    Vector2 p2 = tmpLine.getPoint2();

                    Vector3 v1 = new Vector3(p1.x, p1.y, 0.0f);
                    Vector3 v2 = new Vector3(p2.x, p2.y, 0.0f);

                    Gizmos.DrawLine(v1, v2);
                }
            }
        }
    }
}
