/*
 * Runs one destructible, physics-driven map object, selected by oreType, through spawn, damage,
 * death and scoring. Awake and init build a trigger-only PhysicsBody and an OreAttr from the
 * base-data row for oreType. Start registers the object in the map's OreDic and decides whether it
 * starts visible. An outside caller drives mUpdate each frame to run timers, buffs and
 * regeneration. Bullets reach getHurt through onContactBegin, and dead then realDead finish the
 * object. Type 4 additionally scores distance travelled, checkpoints, nearby-hero buffs, a shield
 * bar and a stall when it takes too much damage at once.
 */
using UnityEngine;
using Spine.Unity;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;

public class Ore : MonoBehaviour, IPhysicsEvent
{
    /// <summary>
    /// Holds HP, shield and speed; created in initData from the base-data row for oreType and read
    /// by every damage, heal and bar update.
    /// </summary>
    public OreAttr oreAttr;
    private PhysicsBody mBody;
    private bool alive=true;
    public int Id;
    public int TeamId;

    public int curFloorId;

    public int oreType;//1:普通采集点2:采集塔3:小兵4:物资车5:终点物资车

    /// <summary>
    /// Countdown from death to realDead, run by mUpdate while not alive; dead and enterHome set
    /// longer values (0.5 or 0.3) to let their explosion show first.
    /// </summary>
    public ObscuredFloat preBaozhaTime = 0.1f;

    /// <summary>
    /// Accumulates frame time so recoveryBlood runs once per full second; reset to 0 each time it
    /// reaches 1.
    /// </summary>
    private ObscuredFloat recoveryTime=0;

    public float bodyW;

    public float bodyH;

    public AudioSource audioSource;

    public SpriteRenderer bloodSpr;

    public bool moveCared;

	public SkeletonAnimation skeletonAnimation;
	public string currentAnimation = string.Empty;

	/// <summary>
	/// While above zero after a hit, a type 3 unit stays stopped; when mUpdate counts it down past
	/// zero the walking velocity is restored.
	/// </summary>
	public ObscuredFloat noMoveTime = 0; 
	/// <summary>
	/// Maps the logical names used by SetAnimation ("idle", "run", "hit", "dead") to skeleton
	/// animation names; filled only for type 3 in Start.
	/// </summary>
	public Dictionary<string, string> animas;

    /// <summary>
    /// When true, mUpdate heals recBloodPer of MaxHp once per second through recoveryBloodPer.
    /// </summary>
    public bool recBlood = false;
    public float recBloodPer = 0;
    public ObscuredFloat recBloodTime = 0;
    /// <summary>
    /// Periodic-damage timer: curGetHurtTime counts up to getHurtTime, and then getHurt is applied
    /// with getHurtCtrl; getHurtNum gates SetDurativeAttackCtrl and RemoveDurativeAttackCtrl.
    /// </summary>
    public ObscuredFloat curGetHurtTime = 0;
    public ObscuredFloat getHurtTime = 0;
    public ObscuredFloat getHurtNum = 0;

    /// <summary>
    /// Periodic-heal timer: every addHpTime seconds addHpNum HP is added while alive; both must be
    /// above zero.
    /// </summary>
    public ObscuredFloat curAddHpTime = 0;
    public ObscuredFloat addHpTime = 0;
    public ObscuredFloat addHpNum = 0;

    /// <summary>
    /// Fractional speed bonus used in the type 3 velocity formulas; reset to 0 when addSpeedTime
    /// runs out.
    /// </summary>
    public ObscuredFloat addSpeed = 0;
    public ObscuredFloat addSpeedTime = 0;

    /// <summary>
    /// When defUpTime expires, mUpdate clears defUp and defUpEffect and resets both defence values
    /// in oreAttr.
    /// </summary>
    public ObscuredBool defUp = false;
    public ObscuredFloat defUpTime = 0;
    public ObscuredFloat defUpEffect = 50;

    /// <summary>
    /// Damage-reduction fraction applied in getHurt, e.g. 0.3 leaves 70% of a hit; zeroed when
    /// mianshangTime counts down past zero.
    /// </summary>
    public ObscuredFloat mianshang = 0;
    public ObscuredFloat mianshangTime = 3;

    /// <summary>
    /// Counted down in mUpdate only for type 4 and cleared when wudiTime reaches zero.
    /// </summary>
    public ObscuredBool wudi = false;
    public ObscuredFloat wudiTime = 10;

    /// <summary>
    /// Set in initData for type 4 to 1000 / MaxHp, e.g. MaxHp 50000 gives 0.02.
    /// </summary>
    public ObscuredFloat hurtScore = 1;

    private string uid;

    public AttackController getHurtCtrl;

	public ObscuredFloat stopMoveTime = 0;

    public GameObject openObj;
	public HeroBase beAngelLinkWith;
    //---物资车相关---
    public ObscuredBool redState = false;
    public GameObject car_hx;
    /// <summary>
    /// Ally and enemy hero counts within 4 units, recomputed by calHeroRangeNum; they drive
    /// updateSpeed2 and updateDamageMult.
    /// </summary>
    public ObscuredInt rangeHeroNum = 0;
    public ObscuredInt rangeEnemyNum = 0;
    /// <summary>
    /// Multiplier from nearby enemies, applied to type 4 damage in getHurt together with dmgMult.
    /// </summary>
    public ObscuredFloat damageMult = 1;
    public GameObject dunObj;
    /// <summary>
    /// calRangeHeroTime re-counts heroes once a second; recRangeHeroTime paces the ally heal that
    /// starts at state 2.
    /// </summary>
    public ObscuredFloat calRangeHeroTime = 0;
    public ObscuredFloat recRangeHeroTime = 0;
    public Transform carTransform;
    /// <summary>
    /// Checkpoint progress set by enterCarHome: 1 after checkpoint "2", 2 after "3". dead also uses
    /// it to decide which tx objects to lower.
    /// </summary>
    public ObscuredInt state = 0;
    /// <summary>
    /// While above zero, damage does not count toward the type 4 stall in getHurt.
    /// </summary>
    public ObscuredFloat notStopTime = 0;
    public GameObject car_hx2;
    public GameObject posun1;
    public GameObject posun2;

