/*
 * A trigger rectangle that rides on its owner hero's physics body and plays a hit effect when it
 * meets an enemy hero, tower or ore. Awake builds the body once; setOwner must then run on each
 * reuse to bind the owner, pick the skin's explosion resource and reactivate the body. Each
 * mUpdate ages the bullet through lifeUpdate and copies the owner's body position onto it. The
 * physics world reports contacts through onContactBegin, which filters by tag and team and then
 * calls OnExplode.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BulletFController : AttackController, IPhysicsEvent
{
    private ObscuredFloat width;
    public ObscuredFloat Width
    {
        get { return this.width; }
        set { this.width = value; }
    }

    void Awake()
    {
        width = 3.0f;
        // The body is created once per GameObject and kept across pooled reuses. A 1x1 trigger
        // rectangle is in bullet category and masked to heroes, so it reports overlaps rather than
        // pushing bodies apart.
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(transform.position.x, transform.position.y);

        ShapeInfo shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Rect;
        shapeInfo.isTrigger = true;
        shapeInfo.width = 1;
        shapeInfo.height = 1;
        shapeInfo.categoryBit = Constant.BulletBit;
        shapeInfo.maskBit = Constant.HeroBit;
        mBody.createShape(shapeInfo);
    }

    public void updatePos(Vector2 pos_)
    {
        // Moves both the physics body and the rendered transform to the same point, keeping the
        // transform's z.
        Vector2 pos = mBody.Pos;
        pos.x = pos_.x;
        pos.y = pos_.y;
        mBody.Pos = pos;
        Vector3 nowPos = transform.position;
        nowPos.x = pos.x;
        nowPos.y = pos.y;
        transform.position = nowPos;
    }

    public void updateSize(float width,float height)
    {
        if (mBody != null)
        {
            // Assumes the first shape is the rectangle built in Awake; any other shape type makes
            // the cast yield null.
            RectShape rectShape = mBody.Shapes[0] as RectShape;
            rectShape.Width = width;
            rectShape.Height = height;
        }
    }


    public override void mUpdate(float deltTime)
    {
        lifeUpdate(deltTime);
        // The collider follows the owner's body each tick, so the hit area stays on the caster,
        // not on a travelling projectile.
        mBody.Pos = owner.MBody.Pos;
    }

    private void OnExplode(Vector3 pos)
    {
        Quaternion qua = Quaternion.Euler(0, 0, 0);
        GameObject effet = SingtonMgr.effectFactory.createEffect(explosionRes);
        effet.name = explosionRes;
        effet.transform.position = pos;
        effet.transform.localRotation = qua;

        if (HitDestory)
        {
            // Deactivating the body stops further contacts; setOwner turns it back on when the
            // object is reused.
            mBody.Active = false;
        }
    }

    private void OnExplode(Transform tran)
    {
        Quaternion qua = Quaternion.Euler(0, 0, 0);
        GameObject effet = SingtonMgr.effectFactory.createEffect(explosionRes);
        effet.name = explosionRes;
        effet.transform.parent = tran;
        effet.transform.localRotation = qua;
        effet.transform.localPosition = Vector3.zero;

        if (HitDestory)
        {
            mBody.Active = false;
        }
    }

    public void onContactBegin(ConcactInfo info)
    {
        // Contact info does not say which side is this bullet, so the other body is chosen by
        // comparing ids.
        PhysicsBody body = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
        if (null == body.MGameObject)
        {
            return;
        }

        if (body.MGameObject.CompareTag("Hero"))
        {
            HeroBase enemy = body.MGameObject.GetComponent<HeroBase>();
            // Both checks must pass: a hero with a different uid but the same team is ignored, as
            // is the owner itself.
            if (enemy.Uid != owner.Uid && enemy.TeamId != owner.TeamId)
            {
                OnExplode(enemy.rotateNode);
            }
        }
        else if (body.MGameObject.CompareTag("Tower"))
        {
            Tower tower = body.MGameObject.GetComponent<Tower>();
            if (tower.TeamId != owner.TeamId)
            {
                OnExplode(tower.transform);
            }
        }
        else if (body.MGameObject.CompareTag("Ore"))
        {
            //碰撞撤离点使飞弹消失
            if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && owner.TeamId == 2)
            {
                // Returns before the Ore component is read, so no effect plays.
                return; //撤离模式下UC撤离点不会发生碰撞
            }

            Ore ore = body.MGameObject.GetComponent<Ore>();
            // Ore is compared against getTeamId(), while heroes and towers use owner.TeamId.
            if (ore.TeamId != getTeamId())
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
        this.Owner = hc;
        this.hasRecovery = false;    //重置回收状态
        // Skins without an entry keep whatever explosionRes the object already had.
        if (HeroConfig.EffectResDic.ContainsKey(Owner.SkinId))
        {
            this.explosionRes = HeroConfig.EffectResDic[Owner.SkinId];
        }

        if (mBody != null)
        {
            // Resyncs the body to where the pooled object was placed, before the next mUpdate
            // moves it onto the owner.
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
                if (shape.MShapeType == ShapeType.Rect)
                {
                    RectShape rectShape = shape as RectShape;
                    Gizmos.color = Color.red;
                    Vector3 pos = new Vector3(mBody.Pos.x, mBody.Pos.y, 1.0f);
                    Vector3 size = new Vector3(rectShape.MRect.width, rectShape.MRect.height, 1.0f);
                    Gizmos.DrawWireCube(pos, size);
                }
            }
        }

    }
}
