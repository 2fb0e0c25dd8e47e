/*
 * A mine that falls under reduced gravity until it touches ground, then sits still as a target
 * that an enemy hero or any bullet can trigger. Triggering starts a 0.6 second fuse counted down
 * in mUpdate. When the fuse ends, every enemy hero, tower or ore within 1.5 units takes damage,
 * and the mine is handed back to the bullet factory if hitDestory is set. The instance is reused:
 * Awake builds the physics body once, and setOwner resets all state and reactivates the body each
 * time the mine is placed.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using protocol;
public class DileiController : AttackController, IPhysicsEvent {
    public SpriteRenderer sprite;
    public bool explosioning;
    public bool collideGround;
    public Animator animator;
    public float explosionTime = 0.6f;
    private void Awake()
    {
        animator = GetComponent<Animator>();
        sprite = gameObject.GetComponent<SpriteRenderer>();
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gameObject;
        mBody.EventDispter = this;
        // While falling, the shape is a prop that only collides with the floor, so heroes and
        // bullets pass through it.
        mBody.GravitySacel = 0.5f;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(transform.position.x, transform.position.y);
        ShapeInfo info = new ShapeInfo();
        info.type = ShapeType.Rect;
        info.isTrigger = true;
        info.width = 0.4f;
        info.height = 0.3f;
        info.categoryBit = Constant.PropBit;
        info.maskBit = Constant.FloorBit;
        mBody.createShape(info);
    }


    public override void mUpdate(float deltTime)
    {
        // Once the fuse is lit, it runs to zero and explodes exactly once, because explosioning is
        // cleared right after OnExplode.
        if (explosioning)
        {
            explosionTime -= deltTime;
            if (explosionTime <= 0 && explosioning)
            {
                OnExplode(transform.position);
                explosioning = false;
            }
        }

    }




    /// <summary>
    /// Contacts during a running fuse only set the flag again and do not restart explosionTime;
    /// enabling the animator plays the fuse animation.
    /// </summary>
    private void preExplode() {
        explosioning = true;
        animator.enabled = true;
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
        // Only this effect resource plays an explosion sound.
        if (explosionRes == "baozha2") {
            AudioUtil.PlayAudioByDis(explosionObj.GetComponent<BaozhaController>(),View.ui.getAudioClip("sound_hjt_baozha"));
        }
        // The body is switched off first, so the mine receives no further contacts.
        mBody.Active = false;
        // The result is checked for null before the loop, and every body in the list is filtered
        // by tag and team before it takes damage.
        List<PhysicsBody> bodyList = PhysicsWorld.Instance.OverlapCircleAll(pos, 1.5f,Constant.BulletBit, Constant.HeroBit);
        if (null != bodyList) {
            for (int i = 0; i < bodyList.Count; i++) {
                PhysicsBody body = bodyList[i];
                if (null != body.MGameObject) {

                    if (body.MGameObject.CompareTag("Hero")) {
                        HeroBase bullet = body.MGameObject.GetComponent<HeroBase>();
                        if (bullet.TeamId != owner.TeamId) {

                            // As with heroes, each tower and ore is hit through a temporary
                            // AttackController. It carries the DiLei type, the owner and
                            // perDamage, and is destroyed after the call.
                            GameObject obj = new GameObject();
                            AttackController atkController = obj.AddComponent<AttackController>();
                            atkController.AttackType = EAttackType.DiLei;
					        atkController.setOwner(owner, false);
                            atkController.PerDamage = perDamage;
                            bullet.getHurt(atkController,1);
                            GameObject.Destroy(obj);
                            
                        }
                    } else if (body.MGameObject.CompareTag("Tower")) {
                        Tower tower = body.MGameObject.GetComponent<Tower>();
                        if (tower.TeamId != owner.TeamId) {
                            tower.getHurt(this);                            
                            GameObject obj = new GameObject();
                            AttackController atkController = obj.AddComponent<AttackController>();
                            atkController.AttackType = EAttackType.DiLei;
					        atkController.setOwner(owner, false);
                            atkController.PerDamage = perDamage;
                            tower.getHurt(atkController);
                            GameObject.Destroy(obj);
                        }
                    }
                    else if (body.MGameObject.CompareTag("Ore"))
                    {
                        Ore ore = body.MGameObject.GetComponent<Ore>();
                        if (ore.TeamId != owner.TeamId)
                        {
                            ore.getHurt(this, 1);
                            GameObject obj = new GameObject();
                            AttackController atkController = obj.AddComponent<AttackController>();
                            atkController.AttackType = EAttackType.DiLei;
                            atkController.setOwner(owner, false);
                            atkController.PerDamage = perDamage;
                            ore.getHurt(atkController, 1);
                            GameObject.Destroy(obj);
                        }
                    }
                }
            }
        }
        if (hitDestory)
        {
            recovery();
        }
    }

    public override void recovery() { 
        if(mBody!=null)
            mBody.Active = false;
        // hasRecovery makes sure the mine is returned to the bullet factory only once per
        // placement; setOwner clears it again.
        if (!hasRecovery) {
            SingtonMgr.bulletFactory.removeSld(this);
            hasRecovery = true;
        }
    }

    public void onCollideWithGround()
    {
        // Landing turns the mine into a hit object masked against bullets and heroes. Zero gravity
        // and zero velocity keep it in place from then on.
        collideGround = true;
        mBody.GravitySacel = 0f;
        mBody.Shapes[0].CategoryBit = Constant.HitObjBit;
        mBody.Shapes[0].MaskBit = Constant.BulletBit + Constant.HeroBit ;
        setVelocity(0, 0);
    }

    public void onContactBegin(ConcactInfo info)
    {
        // The contact info does not say which body is this mine, so the other body is chosen by
        // comparing ids.
        PhysicsBody body = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;

        if (null == body.MGameObject){
            return;
        }

        if (body.MGameObject.CompareTag("Ground"))
        {
            // collideGround makes only the first ground contact switch the shape's bits.
            if (!collideGround)
            {
                onCollideWithGround();
            }
        }
        else if (body.MGameObject.CompareTag("Bullet"))
        {
            preExplode();
        }
        else if (body.MGameObject.CompareTag("Hero"))
        {
            HeroBase obj = body.MGameObject.GetComponent<HeroBase>();
            // Only a hero with a different uid and a different team triggers the mine; allies and
            // the owner do not.
            if (obj.Uid != owner.Uid && obj.TeamId != owner.TeamId)
            {
                preExplode();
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
        // These lines restore the falling state that Awake set up, so a pooled mine behaves like a
        // new one.
        collideGround = false;
        mBody.GravitySacel = 0.5f;
        mBody.Shapes[0].CategoryBit = Constant.PropBit;
        mBody.Shapes[0].MaskBit = Constant.FloorBit ;
        hasRecovery = false;
        animator.enabled = false;
        explosioning = false;
        explosionTime = 0.6f;
        owner = hc;

        explosionRes = "baozha2";
        
        PerDamage = 0.3f;
        // With the owner's buff active, perDamage is scaled by a table effect read as a
        // percentage: if perDamage holds 0.3, an effect of 150 gives 0.45.
        if (owner.buffManager.getBuffEffect(30006) > 0) {
            PerDamage = perDamage * BaseData.SubBuffBaseMap[112][111203].Effect / 100;
        }
        if (mBody != null) {
            mBody.Pos = new Vector2(transform.position.x, transform.position.y);
            mBody.Active = true;
            commonInit();
        }
    }

    public override void setVelocity(float x,float y) {
        Vector2 velocity = mBody.Velocity;
        velocity.x = x;
        velocity.y = y;
        mBody.Velocity = velocity;
    }

    /// <summary>
    /// Draws the rectangle shape as a red wire box at the body's position in the editor.
    /// </summary>
    void OnDrawGizmos()
    {
        if (mBody != null)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape shape = mBody.Shapes[i];
                if (shape.MShapeType == ShapeType.Rect)
                {
                    RectShape rect = (RectShape)shape;
                    Gizmos.color = Color.red;
                    Vector3 pos = new Vector3(mBody.Pos.x, mBody.Pos.y, 1);
                    Vector3 size = new Vector3(rect.MRect.width, rect.MRect.height, 1);
                    Gizmos.DrawWireCube(pos, size);
                }
            }
        }
    }
}
