/*
 * Builds a battle map's runtime data from the map object's children in the scene. Floor colliders
 * become static bodies in the custom physics world, and marker colliders become spawn-point lists.
 * Named sensor objects become trigger bodies whose contact callbacks add buffs, move heroes or
 * toggle a UI button. Start then derives a jump graph between rectangular floors from their
 * geometry, applies authored cuts and jumps, and works out for each floor which neighbour leads
 * toward every other reachable floor. Awake prepares the containers, Start builds the geometry and
 * registers for the battle data event, and that event's handler creates the heroes and binds the
 * local one to the mzj controller.
 */
using UnityEngine;
using System.Collections.Generic;
public class Map : MonoBehaviour {
    /// <summary>
    /// Spawn positions are the world centres of the CircleCollider2D components on the revive,
    /// prop, exceptBloodProp, npcRevive and monsterRevive objects. initFloors recreates each list
    /// before filling it, so a missing marker object leaves its list empty rather than null.
    /// </summary>
    public List<Vector3> revivePos ;
    public List<Vector3> propPos;
    public List<Vector3> exceptBloodPropPos;
    public List<Vector3> npcPos;
    public List<Vector3> monsterPos;
    /// <summary>
    /// Floor records keyed by MapInfo.id. initFloors replaces the whole dictionary, and the
    /// relation passes in Start read and extend each record's nearInfos and maps.
    /// </summary>
    Dictionary<int,MapInfo> mapInfos ;
    public Transform mzj;
    public List<Judian> judianList;
    public List<Kuang> kuangList;
    public List<JiGuan> jiguanList;
    public List<Dun> dunList;
    public List<Npc> npcList;
    /// <summary>
    /// Awake seeds this dictionary and OreDic with empty inner tables under keys 1, 2 and 3, so
    /// lookups by those keys find a table even before anything is added.
    /// </summary>
    public Dictionary<int,Dictionary<int,Tower>> towerDic;
    public Dictionary<int,Dictionary<int,Ore>> OreDic;
    /// <summary>
    /// Created only when the map has a csm object. Keys run from 1 in child order, and enableCsmObj
    /// indexes keys 1 and 2.
    /// </summary>
    public Dictionary<int,ObjectController> csmObjs;
	/// <summary>
	/// The outer key is a team id (1 or 2), the inner key a step number, and the value is the
	/// target markers for that team and step. The field stays null when the map has no target
	/// object.
	/// </summary>
	public Dictionary<int, Dictionary<int, List <TargetFloorInfo>>> targetFloors;
    /// <summary>
    /// Keys run from 1 in child order of the door object. The field stays null when there is no
    /// door object.
    /// </summary>
    public Dictionary<int, ObjectController> doorObjs;
	/// <summary>
	/// Width and height of the foreGround/bg collider, set in Start.
	/// </summary>
	public Vector2 mapSize;
	public float mapHeight;
	/// <summary>
	/// Both lists stay null when the carHome or carPos object is absent, because only their
	/// creators assign them.
	/// </summary>
	public List<PhysicsBody> carHomesList;
	public List<PhysicsBody> carPosList;
    /// <summary>
    /// Reset in Awake and set only at the end of onBattleDataLoaded, after every hero exists and
    /// the local hero is bound to mzj.
    /// </summary>
    public bool isHeroLoaded;
    public GameObject lbNode2;
    public GameObject lbNode3;
    public GameObject lbNode4;
    public GameObject lbEffect2;
    public GameObject lbEffect3;
    public GameObject lbEffect4;
    public GameObject jsEffect2;
    public GameObject jsEffect3;

	/// <summary>
	/// Built from the bg collider's size and offset only, so it is centred on the offset and not on
	/// the collider object's world position. It stays an empty Rect until Start runs.
	/// </summary>
	private Rect _bounds;
    private BoxCollider2D _boxCollider;
	// Use this for initialization
	void Awake () {
        gameObject.GetComponent<AudioSource>().enabled = false;
        // Registering in Awake makes the map reachable through the game manager before this
        // object's Start builds its floors.
        SingtonMgr.gameManager.GameMap = this;
		judianList = new List<Judian>();
		jiguanList = new List<JiGuan>();
		kuangList = new List<Kuang>();
		dunList = new List<Dun>();
		towerDic = new Dictionary<int, Dictionary<int, Tower>>();
		towerDic.Add(1,new Dictionary<int,Tower>());
		towerDic.Add(2,new Dictionary<int,Tower>());
		towerDic.Add(3,new Dictionary<int,Tower>());
        OreDic = new Dictionary<int, Dictionary<int, Ore>>();
        OreDic.Add(1, new Dictionary<int, Ore>());
        OreDic.Add(2, new Dictionary<int, Ore>());
        OreDic.Add(3, new Dictionary<int, Ore>());

        isHeroLoaded = false;
        UnityEngine.Debug.Log("ResetMap###############");
	}
    public Dictionary<int, MapInfo> MapInfos
    {
        get { return mapInfos; }
        set { mapInfos = value; }
    }
	/// <summary>
	/// Runs after every Awake. It builds floors and jump relations, then reads the bg collider to
	/// fix the map size, the bounds and the camera's zoom limit.
	/// </summary>
	void Start () {
		StartCoroutine(BaseData.battleInit());
		Model.eventManager.addEventListener(BaseEvent.BattleDataLoaded,new VelvitroEvent(onBattleDataLoaded),0);
		// initFloors must come before initFloorsRelation, which reads mapInfos and the first shape
		// of each floor's body.
		initFloors();
        initFloorsRelation();

        // The path foreGround/bg must exist and carry a BoxCollider2D, because its size defines
        // the map extent.
        _boxCollider = GameObject.Find("foreGround").transform.Find("bg").GetComponent<BoxCollider2D>();
        mapSize = new Vector2(_boxCollider.size.x, _boxCollider.size.y);
        _bounds = new Rect(-_boxCollider.size.x / 2f + _boxCollider.offset.x, -_boxCollider.size.y / 2f + _boxCollider.offset.y, _boxCollider.size.x, _boxCollider.size.y);
        // mapHeight is the smaller side. For example, a 40 by 12 background gives 12, and the
        // camera's maxScale becomes 6.
        mapHeight = mapSize.x > mapSize.y ? mapSize.y : mapSize.x;
        AppDelegate.battleCamera.maxScale = mapHeight/2f;	
	}
	
	void OnDisable() {
		// Removal is passed a new VelvitroEvent wrapping the same method; whether this matches the
		// one added in Start depends on how the event manager compares handlers.
		Model.eventManager.removeEventListener(BaseEvent.BattleDataLoaded,new VelvitroEvent(onBattleDataLoaded));
    }
	
