using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using protocol;

/// <summary>
/// A line-shaped flame attack that spans width units from the body position and is turned with
/// updateDeg. When it touches an enemy hero, tower or ore, it spawns the owner's explosion effect
/// attached to that target and, if HitDestory is set, switches its body off. setOwner prepares a
/// reused instance: it copies the owner's bullet time, picks the effect by skin and reactivates the
/// body.
/// </summary>
public class FireController : AttackController, IPhysicsEvent {
    public ObscuredFloat width;

    public ObscuredFloat Width {
        get { return width; }

        set { width = value; }
    }


    private void Awake() {
        // A width of zero gets a length of 4. The shape is built here from the width at that
        // moment, and later width changes only take effect through updateDeg.
        if (width == 0) {
            width = 4;
        }
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gameObject;
        mBody.EventDispter = this;
        mBody.GravitySacel = 0;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(transform.position.x, transform.position.y);
        ShapeInfo info = new ShapeInfo();
        info.type = ShapeType.Line;
        info.isTrigger = true;
        info.offsetXp1 = 0;
        info.offsetYp1 = 0;
        info.offsetXp2 = width;
        info.offsetYp2 = 0;
        info.categoryBit = Constant.BulletBit;
        // The flame is a bullet that reacts to floor and hero categories.
        info.maskBit = Constant.FloorBit + Constant.HeroBit;
        mBody.createShape(info);
    }

    /// <summary>
    /// rad is in radians. Point1 is kept at the origin, and point2 goes width units in that
    /// direction: width 4 at pi/2 gives (0, 4).
    /// </summary>
    public void updateDeg(float rad) {
        if (mBody != null) {
            LineShape line = (LineShape)mBody.Shapes[0];
            Vector2 point1 = line.Point1;
            point1.x = 0;
            point1.y = 0;
            line.Point1 = point1;
            Vector2 point2 = line.Point2;
            point2.x = width * Mathf.Cos(rad);
            point2.y = width * Mathf.Sin(rad);
            line.Point2 = point2;
        }
    }

    /// <summary>
    /// 爆炸
    /// </summary>
    /// <param name="pos"></param>
    private void OnExplode(Vector3 pos) {
        Quaternion rotation = Quaternion.Euler(0, 0, 0);        
        GameObject explosionObj = SingtonMgr.effectFactory.createEffect(explosionRes);
        explosionObj.name = explosionRes;
        explosionObj.transform.position = pos;
        explosionObj.transform.localRotation = rotation;
        if (HitDestory)
        {
            mBody.Active = false;
        }
        
    }

    /// <summary>
    /// This overload parents the effect to the target, at zero local position and rotation, so the
    /// effect moves with the target.
    /// </summary>
    private void OnExplode(Transform tran) {
        Quaternion rotation = Quaternion.Euler(0, 0, 0);
        GameObject explosionObj = SingtonMgr.effectFactory.createEffect(explosionRes);
        explosionObj.name = explosionRes;
        explosionObj.transform.parent = tran;
        explosionObj.transform.localRotation = rotation;
        explosionObj.transform.localPosition = Vector3.zero;
        if (HitDestory) {
            mBody.Active = false;
        }
    }
    public void onContactBegin(ConcactInfo info) {
        PhysicsBody body = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
        if (body.MGameObject == null) {
            return;
        }

        if (body.MGameObject.CompareTag("Hero")) {
            HeroBase target = body.MGameObject.GetComponent<HeroBase>();
            if (target.TeamId != owner.TeamId) {
                // For heroes, the effect is attached to rotateNode, not the root transform.
                OnExplode(body.MGameObject.GetComponent<HeroBase>().rotateNode);
            }
        } else if (body.MGameObject.CompareTag("Tower")) {
            Tower tower = body.MGameObject.GetComponent<Tower>();
            if (tower.TeamId != owner.TeamId) {
                OnExplode(tower.transform);
            }
        }
        else if (body.MGameObject.CompareTag("Ore"))
        {
            // In escape battles, team 2's flame does nothing against ores.
            if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE && (int)owner.TeamId == 2)
            {
                //逃跑模式团队2不能打矿
                return;
            }
            Ore ore = body.MGameObject.GetComponent<Ore>();
            if (((int)ore.TeamId != (int)owner.TeamId))
            {
                OnExplode(ore.transform);
            }
        }
    }

    public void onContactPre(ConcactInfo info) {
    }
    public void onContactPost(ConcactInfo info) {
    }
    public void onContactEnd(ConcactInfo info) {
    }

    public override void setOwner(HeroBase hc, bool isSkill = false)
    {
        Owner = hc;
        this.Time = Owner.getAttrManager().BulletTime;

        hasRecovery = false;
        // If the skin has no dictionary entry, explosionRes keeps whatever value it already had.
        if (HeroConfig.EffectResDic.ContainsKey(Owner.SkinId))
        {
            explosionRes = HeroConfig.EffectResDic[Owner.SkinId];
        }
        
        // The body is moved to the current transform position before it is switched back on, so it
        // does not act from where it was last used.
        if (mBody != null) {
            mBody.Pos = new Vector2(transform.position.x, transform.position.y);
            mBody.Active = true;
        }
    }

    public override void setVelocity(float x, float y) {
        Vector2 velocity = mBody.Velocity;
        velocity.x = x;
        velocity.y = y;
        mBody.Velocity = velocity;
    }

    void OnDrawGizmos() {
        if (mBody != null) {
            for (int i = 0; i < mBody.Shapes.Count; i++) {
                BaseShape shape = mBody.Shapes[i];
                // Line endpoints come from getPoint1 and getPoint2 and are drawn as a red line in
                // the editor.
                if (shape.MShapeType == ShapeType.Line) {
                    LineShape line = (LineShape)shape;
                    Gizmos.color = Color.red;
                    Vector2 point1 = line.getPoint1();
                    Vector2 point2 = line.getPoint2();
                    Vector3 from = new Vector3(point1.x, point1.y, 0);
                    Vector3 to = new Vector3(point2.x, point2.y, 0);
                    Gizmos.DrawLine(from, to);
                }
            }
        }
    }


}