    public GameObject tx1;
    public GameObject tx2;

    /// <summary>
    /// Set by enterCarHome; the next type 4 mUpdate activates the matching map jsEffect (2 or 3)
    /// and clears it back to 0.
    /// </summary>
    public ObscuredInt preCreateJs = 0;

    public GameObject jgEffect;

    public GameObject score100Ani;

    public GameObject score200Ani;

    //---物资车结束---
    public ObscuredFloat dmgMult = 1;
    /// <summary>
    /// Once dmgMult rises above 1, this counts down in mUpdate and resets dmgMult to 1 at zero.
    /// </summary>
    public ObscuredFloat dmgMultTime = 60;

    public ObscuredFloat maxDis = 74;

    public ObscuredFloat extScore = 400;
    public ObscuredFloat addStep = 5;
    /// <summary>
    /// Distance per score step, 74/80 = 0.925 units; each step of x travelled adds 5 points, so 80
    /// steps over 74 units yield 400.
    /// </summary>
    public ObscuredFloat addStepDis = (ObscuredFloat)(74 / 80.0f);

    public ObscuredFloat moveDis = 0;
    /// <summary>
    /// X where the last score step was counted; starts at the spawn x set in init.
    /// </summary>
    public ObscuredFloat lastCalX = 0;

    /// <summary>
    /// One-shot flags so the camera's 70% and 50% HP effects in updateCarImg are switched on once.
    /// </summary>
    public ObscuredBool showPs30 = false;

    public ObscuredBool showPs50 = false;

    public SpriteRenderer dunSpr;

    public SpriteRenderer dunSpr2;

    public GameObject dunBloodPanel;

    public int tipStep = 1;

    /// <summary>
    /// Stall window: getHurt sets this to 1 second when the window starts, and mUpdate zeroes
    /// getHurtDmg when the window expires.
    /// </summary>
    public ObscuredFloat getCXHurtTime = 0;

    public ObscuredFloat getHurtDmg = 0;

    /// <summary>
    /// Set at checkpoints "2" and "3" and cleared after the stall text tip is shown, so the tip
    /// appears at most once per checkpoint.
    /// </summary>
    public ObscuredBool noShowTip = false;

    /// <summary>
    /// Shield regeneration interval in seconds for type 4, counted with curRecDunTime in mUpdate.
    /// </summary>
    public ObscuredFloat recDunTime = 1;

    public ObscuredFloat curRecDunTime = 0;

    public bool Alive
	{
		get { return alive; }
        set
        {
            alive = value;
        }
	}

	public PhysicsBody MBody
	{
		get{ return mBody;}
	}

	public string Uid
	{
		get{ return uid;}
		set{ uid = value;}
	}

    void Awake()
    {
        // Caches child objects by name; the "open" child exists only in ESCAPE battles, and the
        // shield bars only for type 4.
        carTransform = transform.Find("car");
        bloodSpr = (SpriteRenderer)transform.Find("blood_red").GetComponent<SpriteRenderer>();
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
        {
            openObj = transform.FindChild("open").gameObject;
        }
        Utils.resetShaders(bloodSpr.transform);
        // Own team gets the "blood" bar sprite and other teams get "blood_red"; this relies on
        // TeamId already being set when Awake runs.
        if (this.TeamId == SingtonMgr.gameManager.MyTeamId)
        {
            bloodSpr.sprite = View.scene.getBattleSpriteAsset("blood");
        }
        else
        {
            bloodSpr.sprite = View.scene.getBattleSpriteAsset("blood_red"); 
        }
        if (oreType == 4)
        {
            dunSpr = (SpriteRenderer)transform.Find("dun_bar").GetComponent<SpriteRenderer>();
            dunSpr2 = (SpriteRenderer)transform.Find("dun_bar2").GetComponent<SpriteRenderer>();
            // Both shield bars start empty; updateHDBloodBar fills them later.
            dunSpr.material.SetFloat("_Progress", 0);
            dunSpr2.material.SetFloat("_Progress", 0);
            Utils.resetShaders(dunSpr.transform);
            Utils.resetShaders(dunSpr2.transform);
        }
        init();
    }