	/// <summary>
	/// For clone battles, this first rebuilds each team's hero picks. It then resets the report and
	/// hero manager, decides whether the battle counts as all-AI, and creates the heroes. Finally
	/// it binds the local hero to the mzj controller and marks heroes as loaded.
	/// </summary>
	void onBattleDataLoaded(GameEventArgs e){
        // Each cloneList entry pairs a team key with hero ids. That team's selectHeroMap list is
        // cleared and refilled with every hero paired with its base skin. The key must already
        // exist in selectHeroMap, because it is indexed here and never added.
        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.CLONE) {
            for (int i = 0; i < Model.battleVo.cloneList.Count; i++)
            {
                UnityEngine.Debug.Log("teamId: " + Model.battleVo.cloneList[i].key);
                SingtonMgr.gameManager.selectHeroMap[Model.battleVo.cloneList[i].key].Clear();
                for (int j = 0; j < Model.battleVo.cloneList[i].value.Count; j++)
                {
                    int hId = Model.battleVo.cloneList[i].value[j];
                    int sId = Model.userVo.getBaseSkinId(hId);
                    UnityEngine.Debug.Log("hId: " + hId + "   sid:" + sId);

                    SingtonMgr.gameManager.selectHeroMap[Model.battleVo.cloneList[i].key].Add(new CloneHeroInfo(hId, sId));
                }
            }
        }
        SingtonMgr.gameManager.battleReport = new BattleReport();
        int pos = 0;
		HeroManger.Instance.clear();
        SingtonMgr.gameManager.isAllAi = false;
        // zrNum counts non-robot players. With one or none, the battle is flagged all-AI. For
        // example, one human plus two robots gives zrNum 1 and isAllAi true, while two humans give
        // false.
        int zrNum = 0;
        foreach (BattleUserVo vo in Model.battleVo.uid2BattleUserVo.Values)
        {
            if (!vo.isRobot)
            {
                zrNum++;
            }
        }
        if (zrNum <= 1)
        {
            SingtonMgr.gameManager.isAllAi = true;
        }
        SingtonMgr.gameManager.zrNum = zrNum;
        // Clone battles take their heroes from uid2BattleCloneUserVo and other battles from
        // uid2BattleUserVo. Players with tId 3 are skipped, and pos advances only for created
        // heroes, so tIds 1, 3, 2 give the created heroes pos 0 and 1.
        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.CLONE)
        {
            foreach (BattleUserVo vo in Model.battleVo.uid2BattleCloneUserVo.Values)
            {
                if (vo.tId != 3)
                {
                    HeroManger.Instance.createHero(vo, pos);
                    pos++;
                }
            }
        }
        else
        {
            foreach (BattleUserVo vo in Model.battleVo.uid2BattleUserVo.Values)
            {
                if (vo.tId != 3)
                {
                    HeroManger.Instance.createHero(vo, pos);
                    pos++;
                }
            }
        }
        // mzj is looked up by name here. getMyHero has to find the local hero, which is why this
        // step follows the creation loops.
        mzj = GameObject.Find("mzj").transform;
        mzj.GetComponent<MzjController>().setHeroCtrl(HeroManger.Instance.getMyHero());
        isHeroLoaded = true;
        SingtonMgr.gameManager.battleReport.addReport("######","LoadHero__"+AppDelegate.curFrame);
	}
	/// <summary>
	/// Recreates every floor and marker container. It then turns each child of the floor object
	/// into static physics bodies and records its MapInfo, collects spawn points from the marker
	/// colliders, and finally creates the sensor and trigger objects.
	/// </summary>
	public void initFloors() {
        int count = 0;
		revivePos = new List<Vector3>();
		propPos = new List<Vector3>();
        exceptBloodPropPos = new List<Vector3>();
		mapInfos = new Dictionary<int, MapInfo>();
        npcPos = new List<Vector3>();
        monsterPos = new List<Vector3>();
        Transform floors = gameObject.transform.Find("floor");
        for (int i = 0; i < floors.childCount; i++)
        {
            // Each floor child must carry a MapInfo. Both collider branches write mapInfo.body,
            // and the record is added under mapInfo.id, where a repeated id makes Dictionary.Add
            // throw.
            Transform child = floors.GetChild(i);
            MapInfo mapInfo = child.GetComponent<MapInfo>();
            BoxCollider2D plane = child.GetComponent<BoxCollider2D>();
            // A BoxCollider2D yields one static rect body, placed at the child's position plus the
            // collider offset and sized like the collider.
            if (null != plane)
            {
                PhysicsBody body = PhysicsWorld.Instance.createBody();
				body.IsStatic = true;
                body.Pos = new Vector2(child.transform.position.x + plane.offset.x, child.transform.position.y + plane.offset.y);
				ShapeInfo shape = new ShapeInfo();
				shape.type = ShapeType.Rect;
				shape.width = plane.size.x;
				shape.height = plane.size.y;
                shape.categoryBit = Constant.FloorBit;
                // The category marks the body as floor, and the mask names what collides with it:
                // heroes, bullets and props.
                shape.maskBit = Constant.HeroBit + Constant.BulletBit + Constant.PropBit;
                body.Width = plane.size.x;
                body.Height = plane.size.y;
                // Floors of MapInfo type 1 get canCross. searchNearFloor reads it back as
                // CanCross, where it decides whether a floor spanning another is skipped and
                // whether centred jumps are added.
                if (null != mapInfo && mapInfo.type == 1) {
                    shape.canCross = true;
                }
                body.createShape(shape);	
                body.MGameObject = child.gameObject;
                mapInfo.body = body;
                count++;
            }

            // An EdgeCollider2D yields one line body per segment. edgeCount is one less than the
            // point count, so points[j+1] stays in range. For example, points (0,0), (2,1), (5,1)
            // give two segments, the first 2 wide and 1 high.
            EdgeCollider2D edge = child.GetComponent<EdgeCollider2D>();
            if (null != edge) {
                for (int j = 0; j < edge.edgeCount; j++) {
                    PhysicsBody body = PhysicsWorld.Instance.createBody();
                    body.IsStatic = true;
                    body.Pos = new Vector2(child.transform.position.x + edge.offset.x, child.transform.position.y + edge.offset.y);
                    ShapeInfo shape = new ShapeInfo();
                    shape.type = ShapeType.Line;
                    shape.offsetXp1 = edge.points[j].x;
                    shape.offsetYp1 = edge.points[j].y;
                    shape.offsetXp2 = edge.points[j+1].x;
                    shape.offsetYp2 = edge.points[j+1].y;
                    body.Width = edge.points[j+1].x - edge.points[j].x;
                    body.Height = edge.points[j+1].y - edge.points[j].y;
                    // Width and height are stored as magnitudes, because a segment may run
                    // leftward or downward.
                    if (body.Width < 0) {
                        body.Width =  -body.Width;
                    }
                    if (body.Height < 0) {
                        body.Height = -body.Height;
                    }
                    shape.categoryBit = Constant.FloorBit;
                    shape.maskBit = Constant.HeroBit + Constant.BulletBit + Constant.PropBit;
                    body.createShape(shape);
                    body.MGameObject = child.gameObject;
                    // mapInfo.body is overwritten for every segment, so it ends up holding the
                    // last segment's body, even over the box body when a child has both colliders.
                    // initFloorsRelation judges a floor by that body's first shape, which is then
                    // a line, so such floors get no automatic jumps.
                    mapInfo.body = body;
                    count ++;
                }
            }
            mapInfos.Add(mapInfo.id, mapInfo);
        }

        // Each marker object may carry several CircleCollider2D components. Each one contributes
        // its bounds centre in world space, in component order.
        Transform revivePObj = gameObject.transform.Find("revive");
        if (revivePObj != null) {
            CircleCollider2D[] revives = revivePObj.GetComponents<CircleCollider2D>();
            foreach (CircleCollider2D revive in revives) {
                Vector3 pos = revive.bounds.center;
                revivePos.Add(pos);
            }
        }

        Transform propPObj = gameObject.transform.Find("prop");
        if (propPObj != null)
        {
            CircleCollider2D[] revives = propPObj.GetComponents<CircleCollider2D>();
            foreach (CircleCollider2D revive in revives)
            {
                Vector3 pos = revive.bounds.center;
                propPos.Add(pos);
            }
        }

        Transform exceptBloodPropPObj = gameObject.transform.Find("exceptBloodProp");
        if (exceptBloodPropPObj != null)
        {
            CircleCollider2D[] erevives = exceptBloodPropPObj.GetComponents<CircleCollider2D>();
            foreach (CircleCollider2D erevive in erevives)
            {
                Vector3 epos = erevive.bounds.center;
                exceptBloodPropPos.Add(epos);
            }
        }

        // 只要用户等级低于四级 就创建xuexindian对应prop
        Transform xsydPObj = gameObject.transform.Find("xsyd");
        // The object is hidden only when user data is present and the level is above 3. With no
        // user or no commonUser, it stays active.
        if (null != xsydPObj && Model.userVo != null && Model.userVo.commonUser != null && Model.userVo.commonUser.level > 3)
        {
            xsydPObj.gameObject.SetActive(false);
        }
        
        Transform npcPObj = gameObject.transform.Find("npcRevive");
        if (npcPObj != null)
        {
            CircleCollider2D[] npcRevives = npcPObj.GetComponents<CircleCollider2D>();
            foreach (CircleCollider2D nRevive in npcRevives)
            {
                Vector3 pos = nRevive.bounds.center;
                npcPos.Add(pos);
            }
        }

        Transform monsetrsPObj = gameObject.transform.Find("monsterRevive");
        if (monsetrsPObj != null)
        {
            CircleCollider2D[] monsterRevives = monsetrsPObj.GetComponents<CircleCollider2D>();
            foreach (CircleCollider2D monsterRevive in monsterRevives)
            {
                Vector3 pos = monsterRevive.bounds.center;
                monsterPos.Add(pos);
            }
        }

        // Each creator below looks up a named child and does nothing when that child is absent, so
        // a map can omit any of them.
        createMiwuObj();
        createCsmObj();
		createTargetFloor();
		createCarHome();
		createCarPos();
        createDoors();
        createJiuHu();
        createExchangeArmySkillObj();
        createGroundSensor();
	}
    /*
    --------------------
        创建传送门
    --------------------
    */
    public void createDoors()
    {
        // Each child of door becomes an ObjectController and a static trigger rect that only
        // heroes sense. The rect sits at the child's position, without the collider offset that
        // floors add.
        Transform doors = gameObject.transform.Find("door");
        if (null != doors)
        {
            doorObjs = new Dictionary<int, ObjectController>();
            for (int i = 0; i < doors.childCount; i++)
            {
                Transform door = doors.GetChild(i);
                ObjectController obj = SingtonMgr.objectFactory.createObject(door.gameObject);
                obj.Time = 1000;
                doorObjs.Add(i + 1, obj);
                BoxCollider2D plane = door.GetComponent<BoxCollider2D>();
                PhysicsBody body = PhysicsWorld.Instance.createBody();
                body.MGameObject = door.gameObject;
                body.EventDispter = obj;
                body.IsStatic = true;
                body.Pos = new Vector2(door.transform.position.x, door.transform.position.y);
                ShapeInfo shape = new ShapeInfo();
                shape.isTrigger = true;
                shape.type = ShapeType.Rect;
                shape.width = plane.size.x;
                shape.height = plane.size.y;
                shape.categoryBit = Constant.SensorBit;
                shape.maskBit = Constant.HeroBit;
                body.Width = plane.size.x;
                body.Height = plane.size.y;
                body.createShape(shape);
                obj.MBody = body;
                // The lambda captures the body and door declared inside this iteration, so each
                // handler tests its own door. It takes whichever contact body is not the door's,
                // and only a living hero with heroType 2 enters. The door then needs at least two
                // children with an Animation component to play.
                obj.contactBeginFunc = (ConcactInfo info) =>
                {
                    
                    PhysicsBody otherBody;
                    if (info.Body1.Id == body.Id)
                    {
                        otherBody = info.Body2;
                    }
                    else
                    {
                        otherBody = info.Body1;
                    }
                    if (otherBody.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase tmpController = otherBody.MGameObject.GetComponent<HeroBase>();
                        if(tmpController.Alive && tmpController.heroType==2){
                            tmpController.onEnterDoor();
                            door.GetChild(0).GetComponent<Animation>().Play();
                            door.GetChild(1).GetComponent<Animation>().Play();
                        }
                    }
                };  
            }
        }
    }
    //////////////////////
    // 创建玖琥道具
    //////////////////////
    public void createJiuHu()
    {
        // Builds one trigger with the same setup as a door, but with Time 1800, the JudianBit
        // category, and entry only for living heroes of heroType 4. There is no exit handler.
        Transform jiuHuTrs = gameObject.transform.Find("jiuhu");
        if (null != jiuHuTrs)
        {
            ObjectController obj = SingtonMgr.objectFactory.createObject(jiuHuTrs.gameObject);
            obj.Time = 1800;
            BoxCollider2D plane = jiuHuTrs.GetComponent<BoxCollider2D>();
            PhysicsBody body = PhysicsWorld.Instance.createBody();
            body.MGameObject = jiuHuTrs.gameObject;
            body.EventDispter = obj;
            body.IsStatic = true;
            body.Pos = new Vector2(jiuHuTrs.transform.position.x, jiuHuTrs.transform.position.y);
            ShapeInfo shape = new ShapeInfo();
            shape.isTrigger = true;
            shape.type = ShapeType.Rect;
            shape.width = plane.size.x;
            shape.height = plane.size.y;
            shape.categoryBit = Constant.JudianBit;
            shape.maskBit = Constant.HeroBit;
            body.Width = plane.size.x;
            body.Height = plane.size.y;
            body.createShape(shape);
            obj.MBody = body;
            obj.contactBeginFunc = (ConcactInfo info) =>
            {

                PhysicsBody otherBody;
                if (info.Body1.Id == body.Id)
                {
                    otherBody = info.Body2;
                }
                else
                {
                    otherBody = info.Body1;
                }
                if (otherBody.MGameObject.CompareTag("Hero"))
                {
                    HeroBase tmpController = otherBody.MGameObject.GetComponent<HeroBase>();
                    if (tmpController.Alive && tmpController.heroType == 4)
                    {
                        tmpController.onEnterDoor();
                    }
                }
            };
        }
    }
    /// <summary>
    /// Shows the csm objects and activates their bodies, which createCsmObj created hidden and
    /// inactive. Only key 1 is tested, so a map with a csm object needs at least two children. Any
    /// further children stay disabled.
    /// </summary>
    public void enableCsmObj()
    {
        if (null != csmObjs && csmObjs.ContainsKey(1))
        {
            csmObjs[1].MGameObject.SetActive(true);
            csmObjs[1].MBody.Active = true;
            csmObjs[2].MGameObject.SetActive(true);
            csmObjs[2].MBody.Active = true;
        }
    }
    /// <summary>
    /// Each child of csm becomes a hidden trigger that grants a buff while a hero stands in it. An
    /// AI hero may also decide to cross at that moment.
    /// </summary>
    public void createCsmObj()
    {
        Transform csmTrs = gameObject.transform.Find("csm");
        if (null != csmTrs)
        {
            csmObjs = new Dictionary<int, ObjectController>();
            for (int i = 0; i < csmTrs.childCount; i++)
            {
                Transform csm = csmTrs.GetChild(i);
                ObjectController obj = SingtonMgr.objectFactory.createObject(csm.gameObject);
                obj.Time = 1000;
                csmObjs.Add(i + 1, obj);
                PhysicsBody body = PhysicsWorld.Instance.createBody();
                body.MGameObject = csm.gameObject;
                body.EventDispter = obj;
                body.IsStatic = true;
                // Objects and bodies start disabled, and enableCsmObj turns the first two on.
                csm.gameObject.SetActive(false);
                body.Active = false;
                body.Pos = new Vector2(csm.transform.position.x, csm.transform.position.y);
                ShapeInfo shape = new ShapeInfo();
                shape.isTrigger = true;
                shape.type = ShapeType.Rect;
                // Unlike the other sensors, this trigger ignores any collider and is a fixed 2 by
                // 1 rect centred on the child's position.
                shape.width = 2f;
                shape.height = 1f;
                shape.categoryBit = Constant.SensorBit;
                shape.maskBit = Constant.HeroBit;
                body.Width = 2;
                body.Height = 1;
                body.createShape(shape);
                obj.MBody = body;
                // A copy of i is needed because the for variable is shared by all iterations.
                // Capturing it directly would give every handler the final count.
                int _index = i;
                obj.contactBeginFunc = (ConcactInfo info) =>
                {
                    PhysicsBody otherBody;
                    if (info.Body1.Id == body.Id)
                    {
                        otherBody = info.Body2;
                    }
                    else
                    {
                        otherBody = info.Body1;
                    }
                    if (otherBody.MGameObject.CompareTag("Hero"))
                    {
                        HeroController tmpController = otherBody.MGameObject.GetComponent<HeroController>();
                        // Entering adds buff 10018, parameterised by this object's key (index + 1)
                        // and 1000. The handler reads HeroController rather than HeroBase, so
                        // heroes entering here must have that component.
                        tmpController.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10018, _index + 1, 1000), tmpController));
                        if(tmpController.aiModel && !tmpController.Attacking && !tmpController.Jumping && !tmpController.buffManager.isExistAllControlBuff()){
                            // An AI hero that is free to act crosses with even odds. Random is
                            // reseeded from the frame plus flagId, and Range(0, 2) returns 0 or 1,
                            // so the roll depends only on those two numbers; frame 500 and flagId
                            // 3 always give the same result. The reseed also resets the shared
                            // UnityEngine.Random state for any later caller.
                            UnityEngine.Random.seed = AppDelegate.curFrame+tmpController.flagId;
                            int tmpI = UnityEngine.Random.Range(0, 2);
                            if (tmpI == 1)
                            {
                                tmpController.croseCsm();
                            }
                        }
                    }
                };
                obj.contactEndFunc = (ConcactInfo info) =>
                {
                    PhysicsBody otherBody;
                    if (info.Body1.Id == body.Id)
                    {
                        otherBody = info.Body2;
                    }
                    else
                    {
                        otherBody = info.Body1;
                    }
                    if (otherBody.MGameObject.CompareTag("Hero"))
                    {
                        HeroController tmpController = otherBody.MGameObject.GetComponent<HeroController>();
                        // Leaving ends every buff of type 10018 on the hero, whichever csm object
                        // added it.
                        tmpController.buffManager.endBuffByType(10018);
                    }
                };
            }
        }
    }
    /*
    --------------------
        创建z迷雾
    --------------------
    */
    public void createMiwuObj()
    {
        // A miwu object with a BoxCollider2D becomes a hero-only trigger at its position plus the
        // offset. Entering adds buff 10017 and leaving ends that buff type. Without the collider,
        // the ObjectController is still created but no body is.
        Transform miwu = gameObject.transform.Find("miwu");

        if (null != miwu)
        {
            ObjectController obj = SingtonMgr.objectFactory.createObject(miwu.gameObject);
            obj.Time = 1000;
            BoxCollider2D plane = miwu.GetComponent<BoxCollider2D>();
            if (null != plane)
            {
                PhysicsBody body = PhysicsWorld.Instance.createBody();
                body.MGameObject = miwu.gameObject;
                body.EventDispter = obj;
                body.IsStatic = true;
                body.Pos = new Vector2(miwu.transform.position.x + plane.offset.x, miwu.transform.position.y + plane.offset.y);
                ShapeInfo shape = new ShapeInfo();
                shape.isTrigger = true;
                shape.type = ShapeType.Rect;
                shape.width = plane.size.x;
                shape.height = plane.size.y;
                shape.categoryBit = Constant.SensorBit;
                shape.maskBit = Constant.HeroBit;
                body.Width = plane.size.x;
                body.Height = plane.size.y;
                body.createShape(shape);
                obj.MBody = body;
                obj.contactBeginFunc = (ConcactInfo info) =>
                {
                    PhysicsBody otherBody;
                    if (info.Body1.Id == body.Id)
                    {
                        otherBody = info.Body2;
                    }
                    else
                    {
                        otherBody = info.Body1;
                    }
                    if (otherBody.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase tmpController = otherBody.MGameObject.GetComponent<HeroBase>();
                        tmpController.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10017, 1, 1000), tmpController));
                    }
                };
                obj.contactEndFunc = (ConcactInfo info) =>
                {
                    PhysicsBody otherBody;
                    if (info.Body1.Id == body.Id)
                    {
                        otherBody = info.Body2;
                    }
                    else
                    {
                        otherBody = info.Body1;
                    }
                    if (otherBody.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase tmpController = otherBody.MGameObject.GetComponent<HeroBase>();
                        tmpController.buffManager.endBuffByType(10017);
                    }
                };
            }
        }
    }

    // 兑换军队技能的传送层
    public void createExchangeArmySkillObj () {
        // Each BoxCollider2D on the marker becomes its own trigger. A fresh empty GameObject only
        // hosts the ObjectController, while the body's MGameObject is the shared marker object.
        Transform trans = gameObject.transform.Find("exchageArmySkill");
        if (null != trans)
        {
            // 兑换军队技能列表
            BoxCollider2D[] ColliderList = trans.GetComponents<BoxCollider2D>();
            for (int i = 0; i < ColliderList.Length; i++) {
                // tmpIndex pins this collider's index for the handlers. The button reacts only for
                // the local player's hero (Uid equal to AppDelegate.UID) whose revivePos equals
                // it, so collider 0 serves the hero that uses revive point 0.
                int tmpIndex = i;
                GameObject tmpGameObject = new GameObject();
                tmpGameObject.name = "exchageArmySkill" + i;
                BoxCollider2D plane = ColliderList[i];
                ObjectController obj = SingtonMgr.objectFactory.createObject(tmpGameObject);
                obj.Time = 1000;
                PhysicsBody body = PhysicsWorld.Instance.createBody();
                body.MGameObject = trans.gameObject;
                body.EventDispter = obj;
                body.IsStatic = true;
                body.Pos = new Vector2(trans.position.x + plane.offset.x, trans.position.y + plane.offset.y);
                ShapeInfo shape = new ShapeInfo();
                shape.isTrigger = true;
                shape.type = ShapeType.Rect;
                shape.width = plane.size.x;
                shape.height = plane.size.y;
                shape.categoryBit = Constant.SensorBit;
                shape.maskBit = Constant.HeroBit;
                body.Width = plane.size.x;
                body.Height = plane.size.y;
                body.createShape(shape);
                obj.MBody = body;
                obj.contactBeginFunc = (ConcactInfo info) =>
                {
                    PhysicsBody otherBody = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                    // The implicit bool test on MGameObject screens out a missing or destroyed
                    // object before CompareTag runs.
                    if (otherBody.MGameObject && otherBody.MGameObject.CompareTag("Hero")) {
                        HeroBase tmpController = otherBody.MGameObject.GetComponent<HeroBase>();
                        if(tmpController != null
                        && tmpController.Uid == AppDelegate.UID
                        && tmpController.revivePos == tmpIndex)
                        {
                            Proxy.battleProxy.view.battleHeroPanel.updateExchangeArmySkillBtn(true);
                        }
                    }
                };
                
                obj.contactEndFunc = (ConcactInfo info) =>
                {
                    PhysicsBody otherBody = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                    if (otherBody.MGameObject && otherBody.MGameObject.CompareTag("Hero")) {
                        HeroBase tmpController = otherBody.MGameObject.GetComponent<HeroBase>();
                        if(tmpController != null
                        && tmpController.Uid == AppDelegate.UID
                        && tmpController.revivePos == tmpIndex)
                        {
                            Proxy.battleProxy.view.battleHeroPanel.updateExchangeArmySkillBtn(false);
                        }
                    }
                };
            }
        }
    }

    // 落地的时候需要停一下的层
    public void createGroundSensor () {
        // Works like createExchangeArmySkillObj with one trigger per BoxCollider2D, but here the
        // body points at the new GameObject. That object is created at the world origin, so the
        // body sits at the collider offset alone, not at the groundSensor object's position.
        Transform trans = gameObject.transform.Find("groundSensor");
        if (null != trans)
        {
            BoxCollider2D[] ColliderList = trans.GetComponents<BoxCollider2D>();
            for (int i = 0; i < ColliderList.Length; i++) {
                GameObject tmpGameObject = new GameObject();
                tmpGameObject.name = "groundSensorObj" + i;
                BoxCollider2D plane = ColliderList[i];
                ObjectController obj = SingtonMgr.objectFactory.createObject(tmpGameObject);
                obj.Time = 1000;
                PhysicsBody body = PhysicsWorld.Instance.createBody();
                body.MGameObject = tmpGameObject;
                body.EventDispter = obj;
                body.IsStatic = true;
                body.Pos = new Vector2(tmpGameObject.transform.position.x + plane.offset.x, tmpGameObject.transform.position.y + plane.offset.y);
                ShapeInfo shape = new ShapeInfo();
                shape.type = ShapeType.Rect;
                shape.width = plane.size.x;
                shape.height = plane.size.y;
                shape.categoryBit = Constant.GroundSensorBit;
                shape.maskBit = Constant.HeroBit;
                shape.isTrigger = true;
                body.Width = plane.size.x;
                body.Height = plane.size.y;
                body.createShape(shape);
                obj.MBody = body;
                obj.contactBeginFunc = (ConcactInfo info) =>
                {
                    PhysicsBody otherBody = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                    if (otherBody.MGameObject && otherBody.MGameObject.CompareTag("Hero")) {
                        HeroBase tmpController = otherBody.MGameObject.GetComponent<HeroBase>();
                        if(tmpController != null)
                        {
                            // Entering and leaving both zero FInnerGroundTime, and only the
                            // BInnerGround flag differs, so a hero's timer restarts each time it
                            // crosses the sensor's boundary.
                            tmpController.BInnerGround = true;
                            tmpController.FInnerGroundTime = 0f;
                        }
                    }
                };
                
                obj.contactEndFunc = (ConcactInfo info) =>
                {
                    PhysicsBody otherBody = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
                    if (otherBody.MGameObject && otherBody.MGameObject.CompareTag("Hero")) {
                        HeroBase tmpController = otherBody.MGameObject.GetComponent<HeroBase>();
                        if(tmpController != null)
                        {
                            tmpController.FInnerGroundTime = 0f;
                            tmpController.BInnerGround = false;
                        }
                    }
                };
            }
        }
    }

    /// <summary>
    /// Each child with a BoxCollider2D becomes a static hero-only trigger in the CarHome category.
    /// No ObjectController or callbacks are attached, and the bodies are kept in carPosList.
    /// Children without the collider are skipped.
    /// </summary>
    public void createCarPos()
	{
        Transform car = gameObject.transform.Find("carPos");
        if (null != car)
        {
			carPosList = new List<PhysicsBody>();
            for (int i = 0; i < car.childCount; i++)
            {
                Transform child = car.GetChild(i);
                BoxCollider2D plane = child.GetComponent<BoxCollider2D>();
                if (null != plane)
                {
                    PhysicsBody body = PhysicsWorld.Instance.createBody();
                    body.MGameObject = child.gameObject;
                    body.IsStatic = true;
                    body.Pos = new Vector2(child.transform.position.x + plane.offset.x, child.transform.position.y + plane.offset.y);
                    ShapeInfo shape = new ShapeInfo();
                    shape.isTrigger = true;
                    shape.type = ShapeType.Rect;
                    shape.width = plane.size.x;
                    shape.height = plane.size.y;
                    shape.categoryBit = Constant.CarHome;
                    shape.maskBit = Constant.HeroBit;
                    body.Width = plane.size.x;
                    body.Height = plane.size.y;
                    body.createShape(shape);
					carPosList.Add(body);
                }
            }
        }
	}

	/// <summary>
	/// Uses the same construction as createCarPos for the carHome children and collects the bodies
	/// in carHomesList.
	/// </summary>
	public void createCarHome()
	{
		Transform car = gameObject.transform.Find("carHome");
		if (null != car)
		{
			carHomesList = new List<PhysicsBody>();
			for (int i = 0; i < car.childCount; i++)
			{
				Transform child = car.GetChild(i);
				BoxCollider2D plane = child.GetComponent<BoxCollider2D>();
				if (null != plane)
				{
					PhysicsBody body = PhysicsWorld.Instance.createBody();
					body.MGameObject = child.gameObject;
                    body.IsStatic = true;
					body.Pos = new Vector2(child.transform.position.x + plane.offset.x, child.transform.position.y + plane.offset.y);
					ShapeInfo shape = new ShapeInfo();
					shape.isTrigger = true;
					shape.type = ShapeType.Rect;
					shape.width = plane.size.x;
					shape.height = plane.size.y;
					shape.categoryBit = Constant.CarHome;
					shape.maskBit = Constant.HeroBit;
					body.Width = plane.size.x;
					body.Height = plane.size.y;
					body.createShape(shape);
					carHomesList.Add(body);	
				}
			}
		}
	}

	/// <summary>
	/// Each child of target must carry a TargetFloorInfo. Its x range is one unit wide around its
	/// position (x 4 gives 3.5 to 4.5), and it is filed under its TeamId and cStep. Markers with
	/// any other TeamId get their range but are not stored.
	/// </summary>
	public void createTargetFloor()
	{
		Transform target = gameObject.transform.Find("target");
		if (null != target)
		{
			targetFloors = new Dictionary<int, Dictionary<int, List <TargetFloorInfo>>>();
            targetFloors.Add(1,new Dictionary<int, List<TargetFloorInfo>>());
            targetFloors.Add(2,new Dictionary<int, List<TargetFloorInfo>>());
			for (int i = 0; i < target.childCount; i++)
			{
                Transform child = target.GetChild(i);
                TargetFloorInfo TargetInfo = child.GetComponent<TargetFloorInfo>();
				TargetInfo.x = TargetInfo.transform.position.x - 0.5f;
				TargetInfo.x2 = TargetInfo.transform.position.x + 0.5f;
				if (TargetInfo.TeamId == 1) 
				{
                    if (!targetFloors[1].ContainsKey(TargetInfo.cStep))
					{
                        targetFloors[1].Add(TargetInfo.cStep,new List<TargetFloorInfo>());
					}
                    targetFloors[1][TargetInfo.cStep].Add(TargetInfo);
				} 
				else if (TargetInfo.TeamId == 2) 
				{
                    if (!targetFloors[2].ContainsKey(TargetInfo.cStep))
					{
                        targetFloors[2].Add(TargetInfo.cStep,new List<TargetFloorInfo>());
					}
                    targetFloors[2][TargetInfo.cStep].Add(TargetInfo);
				}
			}
		}
	}
	/// <summary>
	/// 增加跳跃对象
	/// </summary>
	public void addJumpObj(int v,int k,JumpInfo jInfo)
	{
		
		// Appends a jump from floor v to floor k to v's nearInfos, creating the table and the list
		// on first use. v must be a key of mapInfos. Several jumps can accumulate under one pair.
		if (null == mapInfos[v].nearInfos)
		{
			mapInfos[v].nearInfos = new Dictionary<int, List<JumpInfo>>();
		}
		if (!mapInfos[v].nearInfos.ContainsKey(k))
		{
			mapInfos[v].nearInfos.Add(k,new List<JumpInfo>());
		}
		
		mapInfos[v].nearInfos[k].Add(jInfo);

	}

    /// <summary>
    /// Order matters here. Automatic neighbours from geometry come first, then geli cuts remove
    /// pairs. Authored jumps are added after the cuts so they survive them, and the reachability
    /// pass runs last on the final graph. Only floors whose body's first shape is a rect start a
    /// search.
    /// </summary>
    public void initFloorsRelation()
    {
        foreach (MapInfo mapInfo in mapInfos.Values)
        {
            if(mapInfo.body.Shapes[0].MShapeType == ShapeType.Rect){
                searchNearFloor(mapInfo);
            }
        }
        createGeliRelation();
        createJumpObject();
        createEveryFloorRelation();
    }

    /// <summary>
    /// Compares the current floor c with every other rect floor n by their top corners and adds a
    /// jump record each way for every pair close enough. Records added with addJumpObj(n, c) lead
    /// from n to c, and records added with addJumpObj(c, n) lead from c to n. x..x2 is the takeoff
    /// window and tx..tx2 the window toward the destination. For edge jumps, dir is -1 heading left
    /// and 1 heading right. A pass adds jumps only when c is at least as high as n, so level floors
    /// pass in both roles.
    /// </summary>
    public void searchNearFloor(MapInfo mInfo)
    {
        RectShape cShape = mInfo.body.Shapes[0] as RectShape;

        Vector2 cleftTop = cShape.getLTopPos();
        Vector2 crightTop = cShape.getRTopPos();
        foreach (MapInfo _mapInfo in mapInfos.Values)
        {
            if (_mapInfo.id != mInfo.id && _mapInfo.body.Shapes[0].MShapeType == ShapeType.Rect)
            {
                RectShape shape = _mapInfo.body.Shapes[0] as RectShape;
                Vector2 nearleftTop = shape.getLTopPos();
                Vector2 nearrightTop = shape.getRTopPos();
                // The vertical gap is compared in hundredths, rounded up. Tops at y 2.0 and 5.2
                // give 320 and are considered, while 2.0 and 6.0 give 400 and are skipped, so
                // floors up to 3.5 units apart can link.
                int offsetY = Mathf.CeilToInt(Mathf.Abs(cleftTop.y * 100 - nearleftTop.y * 100));
                if (offsetY <= 350)
                {
                    // Three more cases are skipped: n ending more than 3.5 units left of c, n
                    // starting more than 3.5 units right of c, and n lying strictly inside c's
                    // span when c is not crossable. The small epsilons keep exactly touching edges
                    // from counting as past each other.
                    if ((cleftTop.x - nearrightTop.x) > 3.50001f||(crightTop.x - nearleftTop.x) < -3.50001f || ((nearleftTop.x - cleftTop.x) > 0.00001f && (crightTop.x - nearrightTop.x) > 0.00001f && !cShape.CanCross))
                    {
                        continue;
                    }
                    // Here the spans match within 0.1 at both ends. Only when c is above n and
                    // crossable, n gets an upward jump (up 1) and c a down double jump (dj, down),
                    // both in a 0.5-wide window at the shared centre; spans of 0 to 4 give 1.75 to
                    // 2.25. Either way, no later case applies.
                    if (Mathf.Abs(cleftTop.x - nearleftTop.x) <= 0.1f && Mathf.Abs(crightTop.x - nearrightTop.x) <= 0.1f)
                    {
                        if((cleftTop.y-nearleftTop.y)>0.00001f && cShape.CanCross)
                        {
                            JumpInfo lastInfoCenter = new JumpInfo();
                            lastInfoCenter.x = ((cleftTop.x + crightTop.x) / 2)-0.25f;
                            lastInfoCenter.x2 = ((cleftTop.x + crightTop.x) / 2)+0.25f;
                            lastInfoCenter.tx = ((cleftTop.x + crightTop.x) / 2)-0.25f;
                            lastInfoCenter.tx2 = ((cleftTop.x + crightTop.x) / 2)+0.25f;
                            lastInfoCenter.up = 1;
                            lastInfoCenter.dir = 1;

                            JumpInfo cInfoCenter = new JumpInfo();
                            cInfoCenter.x = ((cleftTop.x + crightTop.x) / 2)-0.25f;
                            cInfoCenter.x2 = ((cleftTop.x + crightTop.x) / 2)+0.25f;
                            cInfoCenter.tx = ((cleftTop.x + crightTop.x) / 2)-0.25f;
                            cInfoCenter.tx2 = ((cleftTop.x + crightTop.x) / 2)+0.25f;
                            cInfoCenter.dj = true;
                            cInfoCenter.dir = 1;
                            cInfoCenter.down = true;
    
                            addJumpObj(_mapInfo.id,mInfo.id, lastInfoCenter);
                            addJumpObj(mInfo.id,_mapInfo.id, cInfoCenter);    
                        }
                        continue;
                    }
                    // From here on, c is at least as high as n within 0.00001. A lower c adds
                    // nothing in this pass.
                    if((cleftTop.y-nearleftTop.y)>-0.00001f)
                    {
                        if((cleftTop.x-nearleftTop.x)<-0.00001f)
                        {
                            // Here c lies wholly left of n, leaving a gap g = nl.x - cr.x of at
                            // least zero. By default each side takes off just inside its own edge
                            // and aims 0.64 to 1.28 into the other floor. For example, cr.x 2 and
                            // nl.x 3 give c-to-n a takeoff of 1.48 to 1.9 and a target of 3.64 to
                            // 4.28.
                            if((crightTop.x-nearleftTop.x)<=0.00001f)
                            {
                            JumpInfo lastInfoNearL = new JumpInfo();
                            lastInfoNearL.x  = nearleftTop.x+0.1f;
                            lastInfoNearL.x2  = nearleftTop.x+0.52f;
                            lastInfoNearL.tx  = crightTop.x-1.28f;
                            lastInfoNearL.tx2 = crightTop.x-0.64f;
                            lastInfoNearL.dir = -1;

                            JumpInfo cInfoNearL = new JumpInfo();
                            cInfoNearL.x  = crightTop.x-0.52f;
                            cInfoNearL.x2  = crightTop.x-0.1f;
                            cInfoNearL.tx = nearleftTop.x+0.64f;
                            cInfoNearL.tx2 = nearleftTop.x+1.28f;
                            cInfoNearL.dir = 1;

                            // A gap of at most 0.6 turns c-to-n into a drop (down), with takeoff
                            // and target both 0.25 to 0.75 past c's right edge.
                            if(nearleftTop.x-crightTop.x<=0.6f)
                            {
                                cInfoNearL.down = true;
                                cInfoNearL.x = crightTop.x+0.25f;
                                cInfoNearL.x2 = crightTop.x+0.75f;
                                cInfoNearL.tx  = crightTop.x+0.25f;
                                cInfoNearL.tx2 = crightTop.x+0.75f;
                            }
                            // A gap of at least 1.28 moves both takeoffs to the edges: n-to-c runs
                            // from 0.44 left of nl.x up to it, and c-to-n from cr.x to 0.44 past
                            // it.
                            if(nearleftTop.x-crightTop.x>=1.28f)
                            {
                                lastInfoNearL.x=nearleftTop.x-0.44f;
                                lastInfoNearL.x2=nearleftTop.x;
                                cInfoNearL.x = crightTop.x;
                                cInfoNearL.x2 = crightTop.x+0.44f;
                            }
                            // Edges that meet with level tops, compared after flooring
                            // thousandths, mark both records as link and give both the window cr.x
                            // ± 0.16. For example, x 5.0004 and 5.0009 both floor to 5000 and
                            // count as meeting.
                            if(Mathf.FloorToInt(crightTop.x * 1000) == Mathf.FloorToInt(nearleftTop.x * 1000) && (Mathf.FloorToInt(cleftTop.y * 1000) - Mathf.FloorToInt(nearleftTop.y * 1000)) == 0)
                            {
                                lastInfoNearL.link = true;
                                cInfoNearL.link = true;
                                lastInfoNearL.x  = crightTop.x-0.16f;
                                lastInfoNearL.x2 = crightTop.x+0.16f;
                                cInfoNearL.x  = crightTop.x-0.16f;
                                cInfoNearL.x2 = crightTop.x+0.16f;
                            }

                            addJumpObj(_mapInfo.id,mInfo.id, lastInfoNearL);
                            addJumpObj(mInfo.id,_mapInfo.id, cInfoNearL);
                            }
                            else
                            {
                            // Here c starts left of n but reaches past n's left edge. n takes off
                            // 0.5 to 1 past c's right edge and aims back over c, while c drops
                            // (down) off its right edge into 0.25 to 0.75 past it. Level tops
                            // switch both records to a link at cr.x ± 0.16.
                            JumpInfo lastInfoNearL = new JumpInfo();
                            lastInfoNearL.x = crightTop.x+0.5f;
                            lastInfoNearL.x2 = crightTop.x+1f;
                            lastInfoNearL.tx = crightTop.x-1.28f;
                            lastInfoNearL.tx2 = crightTop.x-0.64f;
                            lastInfoNearL.dir = -1;
                            JumpInfo cInfoNearL = new JumpInfo();
                            cInfoNearL.x = crightTop.x+0.25f;
                            cInfoNearL.x2 = crightTop.x+0.75f;
                            cInfoNearL.tx = crightTop.x+0.25f;
                            cInfoNearL.tx2 = crightTop.x+0.75f;
                            cInfoNearL.dir = 1;
                            cInfoNearL.down = true;

                            if(Mathf.FloorToInt(cleftTop.y * 1000) - Mathf.FloorToInt(nearleftTop.y * 1000) == 0)
                            {
                                lastInfoNearL.link = true;
                                cInfoNearL.link = true;
                                lastInfoNearL.x  = crightTop.x-0.16f;
                                lastInfoNearL.x2 = crightTop.x+0.16f;
                                cInfoNearL.x  = crightTop.x-0.16f;
                                cInfoNearL.x2 = crightTop.x+0.16f;
                            }
                            
                            addJumpObj(_mapInfo.id,mInfo.id, lastInfoNearL);
                            addJumpObj(mInfo.id,_mapInfo.id, cInfoNearL);
                            }
                            continue;
                        }
                        // Reached with cl.x at or right of nl.x, so this branch means c starts
                        // inside n's span.
                        if((cleftTop.x-nearrightTop.x)<-0.00001f)
                        {
                            // A crossable c that also ends inside n gets centred windows one unit
                            // wide: n jumps up to c, and c drops with dj through to n.
                            if(cShape.CanCross && (crightTop.x-nearrightTop.x)<=0.00001f)
                            {
                            JumpInfo lastInfoCenterR = new JumpInfo();
                            lastInfoCenterR.x = ((cleftTop.x + crightTop.x) / 2)-0.5f;
                            lastInfoCenterR.x2 = ((cleftTop.x + crightTop.x) / 2)+0.5f;
                            lastInfoCenterR.tx = ((cleftTop.x + crightTop.x) / 2)-0.5f;
                            lastInfoCenterR.tx2 = ((cleftTop.x + crightTop.x) / 2)+0.5f;
                            lastInfoCenterR.dir = 1;
                            
                           JumpInfo cInfoCenterR = new JumpInfo();
                            cInfoCenterR.x = ((cleftTop.x + crightTop.x) / 2)-0.5f;
                            cInfoCenterR.x2 = ((cleftTop.x + crightTop.x) / 2)+0.5f;
                            cInfoCenterR.tx = ((cleftTop.x + crightTop.x) / 2)-0.5f;
                            cInfoCenterR.tx2 = ((cleftTop.x + crightTop.x) / 2)+0.5f;
                            cInfoCenterR.dj = true;
                            cInfoCenterR.dir = 1;
                            cInfoCenterR.down = true;

                            addJumpObj(_mapInfo.id,mInfo.id, lastInfoCenterR);
                            addJumpObj(mInfo.id,_mapInfo.id, cInfoCenterR);
                            }
                            else
                            {
                            // Otherwise c's left edge is the crossing. n takes off 0.5 to 1 left
                            // of it and aims 0.64 to 1.28 into c, and c drops leftward into 0.25
                            // to 0.75 past its left edge. Level tops turn this into a link at cl.x
                            // ± 0.16.
                            JumpInfo lastInfoNearR = new JumpInfo();
                            lastInfoNearR.x = cleftTop.x-1f;
                            lastInfoNearR.x2 = cleftTop.x-0.5f;
                            lastInfoNearR.tx = cleftTop.x+0.64f;
                            lastInfoNearR.tx2 = cleftTop.x+1.28f;
                            lastInfoNearR.dir = 1;

                            JumpInfo cInfoNearR = new JumpInfo();
                            cInfoNearR.x = cleftTop.x-0.75f;
                            cInfoNearR.x2 = cleftTop.x-0.25f;
                            cInfoNearR.tx = cleftTop.x-0.75f;
                            cInfoNearR.tx2 = cleftTop.x-0.25f;
                            cInfoNearR.dir = -1;
                            cInfoNearR.down = true;

                            if(Mathf.FloorToInt(cleftTop.y * 1000) - Mathf.FloorToInt(nearleftTop.y * 1000) == 0)
                            {
                                lastInfoNearR.link = true;
                                cInfoNearR.link = true;
                                lastInfoNearR.x  = cleftTop.x-0.16f;
                                lastInfoNearR.x2 = cleftTop.x+0.16f;
                                cInfoNearR.x  = cleftTop.x-0.16f;
                                cInfoNearR.x2 = cleftTop.x+0.16f;
                            }

                            addJumpObj(_mapInfo.id,mInfo.id, lastInfoNearR);
                            addJumpObj(mInfo.id,_mapInfo.id, cInfoNearR);
                            // When c ends more than 0.1 before n's right edge, the right edge gets
                            // a matching pair too, so the higher, narrower floor has crossings at
                            // both ends.
                            if((crightTop.x-nearrightTop.x)<-0.1f)
                            {
                            JumpInfo lastInfoNearR2 = new JumpInfo();
                            lastInfoNearR2.x = crightTop.x+0.5f;
                            lastInfoNearR2.x2 = crightTop.x+1f;
                            lastInfoNearR2.tx = crightTop.x-1.28f;
                            lastInfoNearR2.tx2 = crightTop.x-0.64f;
                            lastInfoNearR2.dir = -1;

                            JumpInfo cInfoNearR2 = new JumpInfo();
                            cInfoNearR2.x = crightTop.x+0.25f;
                            cInfoNearR2.x2 = crightTop.x+0.75f;
                            cInfoNearR2.tx = crightTop.x+0.25f;
                            cInfoNearR2.tx2 = crightTop.x+0.75f;
                            cInfoNearR2.dir = 1;
                            cInfoNearR2.down = true;
                            addJumpObj(_mapInfo.id,mInfo.id, lastInfoNearR2);
                            addJumpObj(mInfo.id,_mapInfo.id, cInfoNearR2);
                            }
                            continue;
                            }

                        }
                        else
                        {
                        // Here c lies wholly right of n, mirroring the left case with g = cl.x -
                        // nr.x. A g of at most 0.6 makes c-to-n a leftward drop with windows 0.25
                        // to 0.75 before cl.x and nr.x. A g of at least 1.28 moves both takeoffs
                        // to the edges, and meeting level edges become a link at nr.x ± 0.16.
                        JumpInfo lastInfoNearR = new JumpInfo();
                        lastInfoNearR.x = nearrightTop.x-1f;
                        lastInfoNearR.x2 = nearrightTop.x-0.5f;
                        lastInfoNearR.tx = cleftTop.x+0.64f;
                        lastInfoNearR.tx2 = cleftTop.x+1.28f;
                        lastInfoNearR.dir = 1;

                        JumpInfo cInfoNearR = new JumpInfo();
                        cInfoNearR.x = cleftTop.x+0.1f;
                        cInfoNearR.x2 = cleftTop.x+0.52f;
                        cInfoNearR.tx = nearrightTop.x-1.28f;
                        cInfoNearR.tx2 = nearrightTop.x-0.64f;
                        cInfoNearR.dir = -1;

                        if(cleftTop.x-nearrightTop.x<=0.6f)
                        {
                            cInfoNearR.down = true;
                            cInfoNearR.x = cleftTop.x-0.75f;
                            cInfoNearR.x2 = cleftTop.x-0.25f;
                            cInfoNearR.tx  = nearrightTop.x-0.75f;
                            cInfoNearR.tx2 = nearrightTop.x-0.25f;
                        }
                        if(cleftTop.x-nearrightTop.x>=1.28f)
                        {
                            lastInfoNearR.x = nearrightTop.x;
                            lastInfoNearR.x2 = nearrightTop.x+0.44f;
                            cInfoNearR.x = cleftTop.x-0.44f;
                            cInfoNearR.x2 = cleftTop.x;
                        }
                        if(Mathf.FloorToInt(cleftTop.x * 1000) == Mathf.FloorToInt(nearrightTop.x * 1000) && (Mathf.FloorToInt(cleftTop.y * 1000) - Mathf.FloorToInt(nearleftTop.y * 1000)) == 0)
                        {
                            lastInfoNearR.link = true;
                            cInfoNearR.link = true;
                            lastInfoNearR.x = nearrightTop.x-0.16f;
                            lastInfoNearR.x2 = nearrightTop.x+0.16f;
                            cInfoNearR.x = nearrightTop.x-0.16f;
                            cInfoNearR.x2 = nearrightTop.x+0.16f;
                        }

                        addJumpObj(_mapInfo.id,mInfo.id, lastInfoNearR);
                        addJumpObj(mInfo.id,_mapInfo.id,cInfoNearR);
                        }
                        continue;
                    }
                    
                }
            }

        }
    }

	/// <summary>
	/// For each floor, a breadth-first walk over nearInfos fills maps. maps[t] lists the first-hop
	/// neighbours from which t is reached in the fewest jumps. The keys of mNear always stay
	/// first-hop ids, and only the keys of its nested tables are read. With links A–B and B–C,
	/// floor A gets maps {B: [B], C: [B]}. A floor with no nearInfos keeps maps null.
	/// </summary>
	public void createEveryFloorRelation(){
		foreach (MapInfo _mapInfo in mapInfos.Values) {
			Dictionary<int,int> footPrint = new Dictionary<int, int>();
			Dictionary<int,Dictionary<int, List<JumpInfo>>> mNear = new Dictionary<int, Dictionary<int, List<JumpInfo>>>();
			mNear.Add(_mapInfo.id,_mapInfo.nearInfos);
			footPrint.Add(_mapInfo.id,1);
			while (null != mNear) {
				// In the first phase, every floor named in this level is marked visited and
				// credited to its first hop. That is the floor itself for direct neighbours of the
				// start, and otherwise the key it was found under.
				foreach (int key in mNear.Keys) {
					if(mNear.ContainsKey(key)){
						Dictionary<int, List<JumpInfo>> values =mNear[key];
						if(null != values){
							foreach(int key2 in values.Keys){
								if(!footPrint.ContainsKey(key2)){
									footPrint.Add(key2,1);
								}
								if(null == _mapInfo.maps){
									_mapInfo.maps = new Dictionary<int, List<int>>();
								}
								if(!_mapInfo.maps.ContainsKey(key2)){
									_mapInfo.maps.Add(key2,new List<int>());
								}
								if(key == _mapInfo.id){
									
									_mapInfo.maps[key2].Add(key2);
								}
								else{
									
									_mapInfo.maps[key2].Add(key);
								}
							}
						}
					}
				}

				// The second phase builds the next level from the neighbours of this level's
				// floors, skipping visited ones. Two first hops reaching the same floor in one
				// level both keep it, because visited marks are only added in the first phase. The
				// walk ends when a level yields no table, or yields an empty one that the next
				// pass consumes.
				Dictionary<int,Dictionary<int,List<JumpInfo>>> temp = mNear;
				mNear = null;
				foreach(int parentKey in temp.Keys){
					Dictionary<int, List<JumpInfo>> values = temp[parentKey];
					if(null != values){
						foreach(int findKey in values.Keys){
							List<JumpInfo> infos = null;
							// Every key in a nearInfos table must be a floor id present in
							// mapInfos.
							MapInfo findInfo = mapInfos[findKey];
							if(null != findInfo.nearInfos){
								if(null == mNear){
									mNear = new Dictionary<int, Dictionary<int, List<JumpInfo>>>();
								}
								foreach(int k3 in findInfo.nearInfos.Keys){
									if(!footPrint.ContainsKey(k3)){
										if(null == infos){
											infos = new List<JumpInfo>();
										}
										if(parentKey == _mapInfo.id){
											if (!mNear.ContainsKey(findKey)) {
												mNear.Add(findKey,new Dictionary<int, List<JumpInfo>>());
											}

											if(!mNear[findKey].ContainsKey(k3)){
												mNear[findKey].Add(k3,infos);
											}	
										}
										else{
											if (!mNear.ContainsKey(parentKey)) {
												mNear.Add(parentKey,new Dictionary<int, List<JumpInfo>>());
											}

											if(!mNear[parentKey].ContainsKey(k3)){
												mNear[parentKey].Add(k3,infos);
											}
					
										}
									}
									
								}
							}
						}
					}
					
				}
			}
		}
	}

	/// <summary>
	/// Each geli child names a pair of floors through MapJumpInfo cId and nId, and the automatic
	/// jumps between them are removed in both directions. Both floors must already have a nearInfos
	/// table, because none is created here.
	/// </summary>
	public void createGeliRelation()
	{
		Transform geli = gameObject.transform.Find("geli");
		if (geli != null) {
			for (int i = 0; i < geli.childCount; i++)
			{
				Transform child = geli.GetChild(i);
				MapJumpInfo _map = child.GetComponent<MapJumpInfo>();
				if(mapInfos[_map.cId].nearInfos.ContainsKey(_map.nId)){
					mapInfos[_map.cId].nearInfos.Remove(_map.nId);
				}
				if(mapInfos[_map.nId].nearInfos.ContainsKey(_map.cId)){
					mapInfos[_map.nId].nearInfos.Remove(_map.cId);
				}
			}
		}
	}

	/// <summary>
	/// Appends one authored jump to the existing list for the pair. With reverse, the endpoints
	/// swap, and for a link the direction is negated, so a link with dir 1 from 3 to 7 also yields
	/// dir -1 from 7 to 3. up and dj are not copied.
	/// </summary>
	public void createLinkJump(MapJumpInfo mapJumpInfo, bool reverse = false)
	{	
		int _cId = reverse ? mapJumpInfo.nId : mapJumpInfo.cId;
		int _nId = reverse ? mapJumpInfo.cId : mapJumpInfo.nId;
		int _dir = mapJumpInfo.dir;
		if (mapJumpInfo.link) {
			_dir = reverse ? -_dir : _dir;
		}
		JumpInfo cInfoCenter = new JumpInfo();
        cInfoCenter.x = mapJumpInfo.x;
        cInfoCenter.x2 = mapJumpInfo.x2;
        cInfoCenter.dir  = _dir;
        cInfoCenter.cId = _cId;
        cInfoCenter.nId = _nId;
        cInfoCenter.link = mapJumpInfo.link;
        cInfoCenter.down = mapJumpInfo.down;

        addJumpObj(_cId,_nId, cInfoCenter);
	}

	/// <summary>
	/// Unlike createLinkJump, this replaces any jumps already recorded from cId to nId with this
	/// single authored one, carrying over up, dj and dir. The reverse direction is left as it was.
	/// </summary>
	public void createJump(MapJumpInfo mapJumpInfo)
	{
		int _cId = mapJumpInfo.cId;
		int _nId = mapJumpInfo.nId;
		JumpInfo cInfoCenter = new JumpInfo();
        cInfoCenter.x = mapJumpInfo.x;
        cInfoCenter.x2 = mapJumpInfo.x2;
        cInfoCenter.cId = _cId;
        cInfoCenter.nId = _nId;
        cInfoCenter.up = mapJumpInfo.up;
        cInfoCenter.dj = mapJumpInfo.dj;
        cInfoCenter.dir = mapJumpInfo.dir;
        if (null == mapInfos[_cId].nearInfos) {
        	mapInfos[_cId].nearInfos = new Dictionary<int, List<JumpInfo>>();
        }
		if (mapInfos[_cId].nearInfos.ContainsKey(_nId)) {
			mapInfos[_cId].nearInfos[_nId].Clear();
		}
        addJumpObj(_cId,_nId, cInfoCenter);
	}

	public void createJumpObject()
	{
		// Each jump child needs a MapJumpInfo, whose window is overwritten to 0.5 wide around the
		// child's x (x 10 gives 9.75 to 10.25). Links are added both ways, up or dj jumps replace
		// the automatic ones one way, and anything else is appended one way.
		Transform jump = gameObject.transform.Find("jump");
		if (jump != null) {
			for (int i = 0; i < jump.childCount; i++)
			{
				Transform child = jump.GetChild(i);
				MapJumpInfo _map = child.GetComponent<MapJumpInfo>();
				
				_map.x = child.transform.position.x - 0.25f;
				_map.x2 = child.transform.position.x + 0.25f;
				if (_map.link) {
					createLinkJump(_map);
					createLinkJump(_map,true);
				} else if (_map.up != 0 || _map.dj) {
					createJump(_map);
				} else {
					createLinkJump(_map);
				}
			}
		}
	}
    /// <summary>
    /// These getters index straight into the lists filled by initFloors. An index outside 0 to
    /// Count - 1 throws ArgumentOutOfRangeException, so callers should check the matching count
    /// first.
    /// </summary>
    public Vector3 getNpcHeroPos(int pos = 0)
    {
        return npcPos[pos];
    }

    public Vector3 getMonsterPos(int pos){
        return monsterPos[pos];
    }

    public int getRevivePosCount()
    {
        return revivePos.Count;
    }

    public Vector3 getRevivePos(int pos)
    {
        return revivePos[pos];
    }

    public int getPropPosCount()
    {
        return propPos.Count;
    }

    public Vector3 getPropPos(int pos)
    {
        return propPos[pos];
    }

    public int getExceptBloodPropPosCount()
    {
        return exceptBloodPropPos.Count;
    }

    public Vector3 getExcepBloodPropPos(int pos)
    {
        return exceptBloodPropPos[pos];
    }

    /// <summary>
    /// Rect.Contains with a Vector3 tests only x and y. The rect is _bounds from Start, expressed
    /// in the bg collider's offset frame.
    /// </summary>
    public bool IsPosInnerArea(Vector3 pos)
    {
        return _bounds.Contains(pos);

    }

	/// <summary>
	/// Draws the stored floor bodies in red in the editor: rect shapes as wire boxes centred on the
	/// body position, and line shapes between their two points. Edge floors show only their last
	/// segment, because mapInfo.body holds just that body.
	/// </summary>
	void OnDrawGizmos() {
		if (null != mapInfos) {
			foreach(MapInfo mapInfo in mapInfos.Values)
			{
				PhysicsBody body = mapInfo.body;
				foreach(BaseShape shape in body.Shapes)
				{
					if (shape.MShapeType == ShapeType.Rect) {
						RectShape _shape = shape as RectShape;
						Gizmos.color = Color.red;
						Vector3 center = new Vector3(body.Pos.x,body.Pos.y,0);
						Vector3 size = new Vector3(_shape.MRect.width,_shape.MRect.height,0);
						Gizmos.DrawWireCube(center,size);
					} else if (shape.MShapeType == ShapeType.Line) {
						LineShape _shape = shape as LineShape;
						Gizmos.color = Color.red;
						Vector2 p1 = _shape.getPoint1();
						Vector2 p2 = _shape.getPoint2();
						Vector3 _p1 =new Vector3(p1.x,p1.y,0);
						Vector3 _p2 = new Vector3(p2.x,p2.y,0);
						Gizmos.DrawLine(_p1,_p2);
					}
				}
				
			}	
		}
	}
}
