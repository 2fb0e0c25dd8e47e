/*
 * A rotatable trigger line that picks the owner's skill target from what it touches. Awake builds
 * a line of length width, updateDeg aims it, and setOwner binds the owner and reactivates the body
 * for each reuse. In onContactBegin, an enemy hero gets a buff and any enemy hero, tower or ore
 * becomes owner.DLAtkTarget. The contact-end and other callbacks do nothing.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class DLController : AttackController, IPhysicsEvent
{
    public ObscuredFloat width;

    void Awake()
    {
        // A zero width means none was set in the inspector, so the line defaults to 6 units.
        if ((float)this.width == 0)
        {
            this.width = (ObscuredFloat)6.0f;
        }
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(transform.position.x, transform.position.y);

        ShapeInfo shapeInfo = new ShapeInfo();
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
            // Places the far end width units along the angle. Example: width 6 and rad 0 gives (6,
            // 0).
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
            if (enemy.TeamId != owner.TeamId)
            {
                //敌方单位加buff
                BuffParam buffParam = new BuffParam(110010, -1, -1);// 技能附带blf
                owner.buffManager.addBuff(SkillFactory.createBuff(buffParam, enemy, owner, owner.attackTimes));
                // Each later enemy contact overwrites the target, so the last one touched wins.
                owner.DLAtkTarget = body.MGameObject; //这个技能的施法目标
            }
        }
        else if (body.MGameObject.CompareTag("Tower"))
        {
            Tower tower = body.MGameObject.GetComponent<Tower>();
            if (tower.TeamId != owner.TeamId)
            {
                // Towers and ore only become the target and receive no buff.
                owner.DLAtkTarget = body.MGameObject; //这个技能的施法目标
            }
        }
        else if (body.MGameObject.CompareTag("Ore"))
        {
            Ore ore = body.MGameObject.GetComponent<Ore>();
            if (ore.TeamId != owner.TeamId)
            {
                owner.DLAtkTarget = body.MGameObject; //这个技能的施法目标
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
