/*
 * Drives one AI-controlled hero on the custom PhysicsWorld rather than Unity physics. Awake takes
 * the second BoxCollider2D and disables it, and init must run next to load the Spine skeleton,
 * build a two-shape body, attach the NpcAi and add skin-specific effects. Each frame mUpdate picks
 * the animation from the jumping, preJump and moving flags, counts down the drop-through and
 * retarget timers, and runs the AI while not jumping. The physics world reports contacts through
 * the IPhysicsEvent callbacks, which keep groundNum, grounded, jumping, canDownJump and the floor
 * ids in step, recording each ground contact's direction so onContactEnd can undo it.
 */
using System;
using UnityEngine;
using Spine.Unity;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class Hero : HeroBase, IPhysicsEvent
{
    //李白: three step slots, lit (NORMAL) or dark
    public enum LIBAISKILLSTEP { NUM = 3 }
    public enum LIBAISKILLSTATE { NORMAL = 0, DARK = 1 }
    //hero table kinds (HeroType): the casters are the crowd-control kind 4
    public enum TYPE { MAGE = HeroType.CONTROL }

    public int Id;
    /// <summary>
    /// Task icon shown above the hero; changeState returns the old one to the pool before creating
    /// the next.
    /// </summary>
    public GameObject stateObj;
    public NpcAi aiNpc;
    public float deadRemovetime = 1f;
    public int state = 1;
    /// <summary>
    /// Countdown in mUpdate's deltTime units; when it runs out the AI gets a new random target
    /// floor and the countdown restarts at 15.
    /// </summary>
    public float changeTime = 15;

    void Awake()
    {        
        animas = new Dictionary<string,string>();
        this.setAnimas(HeroConfig.animas1);
        // Index 1 means the prefab must carry at least two BoxCollider2D components; this one only
        // supplies the size and offset for the PhysicsWorld body and stays disabled.
        bodyCollider = this.gameObject.GetComponents<BoxCollider2D>()[1]; 
        rotateNode = this.transform.Find("rotateNode");
        bodyCollider.enabled = false;
        // With both mask bits at zero, the first body shape built in init touches nothing unless
        // aliveMaskBit is changed before init.
        this.aliveMaskBit = 0;
        this.deadMaskBit = 0;
    }

    public override void updateBloodBar()
    {
    }

    ///////////////heroinit///////////////    
    public void init()
    {
        this.teamId = 1;
        this.heroType = 3;

        this.safeDis = 0.3f;
        //load skeleton
        string resName = "skeleton" + SkinId;
        this.skeletonPrefab =  View.ui.getSpineAsset(resName,SkinId);
        GameObject spineObj = GameObject.Instantiate(skeletonPrefab, new Vector3(0f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 0f))) as GameObject;
        spineObj.transform.parent = rotateNode;
        spineObj.transform.localPosition = new Vector3(0, -0.6f, 0);
		daoCheckPos = new Vector2(0.65f, 0.08f);
        spineObj.name = "skeleton";
        this.spineObj = spineObj;
		
		this.skeletonAnimation = spineObj.GetComponent<SkeletonAnimation>();
        SetAnimation(this.animas["idleAni"], true, 0);
        // The body is placed at the collider's centre (transform position plus collider offset)
        // and reports its contacts back to this object through EventDispter.
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = this.gameObject;
        mBody.EventDispter = this;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(this.transform.position.x + this.bodyCollider.offset.x, this.transform.position.y + this.bodyCollider.offset.y);
        this.bodyW = this.bodyCollider.size.x;
        this.bodyH = this.bodyCollider.size.y;
        mBody.Width = (float)this.bodyW;
        mBody.Height = (float)this.bodyH;
        ShapeInfo shapeInfo = new ShapeInfo();
        shapeInfo.type = ShapeType.Rect;
        shapeInfo.width = this.bodyCollider.size.x;
        shapeInfo.height = this.bodyCollider.size.y;
        shapeInfo.categoryBit = (int)Constant.HeroBit;
        shapeInfo.maskBit = (int)this.aliveMaskBit;
        // Shape 0 uses aliveMaskBit; shape 1 below collides only with floors, and downJump clears
        // its mask so the hero can fall through a floor.
        mBody.createShape(shapeInfo);

        ShapeInfo cShapeInfo = new ShapeInfo();
        cShapeInfo.type = ShapeType.Rect;
        cShapeInfo.width = this.bodyCollider.size.x;
        cShapeInfo.height = this.bodyCollider.size.y;
        cShapeInfo.categoryBit = (int)Constant.HeroBit;
        cShapeInfo.maskBit = (int)Constant.FloorBit;//只接触地板
        mBody.createShape(cShapeInfo);

 
        // Revive slots 4 and below face right (1); higher slots face left (-1).
        this.setDirection(this.revivePos <= 4 ? 1 : -1);

        this.aiNpc = this.gameObject.AddComponent<NpcAi>();
        this.aiNpc.owner = this;
        this.aiNpc.init();
        // Skin 73 gets a cloud effect and its own particles; hero 45 gets different particles
        // except with skin 217.
        if (SkinId == 73)
        {
            this.skillExtraObj = SingtonMgr.effectFactory.createEffect("effect_wk_yun_73");
            this.skillExtraObj.transform.parent = this.rotateNode;
            this.skillExtraObj.transform.localPosition = new Vector3(-0.22f, -0.6f, 0f);
            this.skillExtraObj.name = "effect_wk_yun_73";
            //particle
            parObj = SingtonMgr.effectFactory.createEffect("wk_particle");
            parObj.transform.parent = this.rotateNode;
            parObj.transform.localPosition = new Vector3(0f, -0.5f, 0f);
        }
        else if ((int)HeroId == 45 && SkinId != 217)
        {
            //particle
            parObj = SingtonMgr.effectFactory.createEffect("nz_particle");
            parObj.transform.parent = this.rotateNode;
            parObj.transform.localPosition = new Vector3(0f, -0.5f, 0f);
        }
    }

    public void initData()
    {
        this.updateBloodBar();
    }

    public void reInitAttr()
    {
        
    }

    ///////////////motion////////////////////

    public override bool setMoving(bool b, int mDir = 0)
    {
        // Only starting to move is gated by canMoving; stopping is always allowed.
        if (b && !this.canMoving())
        {
            return false;
        }
        // A direction of 0 keeps the last one, so setMoving(false) stops without turning.
        if (mDir == 0)
        {
            mDir = this.movingDir;
        }
        this.moving = b;
        this.movingDir = mDir;
        Vector2 v = this.mBody.Velocity;
        if (this.moving)
        {
            // Horizontal speed is fixed at 3 units; for example movingDir -1 gives v.x = -3 while
            // v.y is kept.
            v.x = 3 * this.movingDir;
        }
        else
        {
            v.x = 0f;
        }
        this.setVelocity(v);
        this.setDirection(this.movingDir);
        return true;
    }

    public override bool Jump()
    {
        if (this.jumping)
        {
            return false;
        }
        this.jumping = true;
        // preJump makes the next mUpdate queue the landing-ready animation once, and holds off the
        // run and idle animation choice for that frame.
        this.preJump = true;
        this.SetAnimation(this.animas["jumpAni"], false, 0);
        Vector2 v = this.mBody.Velocity;
        // Only the vertical velocity is replaced, so a running hero keeps its horizontal speed in
        // the air.
        v.y = 14.5f;
        this.setVelocity(v);
        //jump effect
        Vector3 ePos = this.transform.position;
        GameObject eObj = SingtonMgr.effectFactory.createEffect("effect_jump");
        eObj.name = "effect_jump";
        ePos.y -= 0.4f;
        eObj.transform.position = ePos;
        return true;
    }

    public override bool downJump()
    {
        // Drop-through needs a crossable floor underfoot (set by the contact callbacks) and no
        // drop already in progress, which downJumpTime of 0 marks.
        if (canDownJump && groundNum>=1 && downJumpTime == 0.0f)
        {
            // Clearing the floor-only shape's mask lets the hero pass through the floor until
            // endDownJump runs from mUpdate.
            mBody.Shapes[1].MaskBit = 0;
            downJumpTime = 0.01f;
            if (SingtonMgr.gameManager.isAllAi == true)
            {
                downJumpTime = 0.02f;
            }
            canDownJump = false;
            return true;
        }
        return false;
    }

    ///////////////////AI/////////////////////
    public void changeState()
    {
        if (null != stateObj)
        {
            PoolManager.Instance.RecoveryObj(stateObj);
            this.stateObj = null;
        }
        // The icon resource name is built from the task state, for example state 2 loads
        // "task_icon_2".
        int taskState = SingtonMgr.gameManager.getTaskState();
        this.state = taskState;
        string stateRes = "task_icon_" + taskState;
        this.stateObj = SingtonMgr.effectFactory.createEffect(stateRes);
        this.stateObj.transform.parent = this.rotateNode;
        this.stateObj.transform.localPosition = new Vector3(0, 2.3f, 0);
        this.stateObj.name = stateRes;
    }

    public void mUpdate(float deltTime)
    {
        if (this.preJump)
        {
            this.AddAnimation(this.animas["preJumpGroundAni"], true, 0, 0.3f);
            this.preJump = false;
        }
        if (!this.jumping && !this.preJump)
        {
            // A zero gravity scale is treated as not moving for animation purposes; running is
            // chosen when facing the movement direction, otherwise the walk-backwards animation
            // plays.
            if (this.moving && mBody.GravitySacel != 0)
            {
                if (faceDir == movingDir)
                {
                    this.SetAnimation(this.animas["runAni"], true, 0);
                }
                else
                {
                    this.SetAnimation(this.animas["backWalkAni"], true, 0);
                }
            }
            else
            {
                this.SetAnimation(this.animas["idleAni"], true, 0);
            }
        }
        // Drop-through countdown started by downJump; reaching zero resets it so downJump can fire
        // again and calls endDownJump.
        if(downJumpTime > 0.0f)
        {
            downJumpTime -= deltTime;
            if (downJumpTime <= 0.0f)
            {
                downJumpTime = 0.0f;
                endDownJump();
            }
        }

        if (changeTime > 0)
        {
            changeTime -= deltTime;
            if (changeTime <= 0)
            {
                // Seeding from the frame number plus flagId makes each hero draw its own value on
                // the same frame; Range with int bounds excludes 41, so targets run from 1 to 40.
                UnityEngine.Random.seed = (int)(AppDelegate.curFrame + flagId);
                aiNpc.targetFloorId =  UnityEngine.Random.Range(1, 41); ;
                changeTime = 15;
            }
        }
        // AI decisions are paused while airborne.
        if (!this.jumping)
        {
            this.aiNpc.aiUpdate(deltTime);
        }
    }

    public override void dead(int dir = 0)
    {
        // Death only raises the PveHeroDead event with this hero as the argument.
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PveHeroDead, this));
    }

    public void onContactBegin(ConcactInfo info)
    {
        // The hero may be either body of the contact pair, so the other one is picked by comparing
        // ids.
        PhysicsBody body = info.Body1.Id == this.mBody.Id ? info.Body2 : info.Body1;
        if (body.MGameObject == null)
        {
            return;
        }

        //contact with ground
        if (body.MGameObject.CompareTag("Ground"))
        {
            switch (info.Dir)
            {
                case ContactDir.DOWN:
                    grounded = true;
                    // groundNum counts ground bodies touched from below, so standing across two
                    // floor pieces keeps the hero grounded when one contact ends.
                    ++groundNum;
                    onJumpGround();
                    if (body.MGameObject.layer == (int)PhysicsLayer.machine)
                    {
                        // Machine-layer ground objects are named with their floor number, which is
                        // parsed here.
                        curFloorId = Utils.ConvertStrToInt(body.MGameObject.gameObject.name);
                    }
                    // Whether the floor can be dropped through comes from its first shape.
                    canDownJump = body.Shapes[0].CanCross;
                    break;

                case ContactDir.LEFT:
                case ContactDir.RIGHT:
                    if (body.MGameObject.layer == (int)PhysicsLayer.machine)
                    {
                        int floorId = Utils.ConvertStrToInt(body.MGameObject.gameObject.name);
                        setFrontFloorId(floorId);
                    }                                        
                    break;

                default:
                    break;
            }

            // The last direction per ground body is kept so onContactEnd knows whether to
            // decrement groundNum or clear the front floor.
            if (collideWithGroundDirDic.ContainsKey(body.Id))
            {
                collideWithGroundDirDic[body.Id] = info.Dir;                
            }
            else
            {
                collideWithGroundDirDic.Add(body.Id, info.Dir);
                
            }
        }
    }

    public void onContactPre(ConcactInfo info)
    {

    }

    public void onContactPost(ConcactInfo info)
    {
        PhysicsBody body = info.Body1.Id == this.mBody.Id ? info.Body2 : info.Body1;
        if (body.MGameObject == null)
        {
            return;
        }
        if (body.MGameObject.CompareTag("Ground"))
        {            
            if (info.Dir == ContactDir.DOWN)
            {
				grounded = true;
                // Re-asserts grounding every post-contact step, repairing a count left at zero or
                // below, and this is where jumping is cleared.
                if (groundNum <= 0) {
                    groundNum = 1;
                }
                jumping = false;
                if (body.MGameObject.layer == (int)PhysicsLayer.machine)
                {
                    curFloorId = Utils.ConvertStrToInt(body.MGameObject.gameObject.name);
                }
                canDownJump = body.Shapes[0].CanCross;

				// velY holds the horizontal velocity; a dead hero sliding on the ground loses 1
				// unit per post-contact call, clamped at 0, for example 2.5, then 1.5, 0.5, 0.
				float velY = this.getVelocity().x;
				if (!this.Alive && Mathf.Abs(velY) > 0) 
				{
					if (velY < 0)
					{
						velY = Math.Min(velY + 1f, 0);
						this.setVelocityX(velY);
					}
					else
					{
						velY = Math.Max(velY - 1f, 0);
						this.setVelocityX(velY);
					}
				}
            }
        }
    }

    public void onContactEnd(ConcactInfo info)
    {
        PhysicsBody body = info.Body1.Id == this.mBody.Id ? info.Body2 : info.Body1;
        if (body.MGameObject == null)
        {
            return;
        }
        if (body.MGameObject != null)
        {
            if (body.MGameObject.CompareTag("Ground"))
            {
                // A body with no recorded direction falls to the default case and changes nothing.
                int dir = collideWithGroundDirDic.ContainsKey(body.Id) ? collideWithGroundDirDic[body.Id] : ContactDir.NONE;
                switch (dir)
                {
                    case ContactDir.DOWN:
                        // Leaving one of several ground bodies keeps grounded true until the count
                        // reaches zero.
                        groundNum--;
                        if (groundNum <= 0)
                        {
                            grounded = false;
                        }
                        break;

                    case ContactDir.LEFT:
                    case ContactDir.RIGHT:
                        if (body.MGameObject.layer == (int)PhysicsLayer.machine)
                        {
                            int floorId = Utils.ConvertStrToInt(body.MGameObject.gameObject.name);
                            
                            // The front floor is cleared only when it is the one being left, so a
                            // newer side contact is not cleared by an older one ending.
                            if (floorId == this.curFrontFloorId)
                            {
                                setFrontFloorId(0);
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }
    }
}