    // Use this for initialization
    void Start()
    {
        preBaozhaTime = 0.1f;
        // Registers under TeamId and Id; Dictionary.Add throws if another ore of the same team
        // already uses this Id.
        SingtonMgr.gameManager.GameMap.OreDic[TeamId].Add(this.Id, this);
        this.uid = string.Format("Ore_{0}_{1}", this.TeamId, this.Id);

        // Type 3 units start hidden, body inactive and not alive, until moveCar shows them and
        // starts them walking.
        if (oreType == 3)
        {
			skeletonAnimation = transform.Find("skeleton").gameObject.GetComponent<SkeletonAnimation>();

			mBody.Active = false;
			gameObject.SetActive(false);
			animas = new Dictionary<string, string>();
			animas.Add("idle", "generalidle");
			animas.Add("run", "run");
			animas.Add("hit", "gethit");
			animas.Add("dead", "death");
			this.alive = false;
		}
        else if (oreType == 4)
        {
            // Type 4 hides both checkpoint effects at start; enterCarHome and mUpdate turn them on
            // later through preCreateJs.
            if (SingtonMgr.gameManager.GameMap.jsEffect2)
            {
                SingtonMgr.gameManager.GameMap.jsEffect2.active = false;
            }
            if (SingtonMgr.gameManager.GameMap.jsEffect3)
            {
                SingtonMgr.gameManager.GameMap.jsEffect3.active = false;
            }
            SingtonMgr.gameManager.GameMap.enableCsmObj();
            dunBloodPanel.active = false;
        }
        else if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
        {
            mBody.Active = false;
            gameObject.SetActive(false);
            this.alive = false;
        }
        else
        {
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ShowOre, this));
        }
        
    }

    public void init()
    {
        // Bodies are static triggers, except types 3 and 4, which move and so are made dynamic
        // with zero gravity.
        this.mBody = PhysicsWorld.Instance.createBody();
        this.mBody.MGameObject = this.gameObject;
        this.mBody.EventDispter = this;
        this.mBody.IsStatic = true;

        if (oreType == 3 || oreType == 4)
        {
            this.mBody.IsStatic = false;
            this.mBody.GravitySacel = 0;
        }
       
        // Types 1 and 2 centre their box 0.5 below the transform; other types use the transform
        // position as is.
        if (oreType == 2)
        {
            bodyW = 4;
            bodyH = 4.5f;
            this.mBody.Pos = new Vector2(this.transform.position.x, this.transform.position.y - 0.5f);
        }
        else if (oreType == 1)
        {
            bodyW = 2;
            bodyH = 2.0f;
            this.mBody.Pos = new Vector2(this.transform.position.x, this.transform.position.y - 0.5f);
        }else if(oreType==4){
            bodyW = 3;
            bodyH = 3.0f;
            this.mBody.Pos = new Vector2(this.transform.position.x, this.transform.position.y);
        }
        else
        {
            bodyW = 4;
            bodyH = 3f;
            this.mBody.Pos = new Vector2(this.transform.position.x, this.transform.position.y);
        }
        this.mBody.Width = this.bodyW;
        this.mBody.Height = this.bodyH;
        // Main hit box: a trigger that reports bullets, car homes and props; types 3 and 4 lift it
        // by 1.3 to cover the sprite.
        ShapeInfo info = new ShapeInfo();
        info.type = ShapeType.Rect;
        info.width = bodyW;
        info.height = bodyH;
        info.isTrigger = true;
        if (oreType == 3 || oreType == 4)
        {
            info.offsetY = 1.3f;
        }
        info.categoryBit = Constant.HeroBit;
        info.maskBit = Constant.BulletBit + Constant.CarHome + Constant.PropBit;
        this.mBody.createShape(info);

        // A small 1 x 0.5 trigger that only meets floors; onContactBegin uses it to track
        // curFloorId.
        ShapeInfo info2 = new ShapeInfo();
        info2.type = ShapeType.Rect;
        info2.width = 1;
        info2.height = 0.5f;
        info2.isTrigger = true;
        info2.categoryBit = Constant.HeroBit;
        info2.maskBit = Constant.FloorBit;
        this.mBody.createShape(info2);

        // Indexes the base table by oreType, so every type used needs a row there.
        OreCarBaseVo oreData = BaseData.OreCarBaseMap[oreType];
        initData(oreData);
        // Distance scoring in mUpdate measures from here, so it starts at zero at spawn.
        lastCalX =mBody.Pos.x;
    }

    /// <summary>
    /// Heals every hero of this team whose body lies within 3 units by the percentage in buff table
    /// entry 3006/1300009; called periodically from mUpdate once state is 2.
    /// </summary>
    public void recRangeHero()
    {
        Dictionary<string,HeroController>.ValueCollection.Enumerator enumerator = HeroManger.Instance.heroMaps.Values.GetEnumerator();
        Vector2 vec=this.getRPosition();
        while (enumerator.MoveNext())
        {
            HeroController ctrl = enumerator.Current;
            if (ctrl.TeamId == this.TeamId)
            {
                Vector2 vec2=ctrl.getRPosition();
                // Plain Euclidean distance between the two body positions.
                float dis = Mathf.Sqrt(Mathf.Pow(vec.x - vec2.x, 2) + Mathf.Pow(vec.y - vec2.y, 2));
                if (dis <= 3)
                {
                    ctrl.getAttrManager().addHpPer((float)(BaseData.SubBuffBaseMap[3006][1300009].Effect));
                }
            }
        }
    }


    public void changeDunObjAlpha(float aPer)
    {
        if (null != dunObj)
        {
            Color color = dunObj.GetComponent<SpriteRenderer>().color;
            color.a = aPer;
            dunObj.GetComponent<SpriteRenderer>().color = color;
        }
    }

    /// <summary>
    /// Called once a second from mUpdate while the car is not stopped. It counts heroes within 4
    /// units by team, resets damageMult to 1, then applies the speed and damage rules.
    /// </summary>
    public void calHeroRangeNum()
    {
        rangeHeroNum = 0;
        rangeEnemyNum = 0;
        damageMult = 1;
        Dictionary<string, HeroController>.ValueCollection.Enumerator enumerator = HeroManger.Instance.heroMaps.Values.GetEnumerator();
        Vector2 vec = this.getRPosition();
        while (enumerator.MoveNext())
        {
            HeroController ctrl = enumerator.Current;
            Vector2 vec2 = ctrl.getRPosition();
            float dis = Mathf.Sqrt(Mathf.Pow(vec.x - vec2.x, 2) + Mathf.Pow(vec.y - vec2.y, 2));
            if (dis <= 4)
            {
                if (ctrl.TeamId == this.TeamId)
                {
                    rangeHeroNum++;
                }
                else
                {
                    rangeEnemyNum++;
                }
            }
        }
        updateSpeed2();
        updateDamageMult();
    }

    /// <summary>
    /// Enemy pressure counts only with no ally nearby, and only at exactly 3 or exactly 5 enemies.
    /// For example, an Effect of 20 at 3 enemies gives damageMult 1.2, while 4 enemies leaves it at
    /// 1.
    /// </summary>
    public void updateDamageMult()
    {
        if (rangeHeroNum == 0)
        {
            if (rangeEnemyNum == 3)
            {
                damageMult = 1 + (float)(BaseData.SubBuffBaseMap[3005][1300006].Effect / 100.0f);
            }
            else if (rangeEnemyNum == 5)
            {
                damageMult = 1 + (float)(BaseData.SubBuffBaseMap[3005][1300007].Effect / 100.0f);
            }
        }
        else
        {
            rangeEnemyNum = 0;
        }
    }

    /// <summary>
    /// Sets the car's x velocity directly to a multiplier: exactly 3 allies use entry 1300004, 5 or
    /// more use 1300005, and any other count gives 1. An Effect of 50 gives speed 1.5.
    /// </summary>
    public void updateSpeed2()
    {
        float speedVal = 1;
        if (rangeHeroNum == 3)
        {
            speedVal = 1 + (float)(BaseData.SubBuffBaseMap[3004][1300004].Effect / 100.0f);
        }
        else if (rangeHeroNum >= 5)
        {
            speedVal = 1 + (float)(BaseData.SubBuffBaseMap[3004][1300005].Effect / 100.0f);
        }
        setVelocityX(speedVal);
    }

    /// <summary>
    /// Handles reaching a checkpoint trigger, chosen by the trigger object's name. Any name adds
    /// score to team 1 (100 by default, 200 at "3", 1000 at "100") and dispatches HideCarMiniPos.
    /// </summary>
    public void enterCarHome(string name)
    {
        int addVal = 100;
        if (name == "2")
        {
            state = 1;
            addVal = 100;
            SingtonMgr.gameManager.GameMap.lbNode2.active = false;
            SingtonMgr.gameManager.GameMap.lbEffect2.active = true;
            preCreateJs = 2;
            tx1.active = true;
            score100Ani.active = true;
            noShowTip = true;
        }
        else if (name == "3")
        {
            // Checkpoint "3" halts the car for 5 seconds through stopMoveTime; when mUpdate ends
            // that stop it calls updateSpeed2 to resume.
            state = 2;
            SingtonMgr.gameManager.GameMap.lbNode3.active = false;
            SingtonMgr.gameManager.GameMap.lbEffect3.active = true;
            preCreateJs = 3;
            addVal = 200;
            this.setVelocityX(0);
            car_hx.active = true;
            car_hx2.active = true;
            tx2.active = true;
            stopMoveTime = 5;
            score200Ani.active = true;
            noShowTip = true;
            SingtonMgr.gameManager.createCarJubei();
        }
        else if (name == "100")
        {
            SingtonMgr.gameManager.GameMap.lbNode4.active = false;
            SingtonMgr.gameManager.GameMap.lbEffect4.active = true;
            addVal = 1000;
        }
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HideCarMiniPos, name));
        SingtonMgr.gameManager.addScore(1, addVal);
    }

    /// <summary>
    /// Called after each type 4 hit. At 20% HP or less it swaps to the damaged sprite and activates
    /// the team's 80 effect once, and re-activates posun1 on every call. The 30 and 50 camera
    /// effects fire once each, at 70% and 50% HP.
    /// </summary>
    public void updateCarImg()
    {
        if (this.oreAttr.getHpPercent() <= 20)
        {
            if (!redState)
            {
                carTransform.GetComponent<SpriteRenderer>().sprite = View.scene.getHusongSprite("car1");
                redState = true;
                // Effect variant _1 is used when the local team is 1, and _2 otherwise.
                if (SingtonMgr.gameManager.MyTeamId == 1)
                {
                    if (AppDelegate.battleCamera.GetComponent<CamareController>().ps80_1)
                    {
                        AppDelegate.battleCamera.GetComponent<CamareController>().ps80_1.SetActive(true);
                    }
                }
                else
                {
                    if (AppDelegate.battleCamera.GetComponent<CamareController>().ps80_2)
                    {
                        AppDelegate.battleCamera.GetComponent<CamareController>().ps80_2.SetActive(true);
                    }
                }
                   
            }
            posun1.SetActive(true);
        }

        if (showPs30==false)
        {

            if (oreAttr.getHpPercent() <= 70)
            {
                if (SingtonMgr.gameManager.MyTeamId == 1)
                {
                    if (AppDelegate.battleCamera.GetComponent<CamareController>().ps30_1)
                    {
                        AppDelegate.battleCamera.GetComponent<CamareController>().ps30_1.SetActive(true);
                    }
                }
                else
                {
                    if (AppDelegate.battleCamera.GetComponent<CamareController>().ps30_2)
                    {
                        AppDelegate.battleCamera.GetComponent<CamareController>().ps30_2.SetActive(true);
                    }
                }
                showPs30 = true;
            }
        }
        if (showPs50 == false)
        {
            if (oreAttr.getHpPercent() <= 50)
            {
                if (SingtonMgr.gameManager.MyTeamId == 1)
                {
                    if (AppDelegate.battleCamera.GetComponent<CamareController>().ps50_1)
                    {
                        AppDelegate.battleCamera.GetComponent<CamareController>().ps50_1.SetActive(true);
                    }
                }
                else
                {
                    if (AppDelegate.battleCamera.GetComponent<CamareController>().ps50_2)
                    {
                        AppDelegate.battleCamera.GetComponent<CamareController>().ps50_2.SetActive(true);
                    }
                }
                showPs50 = true;
            }
        }
            
    }

    /// <summary>
    /// Builds the attribute object and draws the initial HP bar; init calls this after the body
    /// exists.
    /// </summary>
    public void initData(OreCarBaseVo oreData)
    {
        this.oreAttr = new OreAttr(this, oreData);
        updateBloodBar();
        if(oreType==4){
            hurtScore = (float)(1000.0f/oreAttr.MaxHp);
        }

    }


	/// <summary>
	/// Skips restarting an animation already playing on track 0. Only track 0 records
	/// currentAnimation, so the "hit" animation on track 2 replays on every hit. The key must exist
	/// in animas.
	/// </summary>
	public void SetAnimation (string anim, bool loop, int tag = 0) {
		if (currentAnimation != anim) {
			skeletonAnimation.state.ClearTrack(tag);
			skeletonAnimation.state.SetAnimation(tag, animas[anim], loop);
			if(tag==0){
				currentAnimation = anim;
			}
		}
	}

    /// <summary>
    /// Per-frame update. Death countdown, defence and damage-reduction timers run even when not
    /// alive, and everything after the alive check runs only for living objects.
    /// </summary>
    public void mUpdate(float deltTime)
    {

        if (!alive)
        {
            if (preBaozhaTime > 0)
            {
                preBaozhaTime -= deltTime;
                if (preBaozhaTime <= 0)
                {
                    this.realDead();
                    // Reset so a later death without an explicit delay again waits 0.1 seconds.
                    preBaozhaTime = 0.1f;
                }
            }
        }

        if (defUpTime > 0)
        {
            defUpTime -= deltTime;
            if (defUpTime <= 0)
            {
                defUp = false;
                defUpEffect = 0;
                oreAttr.resetAdDef();
                oreAttr.resetApDef();
            }
        }

        if (mianshangTime > 0)
        {
            mianshangTime -= deltTime;
            if (mianshangTime <= 0)
            {
                mianshang = 0;
            }
        }

        if (alive == false)
        {
            return;
        }
        // Type 4 only: distance scoring, buff timers, stall recovery, hero counting and shield
        // regeneration.
        if (oreType == 4)
        {
            // Adds at most one step per frame; a faster car catches up over the following frames
            // because lastCalX moves by one step each time.
            if (getRPositionX() - lastCalX >= addStepDis)
            {
                SingtonMgr.gameManager.addScore(1, 5);
                lastCalX += addStepDis;
            }
            if (dmgMult > 1)
            {
                dmgMultTime -= deltTime;
                if (dmgMultTime <= 0)
                {
                    dmgMult = 1;
                }
            }
            if (preCreateJs > 0)
            {
                if (preCreateJs == 2)
                {
                    SingtonMgr.gameManager.GameMap.jsEffect2.active = true;
                }
                else if (preCreateJs == 3)
                {
                    SingtonMgr.gameManager.GameMap.jsEffect3.active = true;
                }
                preCreateJs = 0;
            }
            if (wudi)
            {
                wudiTime -= deltTime;
                if (wudiTime <= 0)
                {
                    wudi = false;
                }
            }

            if (notStopTime > 0)
            {
                notStopTime -= deltTime;
            }

            if (getCXHurtTime > 0)
            {
                getCXHurtTime -= deltTime;
                if (getCXHurtTime <= 0)
                {
                    getHurtDmg = 0;
                }
            }

            // While stopped, hero counting and shield regeneration pause; when the stop ends,
            // speed is recomputed from the last counts and the stall effect is hidden.
            if (stopMoveTime > 0)
            {
                stopMoveTime -= deltTime;
                if (stopMoveTime <= 0)
                {
                    updateSpeed2();
                    if (jgEffect)
                    {
                        jgEffect.SetActive(false);
                    }
                }
            }
            else
            {
                calRangeHeroTime -= deltTime;
                if (calRangeHeroTime <= 0)
                {
                    calHeroRangeNum();
                    calRangeHeroTime = 1;
                }
                curRecDunTime += deltTime;
                if (curRecDunTime >= recDunTime)
                {
                    // Adds shield by entry 3008/1300012 once per recDunTime; the limit handling is
                    // inside OreAttr.
                    oreAttr.addHuDunHpPerLimit(BaseData.SubBuffBaseMap[3008][1300012].Effect);
                    curRecDunTime = 0;
                }
            }
            // After checkpoint "3", allies near the car are healed at an interval taken from entry
            // 3006/1300008.
            if (state >= 2)
            {
                recRangeHeroTime -= deltTime;
                if (recRangeHeroTime <= 0)
                {
                    this.recRangeHero();
                    recRangeHeroTime = (float)(BaseData.SubBuffBaseMap[3006][1300008].Effect);
                }
            }
        }

        
        // The check stays true after each reset to 0, so this regenerates once per second for as
        // long as the object lives.
        if (recoveryTime < 1)
        {
            recoveryTime += deltTime;
            if (recoveryTime >= 1)
            {
                recoveryTime = 0;
                this.recoveryBlood();
            }
        }

        // Ends a type 3 hit stop. Team 1 walks toward negative x and other teams toward positive
        // x, e.g. Speed 250 with addSpeed 0.2 gives ±3.0.
        if (oreType == 3 && alive && noMoveTime > 0)
        {
            noMoveTime -= deltTime;
            if (noMoveTime <= 0)
            {
                if (TeamId == 1)
                {
                    this.setVelocityX(-(int)oreAttr.Speed * (1f + (float)addSpeed) / 100.0f);
                }
                else
                {
                    this.setVelocityX((int)oreAttr.Speed * (1f + (float)addSpeed) / 100.0f);
                }
            }
        }

        if (this.recBlood)
        {
            recBloodTime += deltTime;
            if (recBloodTime >= 1)
            {
                recoveryBloodPer();
                recBloodTime = 0;
            }
        }


        // Uses a strict < 0 test, so the bonus ends on the first frame the timer is below zero.
        if (addSpeedTime > 0)
        {
            addSpeedTime -= deltTime;
            if (addSpeedTime < 0)
            {
                this.addSpeed = 0;
                updateSpeed();
            }
        }

        if (null != getHurtCtrl && getHurtTime > 0)
        {
            curGetHurtTime += deltTime;
            if (curGetHurtTime >= getHurtTime)
            {
                curGetHurtTime = 0;
                getHurt(getHurtCtrl);
            }
        }
        if (alive && addHpTime > 0 && addHpNum > 0)
        {
            curAddHpTime += deltTime;
            if (curAddHpTime >= addHpTime)
            {
                curAddHpTime = 0;
                // Type 4 heals are capped at entry 3009/1300013 per tick.
                if (oreType == 4)
                {
                    addHpNum = Mathf.Min(addHpNum, ((float)BaseData.SubBuffBaseMap[3009][1300013].Effect));
                }
                oreAttr.addHp(addHpNum);
            }
        }
    }


    public float getRPositionY()
    {
        return this.mBody.Pos.y;
    }

    public float getRPositionX()
    {
        return this.mBody.Pos.x;
    }

    public Vector2 getRPosition()
    {
        return this.mBody.Pos;
    }

    public void recoveryBlood()
    {
        // Truncates RecoveryHp to a whole number before healing and skips zero or negative values.
        float add=(int)this.oreAttr.RecoveryHp;
        if (add > 0)
        {
            oreAttr.addHp(add);
        }
    }

    public void recoveryBloodPer()
    {
        // recBloodPer is a fraction of MaxHp, e.g. 0.05 of 40000 gives 2000, which type 4 then
        // caps at the table limit.
        float addVal = oreAttr.MaxHp * recBloodPer;
        if (oreType == 4)
        {
            addVal = Mathf.Min(addVal, ((float)BaseData.SubBuffBaseMap[3009][1300013].Effect));
        }
        this.oreAttr.addHp(addVal);
    }


    /// <summary>
    /// Resolves one hit. It picks the raw damage in order: tower percentage, a fixed 0.5% of MaxHp,
    /// real damage, then the formula. Then it lets the attacker react, applies reduction and
    /// multipliers, subtracts HP, reports the hit, kills at zero, and runs type-specific reactions.
    /// </summary>
    public void getHurt(AttackController atkCtrl, int hurtType = 1)
    {
        if (!this.Alive)
        {
            return;
        }
        // In ESCAPE battles hits from team 2 are ignored, matching the filter in onContactBegin.
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
        {
            if (atkCtrl.getTeamId() == 2)
            {
                return;
            }
        }
        float filterVal = 0;
        float atkVal = 0;
        if (atkCtrl.PerDamageTower != 0)
        {
            atkVal = atkCtrl.PerDamageTower * oreAttr.MaxHp;
        }
        else
        {
            if (atkCtrl.PerDamage != 0)
            {
                atkVal = 0.005f * oreAttr.MaxHp;
            }
            else
            {
                if (atkCtrl.RealDamage != 0)
                {
                    atkVal = atkCtrl.RealDamage;
                }
                else
                {
                    atkVal = BattleCal.calDamage(atkCtrl.Owner.getAttrManager(), this.oreAttr, atkCtrl);
                }
            }
        }
       
        // The attacker sees the value before mianshang and the type 4 multipliers are applied.
        atkCtrl.Owner.GetHurtBeforeSubHpByAttacker(atkCtrl, this, atkVal);

        if (mianshang > 0)
        {
            atkVal *= (1 - mianshang);
        }
        HeroController hCtrl = atkCtrl.Owner as HeroController;
        // A skill hit from an attacker with buff 120 grants buff 10056 and records this ore and a
        // hit count on the hero; a normal attack from HeroId 71 records the ore as a target.
        if (atkCtrl.isSkill)
        {
            if (atkCtrl.Owner.buffManager.getBuffEffect(120) != 0)
            {
                atkCtrl.Owner.getBuffManager().addBuff(SkillFactory.createBuff(new BuffParam(10056, 1), null, atkCtrl.Owner));
                HeroController heroC = atkCtrl.Owner as HeroController;
                if (heroC)
                {
                    heroC.JCDPBeSkillTargetOre = (this);
                    heroC.JCDPSkillAttackNum++;
                }
            }
        }
        else
        {
            if ((int)atkCtrl.Owner.HeroId == 71)
            {
                if (hCtrl)
                {
                    hCtrl.WolvesDocSkillTargetOre = this;
                }
            }
        }
        if (oreType == 4)
        {

            // Rounds up after both multipliers, e.g. 1234.2 x 1.2 x 1 = 1481.04 becomes 1482.
            atkVal = Mathf.CeilToInt((atkVal * damageMult) * dmgMult);
        }

        // The value returned by subHp is treated as remaining HP; zero or less kills below.
        filterVal = this.oreAttr.subHp(atkVal);
        SingtonMgr.gameData.updateOreDamage(atkCtrl.Owner.Uid, atkVal);
        int damageType = 1;
        // A hit is shown as critical when it crit or the attacker has buff 10001.
        if (atkCtrl.CritVal > 0 || atkCtrl.Owner.buffManager.getBuffEffect(10001) > 0)
        {
            damageType = 2;
        }
        DmgDetail detail = new DmgDetail(atkCtrl.Owner.Uid, this.Id + "", damageType, atkVal,"");
        detail.Pos = this.transform.position;
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, detail));
        if (filterVal <= 0)
        {
            this.dead(atkCtrl.Owner.TeamId);
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroKill, new KillInfo(atkCtrl.Owner.RUid, string.Format("ore_{0}_{1}", this.TeamId, this.oreType))));
        }
        // A type 3 hit plays the hit animation on track 2 and stops the unit for 1 second; mUpdate
        // resumes walking.
        if (oreType == 3)
        {
			SetAnimation("hit", false, 2);
			noMoveTime = 1;
            this.setVelocityX(0);
        }
        else if (oreType == 4)
        {
            updateCarImg();

            // Stall rule: once the shield is gone, damage is summed over a 1-second window opened
            // by the first counted hit. Reaching 30000 stops the car for 2 seconds and shows the
            // stall effect and, if allowed, the tip.
            if (notStopTime <= 0)
            {
                if (this.oreAttr.HuDunHp <= 0)
                {
                    getHurtDmg += atkVal;
                    if (getHurtDmg >= 30000)
                    {
                        this.setVelocityX(0);
                        stopMoveTime = 2;
                        if (jgEffect)
                        {
                            jgEffect.SetActive(true);
                        }
                        if (noShowTip)
                        {
                            Proxy.textTipProxy.addText("物资车因1秒内承受了3万点伤害，陷入瘫痪状态！");
                            noShowTip = false;
                        }
                        
                    }
                }

                if (getCXHurtTime <= 0)
                {
                    getCXHurtTime = 1;
                }
            }  
        }
    }

    /// <summary>
    /// Marks the object dead and disables its body at once; realDead hides it later, when mUpdate's
    /// preBaozhaTime countdown ends. tid is the killer's team and receives the score for types 1 to
    /// 3.
    /// </summary>
    public void dead(int tid)
    {
        this.alive = false;
        mBody.Active = false;
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
        {
            // ESCAPE battles end the game 2 seconds later and reveal the "open" child instead of
            // exploding.
            SingtonMgr.gameManager.preEndGameAfterTime(2);
            openObj.SetActive(true);
        }
        else
        {
            // A destroyed car shows its wreck sprite, lowers the checkpoint markers it has
            // reached, and explodes on the car. Its 1000 points always go to team 2.
            if (oreType == 4)
            {
                carTransform.GetComponent<SpriteRenderer>().sprite = View.scene.getHusongSprite("car2");
                preBaozhaTime = 0.5f;
                posun2.active = true;
                if (state >= 1)
                {
                    Vector3 pos = tx1.transform.position;
                    pos.y -= 0.3f;
                    tx1.transform.position = pos;
                }
                if (state >= 2)
                {
                    Vector3 pos2 = tx2.transform.position;
                    pos2.y -= 0.3f;
                    tx2.transform.position = pos2;
                }
                GameObject baozha = SingtonMgr.effectFactory.createEffect("car_baozha");
                baozha.transform.parent = carTransform;
                baozha.transform.localPosition = new Vector3(0, 0.5f, 0);
                baozha.name = "car_baozha";
                SingtonMgr.gameManager.addScore(2, 1000);
            }
            else
            {
                string effectName = "effect_zy_sjbz1";
                if (oreType == 2 || oreType == 3)
                {
                    effectName = "effect_zy_sjbz2";
                }
                GameObject baozha = SingtonMgr.effectFactory.createEffect(effectName);
                Vector3 basePos = this.transform.position;
                if (oreType == 3)
                {
                    basePos.y += 2.5f;
                }
                baozha.transform.localPosition = basePos;
                baozha.name = effectName;

                if (oreType == 3)
                {
                    preBaozhaTime = 0.3f;
					SetAnimation("dead", false, 0);
                }
                // Types 1, 2 and 3 score 100, 150 and 500; any other type adds 0.
                int score = 0;
                if (oreType == 1)
                {
                    score = 100;
                }
                else if (oreType == 2)
                {
                    score = 150;
                }
                else if (oreType == 3)
                {
                    score = 500;
                }
                SingtonMgr.gameManager.addScore(tid, score);
            }
        }

        
    }

    /// <summary>
    /// Hides the object and notifies listeners; the body was already disabled by dead or enterHome.
    /// </summary>
    public void realDead()
    {
        gameObject.SetActive(false);
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HideOre,this));
    }


    /// <summary>
    /// revive, moveCar and setAlive act only while the object is inactive, so calling them on a
    /// visible object does nothing. Only revive refills HP.
    /// </summary>
    public void revive()
    {
        if (!gameObject.active)
        {
            gameObject.SetActive(true);
            mBody.Active = true;
            Utils.resetShaders(transform);
            alive = true;
            this.oreAttr.CurHp = this.oreAttr.MaxHp;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ShowOre, this));
        }
    }

    /// <summary>
    /// Reaching a home scores 500 for this object's own team, then removes it after a 0.3-second
    /// explosion through the death countdown.
    /// </summary>
    public void enterHome()
    {
        SingtonMgr.gameManager.addScore(TeamId, 500);
        mBody.Active = false;
        alive = false;
        preBaozhaTime = 0.3f;
        Vector3 basePos=this.transform.position;
        GameObject bz=SingtonMgr.effectFactory.createEffect("effect_zy_carxs_b");
        bz.name = "effect_zy_carxs_b";

        basePos.y += 2.5f;
        bz.transform.position = basePos;
    }

    /// <summary>
    /// Re-applies type 3 walking speed with the current addSpeed; it is skipped while the unit is
    /// dead or in a hit stop.
    /// </summary>
    public void updateSpeed()
    {
        if (oreType == 3)
        {
            if (alive && noMoveTime <= 0)
            {
                if (TeamId == 1)
                {
                    this.setVelocity(new Vector2(-(int)oreAttr.Speed * (1f + (float)addSpeed) / 100.0f, 0));
                }
                else
                {
                    this.setVelocity(new Vector2((int)oreAttr.Speed * (1f + (float)addSpeed) / 100.0f, 0));
                }
                Debug.Log("speed  " + addSpeed);
            }
        }
    }

    /// <summary>
    /// Shows a hidden type 3 unit and starts it walking in its team's direction.
    /// </summary>
    public void moveCar()
    {
        if (!gameObject.active)
        {
            gameObject.SetActive(true);
            mBody.Active = true;
            Utils.resetShaders(transform);
            this.SetAnimation("idle", true, 0);
            if (TeamId == 1)
            {
                this.setVelocity(new Vector2(-(int)oreAttr.Speed * (1f + (float)addSpeed) / 100.0f, 0));
            }
            else
            {
                this.setVelocity(new Vector2((int)oreAttr.Speed * (1f + (float)addSpeed) / 100.0f, 0));
            }
            moveCared = true;
            alive = true;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ShowOre, this));
        }
    }


    public void setAlive()
    {
        if (!gameObject.active)
        {
            gameObject.SetActive(true);
            mBody.Active = true;
            Utils.resetShaders(transform);
            alive = true;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ShowOre, this));
        }
    }


	public void setVelocity(Vector2 vec){
		this.mBody.Velocity = vec;
		SetAnimation ("run", true, 0);
	}

	/// <summary>
	/// Changes only x and keeps y. Type 4 returns before touching animations, since its
	/// SetAnimation map is never filled.
	/// </summary>
	public void setVelocityX(float x){
		Vector2 vec=this.mBody.Velocity;
		vec.x=x;
		this.mBody.Velocity = vec;

        if (oreType == 4)
        {
            return;
        }
		if (Mathf.Abs(x) > 0) {
			SetAnimation ("run", true, 0);
		} 
		else {
			SetAnimation ("idle", true, 0);
		}
	}

	public float getVelocityY(){
		return this.mBody.Velocity.y;
	}

	public float getVelocityX(){
		return this.mBody.Velocity.x;
	}

    public void move()
    {

    }

    /// <summary>
    /// getHpPercent is on a 0 to 100 scale, and the shader expects 0 to 1.
    /// </summary>
    public void updateBloodBar()
    {
        float per = oreAttr.getHpPercent();
        bloodSpr.material.SetFloat("_Progress", per/100);
    }

    /// <summary>
    /// The first bar shows shield up to maxHuDunHp and the second shows any excess. HuDunHp 150
    /// with max 100 fills the first bar to 1.5 and the second to 0.5. The panel is hidden when the
    /// shield is empty.
    /// </summary>
    public void updateHDBloodBar()
    {
        float per = (float)oreAttr.HuDunHp / (float)oreAttr.maxHuDunHp;
        dunSpr.material.SetFloat("_Progress", per);
        if (oreAttr.HuDunHp < oreAttr.maxHuDunHp)
        {
            dunSpr2.material.SetFloat("_Progress", 0);
        }
        else
        {
            float per2 = ((float)oreAttr.HuDunHp - (float)oreAttr.maxHuDunHp) / (float)oreAttr.maxHuDunHp;
            dunSpr2.material.SetFloat("_Progress", per2);
        }

        if (per <= 0)
        {
            dunBloodPanel.active = false;
        }
        else
        {
            dunBloodPanel.active = true;
        }
    }

    /// <summary>
    /// Registers a repeating damage source only while getHurtNum is zero; mUpdate then applies
    /// getHurt every hurtTimeOnce seconds.
    /// </summary>
    public void SetDurativeAttackCtrl(AttackController attackController, float hurtTimeOnce)
    {
        if (getHurtNum == 0)
        {
            getHurtTime = hurtTimeOnce;
            curGetHurtTime = 0;
            getHurtCtrl = attackController;
        }
    }

    /// <summary>
    /// Decrements the count; at zero or below it stops the periodic damage and destroys the
    /// controller's GameObject.
    /// </summary>
    public void RemoveDurativeAttackCtrl()
    {
        getHurtNum--;
        if (getHurtNum <= 0)
        {
            getHurtTime =  0;
            curGetHurtTime = 0;
            if (null != getHurtCtrl)
            {
                GameObject.Destroy(getHurtCtrl.gameObject);
            }
            getHurtCtrl = null;
        }
    }

    /// <summary>
    /// The body pair can arrive in either order, so the other body is picked by comparing ids.
    /// </summary>
    public void onContactBegin(ConcactInfo info)
    {
        PhysicsBody body2;
        if (info.Body1.Id == this.mBody.Id)
        {
            body2 = info.Body2;
        }
        else
        {
            body2 = info.Body1;
        }
        if (body2.MGameObject.CompareTag("Bullet"))
        {
            AttackController atkCtrl = body2.MGameObject.GetComponent<AttackController>();
            if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
            {
                if (atkCtrl.getTeamId() == 2)
                {
                    return;
                }
            }
            // Bullets marked NoDamage, bullets from this team, and hits after death are ignored.
            if (!atkCtrl.NoDamage)
            {
                if (atkCtrl.getTeamId() != this.TeamId)
                {
                    if (alive)
                    {
                        getHurt(body2.MGameObject.GetComponent<AttackController>());
                    }
                }
            }
        }
		else if (body2.MGameObject.CompareTag ("CarHome")) {
            if (alive)
            {
                // Type 4 handles checkpoints by the trigger's object name, and other types finish
                // at any car home.
                if (oreType == 4)
                {
                    if (body2.MGameObject)
                    {
                        enterCarHome(body2.MGameObject.gameObject.name);
                    }
                }
                else
                {
                    enterHome();
                }
            }
		} else if (body2.MGameObject.CompareTag ("Ground") && body2.MGameObject.layer == 10) {
            // Only ground on layer 10 updates the floor, and its object name must parse as the
            // floor id.
            curFloorId = Utils.ConvertStrToInt(body2.MGameObject.gameObject.name);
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

    public float getCenterX()
    {
        return MBody.Pos.x;
    }

    public float getPositionX()
    {
        return transform.position.x;
    }

    public float getPositionY()
    {
        return transform.position.y;
    }

    /// <summary>
    /// In the editor, draws each rectangle shape of the body as a red wire box at the body position
    /// plus the shape offset.
    /// </summary>
    private void OnDrawGizmos()
    {
        if (mBody != null)
        {
            for (int i = 0; i < mBody.Shapes.Count; i++)
            {
                BaseShape shape = mBody.Shapes[i];
                {
                    if (shape.MShapeType == ShapeType.Rect)
                    {
                        RectShape rect = shape as RectShape;
                        Gizmos.color = Color.red;
                        Vector3 center = new Vector3(mBody.Pos.x + rect.OffsetPos.x, mBody.Pos.y + rect.OffsetPos.y, 0);
                        Vector3 size = new Vector3(rect.getBoundRect().width, rect.getBoundRect().height, 0);
                        Gizmos.DrawWireCube(center, size);
                    }
                }
            }
        }
    }
}
