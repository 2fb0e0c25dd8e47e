/*
 * Wraps a GameObject and an optional PhysicsBody as a timed object whose behaviour is plugged in
 * through delegates. mUpdate does nothing while Time is -1. Otherwise it runs a one-shot
 * next-frame callback, ages lifeTime, and calls recovery once lifeTime reaches Time. It also runs
 * the per-frame and the interval callbacks. recovery deactivates the body, calls endFunc, pools or
 * destroys the GameObject, and removes the wrapper from the factory list. Physics contact begin
 * and end are forwarded to the registered delegates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MoveParam {
	////time 让时间暂存时长(line 侧飞的时间) , contineTime让时间继续流动时长(line 这里指向上跳的时间)
	public MoveParam (float x_, float y_, float time_ = 0f, float continueTime_ = 0f) {
		time = time_;
		continueTime = continueTime_;
		x = x_;
		y = y_;
	}
	
	public float time;
	public float continueTime;
	public float x;
	public float y;
	/// <summary>
	/// Not set by the constructor.
	/// </summary>
	public HeroBase hc;
}

public class ObjectController : IPhysicsEvent {
	/// <summary>
	/// The value -1 marks an object with no lifetime; mUpdate returns at once while it holds.
	/// </summary>
	protected float time = -1f;
    private bool recycleObject;
	public bool alive = true;
    protected HeroBase owner;
    protected PhysicsBody mBody;
    public float lifeTime; 
    public string explosionRes = string.Empty;
    public int yMoveStep;
	public float ExtTime {
		get;
		set;
	}
	public List<MoveParam> moveParams;
	
	// register contact begin event
	public delegate void DContactBeginFunc(ConcactInfo info);
	public DContactBeginFunc contactBeginFunc;
	// register contact end event
	public delegate void DContactEndFunc(ConcactInfo info);
	public DContactEndFunc contactEndFunc;
	
	public delegate void DBeginFunc();
	public DBeginFunc beginFunc;
	
	public delegate void DEndFunc();
	public DEndFunc endFunc;
	
	public delegate void DupdateFunc (float deltTime = 0f);
	public DupdateFunc updateFunc;
	
	public float UpdateEffectTime {
		get;
		set;
	}
	/// <summary>
	/// Time since updateByTimeFunc last ran.
	/// </summary>
	private float curTime = 0f;
	public DupdateFunc updateByTimeFunc;
	
	
	public delegate void DNextFrameFunc ();
	public DNextFrameFunc nexFrameFunc;
	
	public bool bNextFrameFunc = false;
	
	public ObjectController (GameObject obj, bool needRecycle = false) {
		ExtTime = 0;
		MGameObject = obj;
		recycleObject = needRecycle;
		UpdateEffectTime = 0f;
	}
	
	public GameObject MGameObject {
		get;
		set;
	}
	
	public bool RecycleObject {
		get {
			return recycleObject;
		}
		
		set {
			recycleObject = value;
		}
	}
	
	public HeroBase Owner {
		get {
			return owner;
		}
		
		set {
			owner = value;
		}
	}
	
	public PhysicsBody MBody {
		get {
			return mBody;
		}
		
		set {
			mBody = value;
		}
	}

	public float Time {
		get {
			return time;
		}
		set {
			time = value;
		}
	}
	
	public float LifeTime {
		get {
			return lifeTime;
		}
		
		set {
			lifeTime = value;
		}
	}

	public string ExplosionRes {
		get {
			return explosionRes;
		}
		
		set {
			explosionRes = value;
		}
	}
	
	public bool BNextFrameFunc {
		get {
			return bNextFrameFunc;
		}
		
		set {
			bNextFrameFunc = value;
		}
	}
	
	public void OnExplode () {
		// An empty explosionRes means no effect. Otherwise the effect spawns at the object's
		// position with zero rotation.
		if (explosionRes != string.Empty) {
			Quaternion quat = Quaternion.Euler(0, 0, 0);
		    GameObject explosionObj = SingtonMgr.effectFactory.createEffect (explosionRes);
			explosionObj.name = explosionRes;
			explosionObj.transform.position = MGameObject.transform.position;
			explosionObj.transform.localRotation = quat;
		}
	}
	
	public List<MoveParam> getMoveParam () {
		// Creates the list on first access, so callers never receive null here.
		if (null == moveParams) {
			moveParams = new List<MoveParam>();
		}
		return moveParams;
	}
	
	public void setMoveParam (List<MoveParam> param) {
		moveParams = param;
	}
	
	public void mUpdate (float deltTime) {
		if (time == -1f)
			return ;
		
		if (bNextFrameFunc) {
			if (nexFrameFunc != null) {
				nexFrameFunc ();
			}
			// The flag is cleared even when no callback is set, so the callback runs at most once
			// per request.
			bNextFrameFunc = false;
		}
		
		lifeTime += deltTime;
		if (lifeTime >= time) {
			// recovery does not end this call, so updateFunc and the interval callback still run
			// in the frame the object is recovered.
			recovery ();
		}
		
		if (updateFunc != null) {
			updateFunc (deltTime);
		}
		
		curTime += deltTime;
		// With UpdateEffectTime at 0.5 and frames of 0.2, the callback fires on the third frame at
		// 0.6 and the count restarts at 0, dropping the extra 0.1. With no callback set, curTime
		// keeps growing.
		if (curTime >= UpdateEffectTime) {
			if (updateByTimeFunc != null) {
				updateByTimeFunc (0f);
				curTime = 0f;
			}
		}
	}
	
	public void recovery () {
		if (mBody != null) {
			mBody.Active = false;
			PhysicsWorld.Instance.preRemoveBody (mBody);
		}
		
		lifeTime = 0f;
		if (endFunc != null) {
			endFunc ();
		}
		
		// Unlike recycleGameObject, this keeps the MGameObject reference after pooling or
		// destroying it.
		if (null != MGameObject) {
			if (recycleObject) {
				PoolManager.Instance.RecoveryObj (MGameObject);	
			} else {
				UnityEngine.Object.Destroy(MGameObject);
			}
		}
		SingtonMgr.objectFactory.removeObject (this);
		hasRecovery = true;
	}
	
	protected bool hasRecovery = false;
	
	public bool HasRecovery {
		get {
			return hasRecovery;
		}
		set {
			hasRecovery = value;
		}
	}
	
	public void setGameObject (GameObject obj) {
		MGameObject = obj;
		if (mBody != null) {
			mBody.MGameObject = obj;
		}
	}
	
	public void recycleGameObject () {
		if (null != MGameObject) {
			if (recycleObject) {
				PoolManager.Instance.RecoveryObj (MGameObject);	
			} else {
				UnityEngine.Object.Destroy(MGameObject);
			}
			// Cleared so that a later recovery skips the object it already released.
			MGameObject = null;
		}
	}
	
	public void setVelocity (Vector2 vec) {
		mBody.Velocity = vec;
	}
	
	public void setVelocity (float speedX, float speedY) {
		// Reads the velocity, changes the chosen axes and writes it back; the single-axis setters
		// below keep the other axis.
		Vector2 vec = mBody.Velocity;
		vec.x = speedX;
		vec.y = speedY;
		mBody.Velocity = vec;
	}
	
	public void setVelocityX (float speedX) {
		Vector2 vec = mBody.Velocity;
		vec.x = speedX;
		mBody.Velocity = vec;
	}
	
	public void setVelocityY (float speedY) {
		Vector2 vec = mBody.Velocity;
		vec.y = speedY;
		mBody.Velocity = vec;
	}
	
	public void setOwner (HeroBase hc) {
		owner = hc;
		// A new owner also resets the explosion flag.
		explodeFlag = false;
	}
	
	public int flag;
	public float curDeg;
	public float reviveTime; // 等待重新复活时间
	public bool explodeFlag = false;  // 爆炸的标志位
	public float continueTime;
	
	public void onContactBegin (ConcactInfo info) {
		if (contactBeginFunc != null) {
			contactBeginFunc (info);
		}
	}
	
	public void onContactPre (ConcactInfo info) {
	}
	
	public void onContactPost (ConcactInfo info) {
	}
	
	public void onContactEnd (ConcactInfo info) {
		if (contactEndFunc != null) {
			contactEndFunc (info);
		}
	}
}
