/*
 * A rotatable trigger line from the owner's position that marks enemy heroes it touches and builds
 * the owner's hit streak. Awake builds a line of length width, updateDeg swings its far end to an
 * angle, and setOwner binds the owner and reactivates the body for each reuse. onContactBegin
 * plays an effect on the enemy hero. onContactEnd counts the hit, grants the owner a buff chosen
 * by the running count and raises a HeroState event.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class DCZJController : AttackController, IPhysicsEvent
{
    public ObscuredFloat width;

    void Awake()
    {
        // A zero width means none was set in the inspector, so the line defaults to 5 units.
        if ((float)this.width == 0)
        {
            this.width = (ObscuredFloat)5.0f;
        }
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(transform.position.x, transform.position.y);

        ShapeInfo shapeInfo = new ShapeInfo();
        // The line starts at the body origin and points along +x; updateDeg rotates it later.
        shapeInfo.type = ShapeType.Line;
        shapeInfo.isTrigger = true;
        shapeInfo.offsetXp1 = 0;
        shapeInfo.offsetYp1 = 0;
        shapeInfo.offsetXp2 = (float)width;
        shapeInfo.offsetYp2 = 0;
        shapeInfo.categoryBit = Constant.BulletBit;
        shapeInfo.maskBit = Constant.HeroBit;
        mBody.createShape(shapeInfo);
    }

    public void updateDeg(float rad)
    {
        if (mBody != null)
        {
            LineShape lineShape = mBody.Shapes[0] as LineShape;
            Vector2 temppos = lineShape.Point1;
            temppos.x = 0;
            temppos.y = 0;
            lineShape.Point1 = temppos;

            Vector2 temppos2 = lineShape.Point2;
            // Places the far end width units along the given angle in radians. Example: width 5
            // and rad π/2 gives (0, 5).
            temppos2.x = (float)width * Mathf.Cos(rad);
            temppos2.y = (float)width * Mathf.Sin(rad);
            lineShape.Point2 = temppos2;
        }
    }

    public void onContactBegin(ConcactInfo info)
    {
        PhysicsBody body = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
        if (null == body.MGameObject)
        {
            return;
        }

        if (body.MGameObject.CompareTag("Hero"))
        {
            HeroBase enemy = body.MGameObject.GetComponent<HeroBase>();
            // Only team is checked, unlike the uid-and-team test in BulletFController.
            if (enemy.TeamId != owner.TeamId)
            {
                OnExplode(enemy.rotateNode);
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
        // The streak and buffs are counted when contact ends, not when it begins.
        PhysicsBody body = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
        if (body.MGameObject == null)
        {
            return;
        }
        if (body.MGameObject.CompareTag("Hero"))
        {
            HeroBase enemy = body.MGameObject.GetComponent<HeroBase>();
            if (enemy.TeamId != owner.TeamId)
            {
                owner.DCZJHitCnt++;
                // Resetting the idle timer keeps the streak alive for the owner.
                owner.DCZJNoAtkTime = 0;
                // Tiers by running count: hits 5-9 add a shield buff, 10-14 a defence buff, 15 and
                // above a rebound-damage buff. Each qualifying hit adds one buff, and hits 1-4 add
                // none.
                if (owner.DCZJHitCnt >= 5 && owner.DCZJHitCnt < 10) //5次攻击给自己加保护罩
                {
                    owner.buffManager.addBuff(SkillFactory.createDCZJAddProtectedShieldBuff(new BuffParam(), owner, owner, 0));
                }
                else if (owner.DCZJHitCnt >= 10 && owner.DCZJHitCnt < 15)//10次攻击之后给自己加防御
                {
                    owner.buffManager.addBuff(SkillFactory.createDCZJAddDefBuff(new BuffParam(), owner, owner, 0));
                }
                else if (owner.DCZJHitCnt >= 15)//15次攻击之后给自己加反弹伤害
                {
                    owner.buffManager.addBuff(SkillFactory.createDCZJReboundDamageBuff(new BuffParam(), owner, owner, 0));
                }
                // Source and target are both the owner, and the payload carries the current hit
                // count for listeners of the HeroState event.
                DmgDetail dmg = new DmgDetail((string)owner.Uid, (string)owner.Uid, 8, owner.DCZJHitCnt, string.Empty);
                dmg.Pos = owner.transform.position;

                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, dmg));
            }
        }
    }

    private void OnExplode(Transform tran)
    {
        // The effect name is chosen here on every hit, replacing the value setOwner took from the
        // skin table; only skin 113 gets its own variant.
        explosionRes = "dczj110_baozha";
        if (owner.SkinId == 113)
        {
            explosionRes = "dczj113_baozha";
        }
        Quaternion qua = Quaternion.Euler(0, 0, 0);
        GameObject effet = SingtonMgr.effectFactory.createEffect(explosionRes);
        effet.name = explosionRes;
        effet.transform.parent = tran;
        effet.transform.localRotation = qua;
        effet.transform.localPosition = Vector3.zero;
        Vector3 scale = effet.transform.localScale;
        scale.x = 2;
        scale.y = 2;
        // The effect is shown at double size on x and y.
        effet.transform.localScale = scale;
    }

    public override void setOwner(HeroBase hc, bool isSkill = false)
    {
        this.Owner = hc;
        // Each reuse gets a fixed 0.7 lifetime.
        this.Time = (ObscuredFloat)0.7f;
        this.hasRecovery = false;    //重置回收状态
        //注意这个英雄有皮肤的，应该显示皮肤资源才好
        if (HeroConfig.EffectResDic.ContainsKey(Owner.SkinId))
        {
            this.explosionRes = HeroConfig.EffectResDic[Owner.SkinId];
        }
        if (mBody != null)
        {
            // Resyncs the body to the pooled object's placement and re-enables contacts.
            mBody.Pos = new Vector2(transform.position.x, transform.position.y);
            mBody.Active = true;
        }
    }

    //绘制碰撞框显示
    void OnDrawGizmos()
    {
        if (mBody != null)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape shape = mBody.Shapes[i];
                if (shape.MShapeType == ShapeType.Line)
                {
                    LineShape line = shape as LineShape;
                    Gizmos.color = Color.red;
                    Vector2 po1 = line.getPoint1();
                    Vector2 po2 = line.getPoint2();
                    Vector3 pos1 = new Vector3(po1.x, po1.y, 0.0f);
                    Vector3 pos2 = new Vector3(po2.x, po2.y, 0.0f);
                    Gizmos.DrawLine(pos1, pos2);
                }
            }
        }
    }


}
