/*
 * Runs one map point that either spawns special monsters (type 2 or below) or hosts a timed rescue
 * (type above 2). Awake turns the BoxCollider2D into a static trigger in the custom PhysicsWorld,
 * and its contact callbacks track nearby heroes of team 1. mUpdate is driven with a frame delta.
 * Spawn points respawn a monster five seconds after the last one is gone. Rescue points advance
 * the rescuer's timer, finish the rescue at five seconds, and hold the tips for ten seconds before
 * restoring the captive NpcHero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class Npc : MonoBehaviour, IPhysicsEvent {
	public ObscuredInt type = 1;
	public ObscuredInt Id;
	/// <summary>
	/// Seconds a rescue must run before it completes; progress is elapsed time over this value.
	/// </summary>
	private ObscuredFloat time = 5.0f;
	protected PhysicsBody mBody;
	public PhysicsBody MBody
	{
		get { return mBody; }
	}
	
	/// <summary>
	/// Maps a rescuer uid to elapsed seconds. onJieJiuHero adds an entry only when the map is
	/// empty, so at most one rescue runs at a time. The map and both uid lists exist only for type
	/// above 2.
	/// </summary>
	public Dictionary<string, float> jieJiuTime;
	public List<string> preRemoveUids;
	public List<string> preUpdateUids;
	
	public GameObject titleObj1;
	public GameObject titleObj2;
	public GameObject titleObj3;
	public GameObject titleObj4;
	
	public bool nearMy = false;
	public float hideTipTime;
	
	/// <summary>
	/// Respawn countdown in seconds; -1 marks a spawned monster that is being watched.
	/// </summary>
	public float createMonsterTime;
	public int cId;
	public HeroController monster;
	public Dictionary<string, HeroBase> collideHero;
	
	public int rId;
	public NpcHero npcHero;
	
	void Awake() {
		// The GameObject name must be an integer string, or int.Parse throws.
		Id = int.Parse(gameObject.name);
		BoxCollider2D bc = gameObject.GetComponent<BoxCollider2D>();
		if (null != bc) {
			mBody = PhysicsWorld.Instance.createBody();
			mBody.EventDispter = this;
			mBody.IsStatic = true;
			// The body sits at the collider centre with its offset included; the collider is then
			// disabled so only the custom physics reports contacts.
			mBody.Pos = new Vector2(transform.position.x + bc.offset.x, transform.position.y + bc.offset.y);
			ShapeInfo shapeInfo = new ShapeInfo();
			shapeInfo.type = ShapeType.Rect;
			shapeInfo.width = bc.size.x;
			shapeInfo.height = bc.size.y;
			shapeInfo.categoryBit = Constant.JudianBit;
			shapeInfo.maskBit = Constant.HeroBit;
			shapeInfo.isTrigger = true;
			mBody.Width = bc.size.x;
			mBody.Height = bc.size.y;
			mBody.createShape(shapeInfo);
			mBody.MGameObject = gameObject;
			bc.enabled = false;
		}
	}
	
	public void initSpine() {
		if (type > 2) {
			titleObj1 = transform.FindChild("tips1").gameObject;
			titleObj2 = transform.FindChild("tips2").gameObject;
			titleObj3 = transform.FindChild("tips3").gameObject;
			titleObj4 = transform.FindChild("tips4").gameObject;
			titleObj1.SetActive(true);
			titleObj2.SetActive(false);
			titleObj3.SetActive(false);
			titleObj4.SetActive(false);
		}
	}
	
	public void showMonster(string bUid = "") {
		if (gameObject.active) {
			if (null != monster)
			{
				monster = null;
			}
			// Seeding from the frame and Id means the same frame and point always pick the same
			// resource; type 2 shifts the index from 0..3 to 4..7 of specialRes.
			Random.seed = AppDelegate.curFrame + Id;
			int cc = Random.Range(0,4);
			if(type == 2)
			{
				cc = cc +4;
			}
			int resId = HeroConfig.specialRes[cc];
		    monster = SingtonMgr.gameManager.createEnemyHero(resId, 1, 1, bUid);
			monster.transform.position = transform.position;
			monster.updateBodyPos();
			monster.ownerNpc = this;
			createMonsterTime = -1;
		}
	}
	
	public void showNpc(string bUid = "") {
		if(gameObject.activeInHierarchy) {
			if (null != npcHero)
			{
				npcHero.setAnimation("zhengzha", true, 0);
			}
			else
			{
				// The captive is placed one unit above the point and loops its animation until the
				// rescue ends.
				npcHero = SingtonMgr.gameManager.createNpc(string.Empty, this);
				Vector3 pos = transform.position;
				pos.y = pos.y+1.0f;
				npcHero.transform.position =pos;
				npcHero.updateBodyPos();
				npcHero.setAnimation("zhengzha", true, 0);
			}
			
		}
	}
	
	// Use this for initialization
	void Start () {
		if (type > 2) {
			preRemoveUids = new List<string>();
			preUpdateUids = new List<string>();
			jieJiuTime = new Dictionary<string, float>();
		}
		collideHero = new Dictionary<string, HeroBase>();
		hideTipTime = 0;
		SingtonMgr.gameManager.GameMap.npcList.Add(this);
		initSpine();
	}
	
	public bool isNearHero(HeroBase hc) {
		return collideHero.ContainsKey(hc.Uid);
	}
	
	public float getCenterX() {
		return MBody.Pos.x;
	}
	
	public void mUpdate (float deltTime) {
		if (type > 2) {
			// Keys are copied first because writing jieJiuTime values while enumerating its Keys
			// would invalidate the enumerator; removals are likewise deferred to removeUids after
			// the loop.
			foreach (string key in jieJiuTime.Keys) {
				preUpdateUids.Add(key);
			}
			for(int i=0; i<preUpdateUids.Count; i++) {
				jieJiuTime[preUpdateUids[i]] += deltTime;
				updateJieJiuPro(preUpdateUids[i]);
				if((float)jieJiuTime[preUpdateUids[i]] >= (float)time) {
				    Random.seed = (int)AppDelegate.curFrame;
				    int rnd = Random.Range(0,100);
					if(rnd<100) {
						jiuJiuSuccess(preUpdateUids[i]);
					}
					else {
						JieJiuFail(HeroManger.Instance.getHeroById(preUpdateUids[i]));
					}
				}
			}
			preUpdateUids.Clear();
			removeUids();
			// Ten-second cooldown set by a finished rescue. When it runs out, the idle or near tip
			// is restored and the captive is recreated or reanimated.
			if (hideTipTime > 0) {
				hideTipTime -= deltTime;
				if (hideTipTime <= 0) {
					showTips();
					showNpc();
				}
			}
		}
		else {
			if (createMonsterTime > 0) {
				createMonsterTime -= deltTime;
				if (createMonsterTime <= 0) {
					showMonster();
				}
			}
			
			// Once monster becomes null while marked -1, a single 5 s countdown starts and is
			// announced with this point's Id.
			if(createMonsterTime == -1 && monster == null) {
				createMonsterTime = 5;
				Debug.LogWarning("JunBeiTimeDown  " + Id);
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.JunBeiTimeDown, new TimeDownInfo(Id,5)));
			}
			
		}
	}
	
	public void hideTips() {
		if(titleObj1)
			titleObj1.SetActive(false);
		if(titleObj2)
			titleObj2.SetActive(false);
		if(titleObj3)
			titleObj3.SetActive(false);
		if(titleObj4)
			titleObj4.SetActive(false);	
	}
	
	public void showTips() {
		// tips1 shows when no hero is near and tips2 when one is.
		if(nearMy) {
			titleObj1.SetActive(false);
			titleObj2.SetActive(true);				
		} else {
			titleObj1.SetActive(true);
			titleObj2.SetActive(false);						
		}
	}
	
	public void updateJieJiuPro(string uid) {
	    if (jieJiuTime.ContainsKey(uid)) {
	       HeroManger.Instance.getHeroById(uid).updateJiejiuPro((float)jieJiuTime[uid]/(float)time);
			if(HeroManger.Instance.getHeroById(uid).Moving)
			{
				HeroManger.Instance.getHeroById(uid).onJiejiuMove();
			}
	    }
		else
		{
			HeroManger.Instance.getHeroById(uid).updateJiejiuPro(0);
		}
	}
	
	/// <summary>
	/// Does nothing once the captive is gone. Otherwise the rescuer is credited with this point's
	/// type, its entry is queued for removal, tips4 shows for 0.5 s, and the captive reference is
	/// dropped after its success animation starts.
	/// </summary>
	public void jiuJiuSuccess(string uid) {
		if (null != npcHero) {
			HeroManger.Instance.getHeroById(uid).jiejiuSuccess((int)type);
			if (!preRemoveUids.Contains(uid)) {
				preRemoveUids.Add(uid);
			}
			npcHero.setAnimation("chenggong", false, 0);
			npcHero.preMoveTime = 0.5f;
			npcHero = null;
			titleObj1.SetActive(false);
			titleObj2.SetActive(false);
			titleObj4.SetActive(true);
			if(gameObject.active)
			StartCoroutine(delayReset());
			hideTipTime = 10;
		}
	}
	
	/// <summary>
	/// Mirrors jiuJiuSuccess with tips3, but it keeps npcHero, so showNpc later only replays its
	/// animation.
	/// </summary>
	public void JieJiuFail(HeroBase hc) {
		if (null != npcHero) {
			if (!preRemoveUids.Contains(hc.Uid)) {
				preRemoveUids.Add(hc.Uid);
			}
			HeroManger.Instance.getHeroById(hc.Uid).jiejiuFail();
			npcHero.setAnimation("shibai", true, 0);
			titleObj1.SetActive(false);
			titleObj2.SetActive(false);
			titleObj3.SetActive(true);
			if(gameObject.active)
			StartCoroutine(delayReset());
			hideTipTime = 10;
		}
	}
	
	/// <summary>
	/// Hides every tip after half a second; hideTipTime keeps them hidden until its cooldown ends.
	/// </summary>
	IEnumerator delayReset() {
		yield return new WaitForSeconds(0.5f);
		titleObj4.SetActive(false);
		titleObj3.SetActive(false);
		hideTips();
	}
	
	public void removeUids() {
		for(int i=0; i<preRemoveUids.Count; i++) {
		    jieJiuTime.Remove(preRemoveUids[i]);
		}
		preRemoveUids.Clear();
	}
	
	public void onClick() {
		
		if(!gameObject.active)
		{
			return;
		}
		
		string uid = AppDelegate.UID;
		Debug.Log(uid + " clickNpc  "  + Id);
		// Clicks are ignored during the cooldown. Otherwise the local hero only sends a request,
		// and the rescue timer itself is started by onJieJiuHero.
		if(hideTipTime > 0)
		{
			return;
		}
		if (type > 2 && uid == AppDelegate.UID) {
			if(jieJiuTime.Count == 0) {
			    HeroManger.Instance.getHeroById(uid).preSendSpecialTask(3, Id);
			}
		}
	}
	
	public void onJieJiuHero(HeroBase hc) {
		if (jieJiuTime.Count == 0) {
			jieJiuTime.Add(hc.Uid, 0);
			hc.startJiejiu(this);
		}
	}
	
	public void onCollideWithHero(HeroBase hc) {
		// The hero is recorded before the active check, so isNearHero stays correct while the
		// point is hidden.
		if (!collideHero.ContainsKey(hc.Uid)) {
			collideHero.Add(hc.Uid, hc);
		}
		if(!gameObject.active)
		{
			return;
		}
		
		hc.onNearNpc();
		if (type > 2 && hideTipTime <= 0) {
			titleObj1.SetActive(false);
			titleObj2.SetActive(true);
		}
		nearMy = true;
	}
	
	public void onLeaveWithHero(HeroBase hc) {
		if(collideHero.ContainsKey(hc.Uid)) {
			collideHero.Remove(hc.Uid);
		}
		
		if(!gameObject.active)
		{
			return;
		}
		
		hc.onFarNpc();
		if (type > 2 && hideTipTime <= 0) {
			titleObj1.SetActive(true);
			titleObj2.SetActive(false);
		}
		nearMy = false;
	}
	
	public void onContactBegin(ConcactInfo info)
	{
		// The other body is chosen by Id, and only heroes with TeamId 1 and heroType 1 reach the
		// near and leave handlers.
		PhysicsBody owher = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
		if (owher.MGameObject == null)
		{
			return;
		}
		if (owher.MGameObject.CompareTag("Hero"))
		{
			HeroBase hc = owher.MGameObject.GetComponent<HeroBase>();
			if (hc.TeamId == 1 && hc.heroType == 1) {
				onCollideWithHero(hc);
			}
		}
	}
	
	public void onContactPre (ConcactInfo info)
	{
	}
	
	public void onContactPost (ConcactInfo info)
	{
	}
	
	public void onContactEnd (ConcactInfo info)
	{
		PhysicsBody owher = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
		if (owher.MGameObject == null)
		{
			return;
		}
		if (owher.MGameObject.CompareTag("Hero"))
		{
			HeroBase hc = owher.MGameObject.GetComponent<HeroBase>();
			if (hc.TeamId == 1 && hc.heroType == 1) {
				onLeaveWithHero(hc);
			}
		}
	}
	
	
	/// <summary>
	/// Draws each rectangle shape of the physics body in red in the editor.
	/// </summary>
	void OnDrawGizmos()
	{
		if (mBody != null)
		{
			for (int i = 0; i < mBody.Shapes.Count; ++i)
			{
				BaseShape shape = mBody.Shapes[i];
				if (shape.MShapeType == ShapeType.Rect)
				{
					RectShape r = shape as RectShape;
					Gizmos.color = Color.red;
					Vector3 v = new Vector3(mBody.Pos.x, mBody.Pos.y, 1);
					Vector3 outer = new Vector3(r.MRect.width, r.MRect.height, 1);
					Gizmos.DrawWireCube(v, outer);
				}
			}
		}
	}
}
