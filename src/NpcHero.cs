/*
 * An NPC character that stands still until a countdown ends, then walks, becomes damageable, and
 * dies after ten hits. Awake looks up child sprites and the second BoxCollider2D, init builds the
 * Spine skeleton and a two-shape physics body, initData starts buffs, and mUpdate runs each frame.
 * When dead it hides after deadRemovetime and is handed to HeroManger. revive resets it for reuse.
 * The contact callbacks keep grounded, groundNum and floor ids consistent by remembering, per
 * ground body, which side the contact began on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using CodeStage.AntiCheat.ObscuredTypes;

public class NpcHero : HeroBase, IPhysicsEvent {

    public MonsterAi aiNpc;                                 //npc对象
    public SpriteRenderer bloodSpr;                         //血条
    public SpriteRenderer bloodSprBg;                       //背景血条
    public SpriteRenderer tips;                       		//头箭头
    public int Id;                                          //npc的id
    public Npc myNpc;                                       //Npc对象
    public float preMoveTime = 0f;                          //自由移动倒计时
    public float deadRemovetime = 1f;                       //死亡移除倒计时
	public int hp = 10;										//血量

    private void Awake () {
        bloodSpr = transform.Find("blood_red").GetComponent<SpriteRenderer>();
        bloodSprBg = transform.Find("blood_panel").GetComponent<SpriteRenderer>();
        tips = transform.Find("tips6").GetComponent<SpriteRenderer>();
        tips.gameObject.SetActive (false);
        Utils.resetShaders (bloodSpr.transform);
		
        animas = new Dictionary<string, string>();
        setAnimas(HeroConfig.monsterAnimas);
        // Index 1 is used, so the object needs at least two BoxCollider2D components; this second
        // one sizes and offsets the physics body.
        bodyCollider = gameObject.GetComponents<BoxCollider2D>()[1];
        rotateNode = transform.Find("rotateNode");
		bodyCollider.enabled = false;
		
		//死亡前不会碰撞产生技能效果,碰撞事件的处理还在NpcHero中
		aliveMaskBit = (ObscuredInt)Constant.BulletBit + Constant.JudianBit;
		deadMaskBit = (ObscuredInt)0;
		
		buffManager = gameObject.AddComponent<HeroBuff>();
    }

    public override void updateBloodBar () {
        // Maps hp 0..10 onto a 0..1 shader progress; for example, hp 7 gives 0.7. The divisor
        // matches the full hp that revive sets.
        bloodSpr.material.SetFloat ("_Progress", hp / 10f);
    }

	public void init () {
		teamId = 1;
		heroType = 4;
		safeDis = 0.3f;
		string skeleton = "skeleton4001";
		skeletonPrefab = View.ui.getSpineAsset (skeleton, 4001);
		var hero_obj = Instantiate(skeletonPrefab, new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
		hero_obj.transform.parent = rotateNode;
		hero_obj.transform.localPosition = new Vector3(0,-1.2f,0);
		daoCheckPos = new Vector2(0.65f,0.08f);
		
		hero_obj.name = "skeleton";
		spineObj = hero_obj;
		skeletonAnimation = hero_obj.GetComponent<SkeletonAnimation>();

		mBody = PhysicsWorld.Instance.createBody();
		mBody.MGameObject = gameObject;
		mBody.EventDispter = this;
		mBody.IsStatic = false;
        // The body is centred on the transform plus the collider offset, not on the transform
        // itself.
        mBody.Pos = new Vector2(transform.position.x + bodyCollider.offset.x, transform.position.y + bodyCollider.offset.y);
		
		bodyW = bodyCollider.size.x;
		bodyH = bodyCollider.size.y;
		mBody.Width = (float)bodyW;
		mBody.Height = (float)bodyH;

		ShapeInfo shape = new ShapeInfo();
		shape.type = ShapeType.Rect;
		shape.width = bodyCollider.size.x * 2f;
		shape.height = bodyCollider.size.y * 2f;
		shape.categoryBit = Constant.HeroBit;
		shape.maskBit = (int)aliveMaskBit;
		// Shape 0 is the one whose mask dead, onEnterDoor and revive switch, so it must stay the
		// first created.
		mBody.createShape(shape);

		ShapeInfo shape2 = new ShapeInfo();
		shape2.type = ShapeType.Rect;
		shape2.width = bodyCollider.size.x * 2f;
		shape2.height = bodyCollider.size.y * 2f;
		shape2.categoryBit = Constant.HeroBit;
		shape2.maskBit = Constant.FloorBit;
		// This shape keeps FloorBit in every state, so the body still rests on floors after death.
		mBody.createShape(shape2);

        // Direction is 1 when revivePos is 4 or less, otherwise -1.
        setDirection (revivePos <= 4 ? 1 : -1);
	}
	
	public void initData () {
		buffManager.init();
		updateBloodBar();
	}

	public void reInitAttr () {
	}
	
	public void setAttacking (bool b) {
		if (attacking != b) {
			attacking = b;
		}
	}
	
	public void mUpdate (float deltTime) {
		// The countdown fires once: for example, 0.5 minus frames of 0.3 gives 0.2, then -0.1,
		// which starts the walk and clamps to 0 so later frames skip it. ziyou set here is what
		// lets getHurt deal damage.
		if (preMoveTime > 0f) {//npc也会自由移动
			preMoveTime -= deltTime;
			if (preMoveTime <= 0f) {
				setVelocityX (1f);
                skeletonAnimation.state.SetAnimation (0, "walk2", true);
				preMoveTime = 0f;
				ziyou = true;
                tips.gameObject.SetActive (true);
			}
		}

        // While dead, deadHideTime grows until it reaches deadRemovetime, then the object is
        // hidden and queued for recovery. The early return also stops buff updates.
        if (!Alive) {
            if (deadHideTime <= deadRemovetime) {
                deadHideTime += deltTime;
                if (deadHideTime >= deadRemovetime) {
                    this.gameObject.SetActive (false);
					HeroManger.Instance.preRecoveryNpc (this);
                }
            }
			return;
        }
		
		buffManager.mUpdate (deltTime);
	}
	
	//HeroBase中的方法
	public override void getHurt (AttackController atkCtrl, int hurtType = 1) {
		// Only a freely walking NPC takes damage, always 1 hp per hit whatever the attack, clamped
		// at 0. The alive check keeps further hits at 0 hp from calling dead again.
		if (ziyou) {
			hp = Math.Max (hp-1, 0);
			updateBloodBar ();
			if (hp <= 0 && alive) {
                dead();
			}
		}
	}
	
	/// <summary>
	/// This leaves preMoveTime at 0, so mUpdate never starts the walk; a caller must set a positive
	/// preMoveTime afterwards. It always returns true.
	/// </summary>
	public bool revive (int val = -1) {
        hp = 10;
        updateBloodBar();
        bloodSprBg.gameObject.SetActive (true);
        bloodSpr.gameObject.SetActive (true);
        skeletonAnimation.skeleton.SetToSetupPose ();
		skeletonAnimation.state.ClearTracks ();
		deadHideTime = 0f;
	    gameObject.SetActive (true);
		mBody.Shapes[0].MaskBit = (int)aliveMaskBit;
		alive = true;
		enabled = true;
		
		Vector3 pos = GameObject.Find ("foreGround").GetComponent<Map>().getNpcHeroPos(0);
        transform.position = pos;
		// Moves the physics body to match the transform that was just repositioned.
		updateBodyPos ();
		preMoveTime = 0f;
		ziyou = false;
        tips.gameObject.SetActive (false);
		return true;
	}
	
	public void setAnimation (string ani, bool repeat = true, int flag = 0) {
        skeletonAnimation.state.SetAnimation (flag, ani, repeat);
	}
	
	//进入传送门的死亡
	public override void onEnterDoor () {
		// This exit path mirrors dead but plays the success animation, spawns the door effect 0.6
		// above the feet and counts a task. It also sends PveHeroDead, and mUpdate later hides the
		// object the same way.
		alive = false;
		enabled = false;
		mBody.Shapes[0].MaskBit = (int)deadMaskBit;
		mBody.ReCheck = true;
		setMoving (false);
        bloodSprBg.gameObject.SetActive (false);
        bloodSpr.gameObject.SetActive (false);
		
		Vector3 pos = transform.position;
		pos.y += 0.6f;
		GameObject explode = SingtonMgr.effectFactory.createEffect ("effect_indoor");
		explode.name = "effect_indoor";
		explode.transform.position = pos;
        skeletonAnimation.state.SetAnimation (0, "chenggong", true);
		SingtonMgr.gameManager.addTaskNum (3, 1);
		Model.eventManager.dispatchEvent (new GameEventArgs(BaseEvent.PveHeroDead, this));
		ziyou = false;
        tips.gameObject.SetActive (false);
	}
	
	public override void dead (int dir = 0) {
		// The event is dispatched before alive is cleared, so listeners still see this hero as
		// alive.
		Model.eventManager.dispatchEvent (new GameEventArgs(BaseEvent.PveHeroDead, this));
		alive = false;
        skeletonAnimation.state.SetAnimation (0, "death", false);
		enabled = false;
		mBody.Shapes[0].MaskBit = (int)deadMaskBit;
		mBody.ReCheck = true;
		setMoving (false);
		bloodSprBg.gameObject.SetActive (false);
		bloodSpr.gameObject.SetActive (false);
		ziyou = false;
        tips.gameObject.SetActive (false);
	}
	
	public void onContactBegin (ConcactInfo info) {
		// Picks whichever body in the pair is not this one.
		PhysicsBody otherBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
		
		if (otherBody.MGameObject == null) {
			return ;
		}
		
		if (canBeAttack && otherBody.MGameObject.CompareTag("Bullet")) {
			AttackController atkCtrl = otherBody.MGameObject.GetComponent<AttackController>();
			if (!atkCtrl.NoDamage) {
				// A bullet hurts only when canBeAttack is set, the attack deals damage, it comes
				// from another team and this hero is alive.
				if(atkCtrl.getTeamId() != TeamId && alive){
					getHurt (atkCtrl);
				}
			}
		} else if (otherBody.MGameObject.CompareTag ("Ground")) {
			switch (info.Dir) {
			    // Dir 1 is a landing contact and is counted in groundNum. Ground objects on layer
			    // 10 carry their floor id in their name.
			    case 1:
				    grounded = true;
				    groundNum++;
				    onJumpGround();
				    if (otherBody.MGameObject.layer == 10) {
					    curFloorId = Utils.ConvertStrToInt(otherBody.MGameObject.gameObject.name);
				    }
					canDownJump = otherBody.Shapes[0].CanCross;
				    break;
				case 3:
				// Dir 3 and 4 record the floor in front.
				case 4:
				    if (otherBody.MGameObject.layer == 10) {
						int floorId = Utils.ConvertStrToInt(otherBody.MGameObject.gameObject.name);
						setFrontFloorId (floorId);
					}
				    break;
			}
			
			// The starting direction is stored per ground body because onContactEnd must undo by
			// that direction, not by the one reported at the end.
			if (collideWithGroundDirDic.ContainsKey(otherBody.Id)) {
				collideWithGroundDirDic[otherBody.Id] = info.Dir;
			} else {
				collideWithGroundDirDic.Add(otherBody.Id, info.Dir);
			}
			
		}
	}
	
	public void onContactPre (ConcactInfo info) {
	}
	
	public void onContactPost (ConcactInfo info) {
		PhysicsBody otherBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
		if (otherBody.MGameObject == null) {
			return ;
		}
		if (otherBody.MGameObject.CompareTag ("Ground")) {
			if (info.Dir == 1) {
				grounded = true;
				// Keeps groundNum at least 1 while standing, in case a landing was not counted at
				// contact begin.
				if (groundNum <= 0) {
					groundNum = 1;
				}
				jumping = false;
				if (otherBody.MGameObject.layer == 10) {
					curFloorId = Utils.ConvertStrToInt(otherBody.MGameObject.gameObject.name);
				}
				canDownJump = otherBody.Shapes[0].CanCross;
				float speedX  = getVelocity().x;
				// A dead body sliding on the ground loses 1 unit of horizontal speed per
				// post-contact call, stopping at zero; for example, -2.5 becomes -1.5, then -0.5,
				// then 0.
				if (!Alive && Mathf.Abs(speedX) > 0f) {
					if (speedX < 0) {
						speedX = Math.Min(speedX + 1f, 0f);
						setVelocityX (speedX);
					} else {
						speedX = Math.Max(speedX - 1f, 0f);
						setVelocityX (speedX);
					}
				}
			}
		}
	}
	
	public void onContactEnd (ConcactInfo info) {
		PhysicsBody otherBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
		if (otherBody.MGameObject == null) {
			return ;
		}
		if (otherBody.MGameObject.CompareTag ("Ground")) {
			
			// Uses the direction saved at contact begin, or 0 if none was saved, which matches no
			// case.
			int dir = collideWithGroundDirDic.ContainsKey(otherBody.Id) ? collideWithGroundDirDic[otherBody.Id] : 0;
			switch (dir) {
				case 1:
				    groundNum--;
				    if (groundNum <= 0) {
					    grounded = false;
				    }
				    break;
				case 3:
				case 4:
				    if (otherBody.MGameObject.layer == 10) {
						int floorId = Utils.ConvertStrToInt(otherBody.MGameObject.gameObject.name);
						// Clears the front floor only if it is still this floor, so a newer front
						// floor is not erased.
						if (floorId == curFrontFloorId) {
							setFrontFloorId (0);
						}
					}
				    break;
			}
		}
	}
}
