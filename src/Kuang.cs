/*
 * Runs a collection point for heroes with TeamId 1 and heroType 1. When the point is idle, the
 * first such hero to enter gets a timer in waKuangTime and is told to start collecting. mUpdate,
 * called each frame, advances that timer and sends progress to the hero. At the time limit it
 * rewards the hero, hides the quan ring and starts a 10 second cooldown, after which a monster
 * spawns and the point reopens. The collections are created in Start, so mUpdate and the contact
 * handlers need Start to have run.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Kuang : MonoBehaviour,IPhysicsEvent {
	/// <summary>
	/// Parsed from the GameObject name; Id 4 sets type 2, which triples the reward.
	/// </summary>
	public ObscuredInt Id;
	protected PhysicsBody mBody;
	public SpriteRenderer sprite;

    /// <summary>
    /// Seconds collected per hero uid. onCollideWithHero adds an entry only while this is empty, so
    /// it holds at most one entry.
    /// </summary>
    public Dictionary<string, float> waKuangTime;
    /// <summary>
    /// Uids that succeeded since the last cooldown ended; they are not reported as failing when
    /// they leave. Cleared when the cooldown expires.
    /// </summary>
    public List<string> hasWaKuangUid;
    /// <summary>
    /// Uids whose timers are removed at the end of mUpdate, after the update loop has finished.
    /// </summary>
    public List<string> preRemoveUids;
    /// <summary>
    /// Per-frame copy of the waKuangTime keys, so timers can be written while looping without
    /// enumerating the live dictionary.
    /// </summary>
    public List<string> preUpdateUids;
    public GameObject quanObj;
    /// <summary>
    /// Every hero now inside the trigger, tracked even while the GameObject is inactive; isNearHero
    /// reads it.
    /// </summary>
    public Dictionary<string, HeroBase> collideHero;
    public Monster monster;
    ObscuredInt type = 1;

    public int cId;


    /// <summary>
    /// Collection duration in seconds; Awake sets 4 for both types.
    /// </summary>
    ObscuredFloat time = 5f;
    /// <summary>
    /// Cooldown seconds left after a success; while positive, no collection can start.
    /// </summary>
    public float hasWaKuangTime = 0;

    public PhysicsBody MBody {
        get { return mBody; }
    }

    /// <summary>
    /// Builds a static trigger body centered at the transform plus the collider offset, masked to
    /// HeroBit so that only hero contacts arrive.
    /// </summary>
    private void Awake() {
        Id = int.Parse(this.gameObject.name);
        if(Id == 4) {
            type = 2;
        }
        if (type == 2) {
            time = 4f;
        } else {
            time = 4f;
        }
        BoxCollider2D boxCollider = this.gameObject.GetComponent<BoxCollider2D>();
        if (null != boxCollider) {
            mBody = PhysicsWorld.Instance.createBody();
            mBody.EventDispter = this;
            mBody.IsStatic = true;
            mBody.Pos = new Vector2(
                          this.transform.position.x + boxCollider.offset.x,
                          this.transform.position.y + boxCollider.offset.y
            );
            ShapeInfo shape = new ShapeInfo();
            shape.type = ShapeType.Rect;
            shape.width = boxCollider.size.x;
            shape.height = boxCollider.size.y;
            shape.categoryBit = Constant.JudianBit;
            shape.maskBit = Constant.HeroBit;
            shape.isTrigger = true;
            mBody.Width = boxCollider.size.x;
            mBody.Height = boxCollider.size.y;
            mBody.createShape(shape);
            mBody.MGameObject = this.gameObject;
        }

        quanObj = this.transform.FindChild("quan").gameObject;

        
    }

    void Start() {
        hasWaKuangUid = new List<string>();
        preRemoveUids = new List<string>();
        preUpdateUids = new List<string>();
        waKuangTime = new Dictionary<string, float>();
        collideHero = new Dictionary<string, HeroBase>();
        SingtonMgr.gameManager.GameMap.kuangList.Add(this);
    }

    public float getCenterX() {
        return MBody.Pos.x;
    }

    /// <summary>
    /// Example with time 4 and deltTime 0.5: the hero receives 0.125, 0.25 and so on. On the eighth
    /// frame the timer reaches 4, waKuangSuccess runs, and the entry is removed at the end of this
    /// same call.
    /// </summary>
    public void mUpdate(float deltTime) {

        foreach(string uid in waKuangTime.Keys) {
            preUpdateUids.Add(uid);
        }
        for(int i = 0; i < preUpdateUids.Count; i ++) {
            waKuangTime[preUpdateUids[i]] += deltTime;
            updateKuangPro(preUpdateUids[i]);
            if (waKuangTime[preUpdateUids[i]] >= time) {
                waKuangSuccess(preUpdateUids[i]);
            }
        }
        // When the cooldown ends: spawn a monster, forget the succeeded uids and show the ring
        // again. Heroes already inside start collecting only on a new contact, since collection
        // starts only in onCollideWithHero.
        if(hasWaKuangTime > 0) {
            hasWaKuangTime -= deltTime;
            if(hasWaKuangTime <= 0) {
                showMonster();
                hasWaKuangUid.Clear();
                quanObj.active = true;
            }
        }
        preUpdateUids.Clear();
        removeUids();
    }

    /// <summary>
    /// Spawns only while the GameObject is active. The previous reference is dropped without
    /// killing the monster. The new monster is placed here, its physics body is synced to that
    /// position, and it gets a back-reference to this point.
    /// </summary>
    public void showMonster() {
        if (this.gameObject.active) {
            if (null != monster) {
                monster = null;
            }
            monster = SingtonMgr.gameManager.createNpcMonster(37, 8, false);
            monster.transform.position = this.transform.position;
            monster.updateBodyPos();
            monster.shouKuang = true;
            monster.ownerKuang = this;
        }
    }

	/// <summary>
	/// Sends the hero its progress as a fraction of time, or 0 when the uid has no timer.
	/// </summary>
	public void updateKuangPro(string uid) {
        if (waKuangTime.ContainsKey(uid)) {
            HeroManger.Instance.getHeroById(uid).updateKuangPro(waKuangTime[uid] / time);
        } else {
            HeroManger.Instance.getHeroById(uid).updateKuangPro(0);
        }
        
    }

	/// <summary>
	/// Rewards 3 for type 2 and 1 otherwise, and schedules the timer for removal. It then starts a
	/// 10 second cooldown, hides the ring and kills a live monster. The monster test uses Unity
	/// object truthiness, so a destroyed monster counts as absent.
	/// </summary>
	public void waKuangSuccess(string uid) {
		HeroManger.Instance.getHeroById(uid).waKuangSuccess(type == 2 ? 3 : 1);
        if(!preRemoveUids.Contains(uid)) {
            preRemoveUids.Add(uid);
		}
		
		if (!hasWaKuangUid.Contains(uid)) {
			hasWaKuangUid.Add(uid);
		}
        hasWaKuangTime = 10;
        quanObj.active = false;

        if (monster && monster.Alive) {
            monster.dead();
            monster = null;
        }
        
	}

	/// <summary>
	/// The caller removes the timer first, so the progress update sends 0.
	/// </summary>
	public void waKuangFail(string uid) {
		HeroManger.Instance.getHeroById(uid).waKuangFail();
        updateKuangPro(uid);
	}

    /// <summary>
    /// Restarts the hero's timer from 0 but keeps the entry, so the point stays occupied.
    /// </summary>
    public void stopWakuang(HeroBase hc) {
        if (waKuangTime.ContainsKey(hc.Uid)) {
            waKuangTime[hc.Uid] = 0;
        }
    }

    public void removeUids() {
        for (int i = 0; i < preRemoveUids.Count; i++) {
            waKuangTime.Remove(preRemoveUids[i]);
        }
        preRemoveUids.Clear();
    }

    public bool isNearHero(HeroBase hc) {
        return collideHero.ContainsKey(hc.Uid);
    }

	/// <summary>
	/// Records the hero as nearby even when collection cannot start. It then refuses while the
	/// GameObject is inactive, while any timer runs, or during cooldown.
	/// </summary>
	public void onCollideWithHero(HeroBase hc) {
        if (!collideHero.ContainsKey(hc.Uid)) {
            collideHero.Add(hc.Uid, hc);
        }
        if (!this.gameObject.active) {
            return;
        }
        if(waKuangTime.Count > 0 || hasWaKuangTime > 0) {
            return;
        }
        if (!waKuangTime.ContainsKey(hc.Uid)) {
            waKuangTime.Add(hc.Uid, 0);
            hc.startCollectKuang(this);
        }
	}

    /// <summary>
    /// Any hero that leaves without a success since the last cooldown is reported as failing, even
    /// one that never started collecting.
    /// </summary>
    public void onLeaveWithHero(HeroBase hc) {
        if (collideHero.ContainsKey(hc.Uid)) {
            collideHero.Remove(hc.Uid);
        }
        if (!this.gameObject.active) {
            return;
        }
        if (waKuangTime.ContainsKey(hc.Uid)) {
			waKuangTime.Remove (hc.Uid);
        }
		if (!hasWaKuangUid.Contains (hc.Uid)) {
			waKuangFail(hc.Uid);
		}
    }

    /// <summary>
    /// Only heroes with TeamId 1 and heroType 1 reach the collection logic.
    /// </summary>
    public void onContactBegin(ConcactInfo info) {
		PhysicsBody  which;
		if(info.Body1.Id == mBody.Id)
			which = info.Body2;
		else
			which = info.Body1;

        if (which.MGameObject.CompareTag("Hero")) {
            HeroBase hc = which.MGameObject.GetComponent<HeroBase>();
            if (hc.TeamId == 1 && hc.heroType == 1) {
                onCollideWithHero(hc);
            }
        }
    }

	public void onContactPre(ConcactInfo info) {

	}

    public void onContactPost(ConcactInfo info) {

    }

	/// <summary>
	/// Mirrors onContactBegin with the same team and heroType filter.
	/// </summary>
	public void onContactEnd(ConcactInfo info) {
		PhysicsBody  which;
		if(info.Body1.Id == mBody.Id)
			which = info.Body2;
		else
			which = info.Body1;

        if (which.MGameObject.CompareTag("Hero")) {
            HeroBase hc = which.MGameObject.GetComponent<HeroBase>();
            if (hc.TeamId == 1 && hc.heroType == 1) {
                onLeaveWithHero(hc);
            }
        }
    }

    /// <summary>
    /// Editor outline of the rectangle shapes in red at the body position.
    /// </summary>
    void OnDrawGizmos() {
        if (mBody != null) {
            for (int i = 0; i < mBody.Shapes.Count; i++) {
                BaseShape shape = mBody.Shapes[i];
                if (shape.MShapeType == ShapeType.Rect) {
                    RectShape rectShape = shape as RectShape;
                    Gizmos.color = Color.red;
                    Vector3 offset = new Vector3(mBody.Pos.x, mBody.Pos.y, 1);
                    Vector3 rSize = new Vector3(rectShape.MRect.width, rectShape.MRect.height, 1);
                    Gizmos.DrawWireCube(offset, rSize);
                }
            }
        }
    }
}
