/*
 * Base Unity component for every hero-like character. It holds movement, facing, jump, life and
 * control state, much of it in anti-cheat obscured types. Input and AI drive movement through
 * setMoving, Jump and downJump. These first ask canMoving, which checks the buff manager, and then
 * write velocity to the PhysicsBody through setVelocity, which does nothing while bUnderHeJinTi is
 * set. Damage, skill and manager hooks are virtual with neutral defaults for subclasses to
 * override. The rest manages Spine animation tracks, a hate timer table, and progress bars for
 * collecting, rescuing, mechanisms and reviving; each bar has matching init, start, update and
 * success/fail methods.
 */
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;

public class HeroBase : MonoBehaviour
{
    public const float DEG2RAD = Mathf.Deg2Rad;
    public string currentAnimation = string.Empty;
    /// <summary>
    /// Obscured types keep the value encoded in memory; reads and writes go through implicit
    /// conversions, so the public properties can expose them as plain types.
    /// </summary>
    protected ObscuredString uid = string.Empty;
    public ObscuredString RUid = string.Empty;
    protected ObscuredString name = string.Empty;
    protected ObscuredInt skinId = 1;
    protected ObscuredInt heroId = 1;
    protected ObscuredInt aBossId = 1;
    /// <summary>
    /// Always 1 (right) or -1 (left) once set through setDirection, which also copies it into
    /// rotateNode's x scale.
    /// </summary>
    protected int faceDir = 1;
    /// <summary>
    /// Horizontal sign used by setMoving; passing mDir 0 to setMoving reuses this stored value.
    /// </summary>
    protected int movingDir = 1;
    protected bool attacking = false;
    protected bool moving = false;
    protected ObscuredBool alive = true;
    protected ObscuredFloat attackDeg = 0;
    protected bool preJump = false;
    protected bool jumping = false;
    protected bool grounded = false;
    /// <summary>
    /// downJump only starts a drop-through when this is at least 1.
    /// </summary>
    protected int groundNum = 0;
    public bool canDownJump = false;
    protected ObscuredFloat curAtcDelay = 0f;
    protected ObscuredBool canBeAttack = true;
    protected ObscuredBool stop = false;
    /// <summary>
    /// Any positive count makes canMoving return false, independent of the stop flag.
    /// </summary>
    protected int stopNum = 0;
    protected PhysicsBody mBody = null;
    public ObscuredFloat safeDis = 1.5f;
    [HideInInspector]
    public HeroBuff buffManager;
    [HideInInspector]
    public BoxCollider2D bodyCollider = null;
    public int revivePos = 1;
    public Vector2 daoCheckPos;
    public ObscuredFloat daoDelayTime = 0f;
    public ObscuredFloat sldDelayTime = 0f;
    public Transform rotateNode;
    public GameObject skeletonPrefab;
    public SkeletonAnimation skeletonAnimation;
    /// <summary>
    /// Zero means no drop-through is running; downJump sets it to 0.01 or 0.02 and will not start
    /// another while it is non-zero.
    /// </summary>
    protected float downJumpTime = 0;
    protected ObscuredFloat deadHideTime = 0f;
    protected ObscuredFloat recoveryTime = 0f;
    /// <summary>
    /// recoveryBlood applies buff 18's bonus only once this reaches 2 or more.
    /// </summary>
    public ObscuredFloat noDamageTime = 0f;
    public int weaponState = 1;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat bodyW = 0;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat bodyH = 0;
    public Dictionary<string, string> animas;
    public int flagId = 0;
    public int bossId = 0;
    public int curFloorId = 0;
    public int curFrontFloorId = 0;
    public bool aiModel = false;
    public int attackTimes = 0;
    public int attackTimes2 = 0;
    /// <summary>
    /// Keyed by uid; addHate sets a 5 second timer and updateHate counts timers down toward zero
    /// without removing entries.
    /// </summary>
    public Dictionary<string, HateInfo> hateUids;
    public float copyHeroTimeDown = 100f;
    protected ObscuredInt teamId = 0;
    public ObscuredFloat deadTimeDown = 3f;
    public ObscuredInt aliveMaskBit = 0;
    public ObscuredInt deadMaskBit = 0;
    public bool preEndAllBuff = false;
    public bool preEndAllKzBuff = false;
    public AudioSource audioSource = null;
    public string belongUid = string.Empty;
    public int maxDeadTimes = 5;
    public string beKillFlag = string.Empty;
    public int skillVal = 1;
    public AiIsBaseVo aiParam = null;
    public GameObject skillExtraObj;//额外技能表现
    public bool autoRevive = true;

    public GameObject spineObj;
    /// <summary>
    /// Hide only dispatches its event for type 1, and canMoving always allows movement for type 3.
    /// </summary>
    public int heroType = 0;//1.mainhero 2.copyhero 3.npcHero

    public ObjectController skillObjCtrl = null;
    public List<AttackController> skillAtcs;
    public List<ObjectController> skillObjCtrls;
    public GameObject skillObj = null;
    public GameObject parObj = null;
    public List<PaotaiController> paotaiCtrls;
    public List<ZhanCheController> zhanCheCtrls;
    public GuangController guangCtrl = null;
    public DaJiDevilController attachDevilController = null;
    public Gou ownerGou = null;
    public HeroBase myCopyHero = null;
    public HeroBase myOwnerHero = null;
    protected int diannengVal = 0;//电能值
    protected float diannengSubTime = 0;
    public SpriteRenderer diannengSpr;//电能值
    protected ObscuredBool bCanAttack = true;
    protected ObscuredBool bCanFlashWhenStop = false;
    protected ObscuredBool bCanTuisanWhenStop = false;
    protected bool totalHide = false;
    protected bool hide = false;
    public bool isCopy = false;
    public bool keepAnimation = false;
    public bool canControl = true;
    public bool stopTurnDirDegree = false;
    public float mousePosX = 0;
    public float mousePosY = 0;
    public bool isBoss = false;//是不是boss
    public int officialId = 0;
    public bool isMonster = false;
    public Npc ownerNpc = null;
    public bool ziyou = false;
    public int deadTimes = 0;
    public int bGyTimes = 0;
    public HeroBase ownerHero = null;
    public bool isCopyBoss = false;
    public float resetKillNumTime = 0f;
    public int lxKillNum = 0;
    protected Dictionary<int, int> collideWithGroundDirDic = new Dictionary<int, int>();
    public HeroAi ai;
    /// <summary>
    /// While true, setVelocity, setVelocityX/Y, resetXYSpeed, setGravitySacel and the Stop setter
    /// all leave their state untouched.
    /// </summary>
    public bool bUnderHeJinTi = false;//冲锋机枪英雄施放了合金踢技能
    public SpriteRenderer dunSpr=null;
    public SpriteRenderer dunSpr2=null;
    public GameObject dunBloodPanel = null;
    public HeroBuff BuffManager
    {
        get
        {
            return buffManager;
        }
    }

    public ObscuredString Uid
    {
        get
        {
            return uid;
        }
        set
        {
            uid = value;
        }
    }
    public ObscuredString Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }
    public int SkinId
    {
        get
        {
            return skinId;
        }
        set
        {
            skinId = value;
        }
    }
    public ObscuredInt HeroId
    {
        get
        {
            return heroId;
        }
        set
        {
            heroId = value;
        }
    }
    public ObscuredInt ABossId
    {
        get
        {
            return aBossId;
        }
        set
        {
            aBossId = value;
        }
    }
    public int FaceDir
    {
        get
        {
            return faceDir;
        }
    }
    public int MovingDir
    {
        get
        {
            return movingDir;
        }
    }
    public bool Attacking
    {
        get
        {
            return attacking;
        }
    }
    public bool Moving
    {
        get
        {
            return moving;
        }
    }
    public ObscuredBool Alive
    {
        get
        {
            return alive;
        }
        set
        {
            alive = value;
        }
    }
    public ObscuredFloat AttackDeg
    {
        get
        {
            return attackDeg;
        }
    }
    public bool Jumping
    {
        get
        {
            return jumping;
        }
    }
    public bool Grounded
    {
        get
        {
            return grounded;
        }
    }
    public ObscuredBool CanBeAttack
    {
        get
        {
            return canBeAttack;
        }
        set
        {
            canBeAttack = value;
        }
    }
    /// <summary>
    /// The setter is ignored while bUnderHeJinTi is set. For the local player's hero (Uid equals
    /// AppDelegate.UID) it also re-enables key slots 1 and 2, whether stop is being set or cleared.
    /// </summary>
    public ObscuredBool Stop
    {
        get
        {
            return stop;
        }
        set
        {
            if (!bUnderHeJinTi)
            {
                stop = value;
                if (Uid == AppDelegate.UID)
                {
                    HeroManger.Instance.keyCanTouch[1] = true;
                    HeroManger.Instance.keyCanTouch[2] = true;
                }
            }
        }
    }
    public int StopNum
    {
        get
        {
            return stopNum;
        }
        set
        {
            stopNum = value;
        }
    }
    public PhysicsBody MBody
    {
        get
        {
            return mBody;
        }
    }
    public ObscuredInt TeamId
    {
        get
        {
            return teamId;
        }
        set
        {
            teamId = value;
        }
    }
    public int DiannengVal
    {
        get
        {
            return diannengVal;
        }
        set
        {
            diannengVal = value;
        }
    }
    /// <summary>
    /// Dispatches the event on every assignment, even when the value does not change.
    /// </summary>
    public bool TotalHide
    {
        get
        {
            return totalHide;
        }
        set
        {
            totalHide = value;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.TotalHeroHdie, this));
        }
    }
    /// <summary>
    /// The event goes out only for heroType 1; other heroes just store the flag.
    /// </summary>
    public bool Hide
    {
        get
        {
            return hide;
        }
        set
        {
            hide = value;
            if (heroType == 1)
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroHide, this));
        }
    }
    public ObscuredBool BCanAttack
    {
        get
        {
            return bCanAttack;
        }
        set
        {
            bCanAttack = value;
        }
    }
    public ObscuredBool BCanFlashWhenStop
    {
        get
        {
            return bCanFlashWhenStop;
        }
        set
        {
            bCanFlashWhenStop = value;
        }
    }
    public ObscuredBool BCanTuisanWhenStop
    {
        get
        {
            return bCanTuisanWhenStop;
        }
        set
        {
            bCanTuisanWhenStop = value;
        }
    }
    protected ObscuredInt useSkillStep = 0;
    public int UseSkillStep
    {
        get
        {
            return useSkillStep;
        }
        set
        {
            useSkillStep = value;
        }
    }
    /// <summary>
    /// Set from outside; calInnerGroundTime accumulates time while it is true and clears it after
    /// relocating the hero.
    /// </summary>
    private ObscuredBool _bInnerGround=false;
    public ObscuredBool BInnerGround
    {
        get
        {
            return _bInnerGround;
        }
        set
        {
            _bInnerGround = value;
        }
    }
    private ObscuredFloat _fInnerGroundTime=0;
    public ObscuredFloat FInnerGroundTime
    {
        get
        {
            return _fInnerGroundTime;
        }
        set
        {
            _fInnerGroundTime = value;
        }
    }
    
    /// <summary>
    /// The base versions return null, so any method here that calls getAttrManager or
    /// getBuffManager relies on a subclass override.
    /// </summary>
    public virtual HeroBuff getBuffManager() { return null; }
    public virtual HeroAttr getAttrManager() { return null; }
    public virtual HeroSkill getSkillManager() { return null; }
    //返回最终造成的伤害
    public virtual float GetHurtBeforeSubHpByAttacker(AttackController atkCtrl, HeroBase beAttacker, float damage, int hurtType = 1)
    {
        float fRet = damage;

        return fRet;
    }
    public virtual float GetHurtBeforeSubHpByAttacker(AttackController atkCtrl, Tower beAttacker, float damage)
    {
        float fRet = damage;
        return fRet;
    }
    public virtual float GetHurtBeforeSubHpByAttacker(AttackController atkCtrl, Ore beAttacker, float damage)
    {
        float fRet = damage;
        return fRet;
    }
    /// <summary>
    /// Defender-side counterpart; it also passes damage through unchanged by default.
    /// </summary>
    public virtual float GetHurtBeforeSubHpByBeAttacker(AttackController atkCtrl, float damage, int hurtType = 1)
    {
        float fRet = damage;
        return fRet;
    }

    /// <summary>
    /// Post-damage notifications; empty in the base, so overriding them is optional.
    /// </summary>
    public virtual void GetHurtAfterSubHpByAttacker(AttackController atkCtrl, HeroBase beAttacker, float damage, int hurtType)
    {
    }
    public virtual void GetHurtAfterSubHpByBeAttacker(AttackController atkCtrl, float damage, int hurtType)
    {
    }
    //返回是否允许立刻dead
    public virtual bool GetHurtAfterDeadByBeAttacker(AttackController atkCtrl, float damage, int hurtType)
    {
        return true;
    }
    public virtual void getHurt(AttackController atkCtrl, int hurtType = 1) { }
    public virtual bool revive(int val = 0) { return true; }
    public virtual void dead(int dir = 0) { }
    public virtual void onAttack(bool flag = false) { }
    public virtual void onAttack62(bool flag = false) { }
    public virtual void updateQiu(bool flag = false) { }
    public virtual GunController getGun() { return null; }
    public virtual GameObject getCopyHero() { return null; }
    public virtual void flash(float dis = 5.5f, string res = "effect_flash", bool isSkill = false) { }
    public virtual void changeSkillObjAlpha(float aPer) { }
    public virtual void updateBloodBar() { }
    public virtual void onEnterDoor() { }
    public virtual void onKillEnemy() { }
    public virtual void updateDiannengBar() { }
    public virtual void setAttacking(bool b) { }
    public virtual Judian lockJudian() { return null; }
    public virtual JiGuan lockJiGuan() { return null; }
    public virtual Ore lockOre() { return null; }
    public virtual Tower lockTower() { return null; }
    public virtual bool useSkill() { return false; }
    public virtual bool useSkill(int id) { return false; }
    public virtual void armySkill1Attack(int skillId = 0) { }
    public virtual void armySkill2Attack(int skillId = 0) { }
    public virtual HeroBase lockMonster() { return null; }
    public virtual HeroBase lockFrontMonster() { return null; }
    public virtual void setAttackDeg(float angle) { }
    public virtual void movingUp(bool b) { }
    public virtual void movingDown(bool b) { }
    public virtual void updateBajieBar(float per) { }
    public virtual float getHpPercent()
    {
        return 0f;
    }
    /// <summary>
    /// Moves along one axis without consulting canMoving or alive: mDir ±1 is horizontal, ±2
    /// vertical. With b false only that axis's component is zeroed. With b true it is set to the
    /// moving speed with mDir's sign, and facing is updated for horizontal moves only. Example:
    /// mDir -2, speed 5 gives velocity.y = -5 with x kept; any other mDir leaves velocity
    /// unchanged.
    /// </summary>
    public virtual bool setDeadMoving(bool b, int mDir)
    {
        Vector2 setV = mBody.Velocity;
        if (!b)
        {
            switch (mDir)
            {
                case -1:
                case 1:
                    setV.x = 0f;
                    break;
                case -2:
                case 2:
                    setV.y = 0f;
                    break;
            }
        }
        else
        {
            switch (mDir)
            {
                case 1:
                    setV.x = getAttrManager().getMovingSpeed();
                    setDirection(1);
                    break;
                case -1:
                    setV.x = -getAttrManager().getMovingSpeed();
                    setDirection(-1);
                    break;
                case 2:
                    setV.y = getAttrManager().getMovingSpeed();
                    break;
                case -2:
                    setV.y = -getAttrManager().getMovingSpeed();
                    break;
            }
        }
        setVelocity(setV);
        return true;
    }
    /// <summary>
    /// Only starting a move is gated by canMoving; stopping (b false) always goes through. Only the
    /// x component is rewritten, so vertical motion from a jump or gravity survives. Example: speed
    /// 6, mDir 0 and a stored movingDir of -1 give x = -6. Any move or stop also calls
    /// onJiejiuMove, which fails a running rescue.
    /// </summary>
    public virtual bool setMoving(bool b, int mDir = 0)
    {
        if (b && !canMoving())
        {
            return false;
        }
        if (0 == mDir)
        {
            mDir = movingDir;
        }
        moving = b;
        movingDir = mDir;
        Vector2 speedV = mBody.Velocity;
        if (moving)
        {
            speedV.x = getAttrManager().getMovingSpeed() * movingDir;
            SingtonMgr.gameManager.battleReport.addReport(uid, "Moving : x:" + getRPositionX() + " y:" + getRPositionY() + "  sX:" + speedV.x + " sY:" + speedV.y);
        }
        else
        {
            speedV.x = 0;
            // Stopping the local player's hero re-enables key slots 1 and 2, mirroring the Stop
            // setter.
            if (Uid == AppDelegate.UID)
            {
                HeroManger.Instance.keyCanTouch[1] = true;
                HeroManger.Instance.keyCanTouch[2] = true;
            }
            SingtonMgr.gameManager.battleReport.addReport(uid, "NoMoving : x:" + getRPositionX() + " y:" + getRPositionY());
        }
        setVelocity(speedV);
        if (jiejiuNpc)
        {
            onJiejiuMove();
        }
        return true;
    }
    /// <summary>
    /// Order matters. A team 1 hero in an ESCAPE battle with autoRevive off, and any heroType 3,
    /// return true before the alive and buff checks, so callers that need a living hero must check
    /// alive separately, as Jump and downJump do. Otherwise a dead or stopped hero, a
    /// strong-control buff, buff 10022, a positive StopNum, or any buff from the restriction,
    /// forced-movement or float tables blocks movement.
    /// </summary>
    public virtual bool canMoving()
    {
        if (teamId == 1 && SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE && !autoRevive)
        {
            return true;
        }
        if (heroType == 3)
            return true;
        if (!alive || stop || buffManager.isExistStrongControlBuff() || buffManager.getBuffEffect(10022) != 0 || StopNum > 0)
            return false;
        for (int i = 0; i < CommonSkillFactory.RestrictionBuffTypeTb.Count; i++)
        {
            BuffBase tempB = buffManager.getBuffBase(CommonSkillFactory.RestrictionBuffTypeTb[i]);
            if (null != tempB)
                return false;
        }
        for (int i = 0; i < CommonSkillFactory.NormalStrongXYMovementBuffTypeTb.Count; i++)
        {
            BuffBase tempB = buffManager.getBuffBase(CommonSkillFactory.NormalStrongXYMovementBuffTypeTb[i]);
            if (null != tempB)
                return false;
        }
        for (int i = 0; i < CommonSkillFactory.FloatBuffTypeTb.Count; i++)
        {
            BuffBase tempB = buffManager.getBuffBase(CommonSkillFactory.FloatBuffTypeTb[i]);
            if (null != tempB)
                return false;
        }

        return true;
    }
    /// <summary>
    /// Requires alive, not stopped, bCanAttack, and no strong-control or transfiguration buff.
    /// </summary>
    public virtual bool canAttack()
    {
        if (!alive || stop || !bCanAttack || buffManager.isExistStrongControlBuff() || buffManager.isExistTransfigurationBuff())
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Any non-zero listed buff effect, or any buff from the void-control-and-damage table, makes
    /// the hero untargetable, as do death and canBeAttack being false.
    /// </summary>
    public virtual bool ifCanBeAttack()
    {
        if (!alive || !canBeAttack || buffManager.getBuffEffect(10010) != 0 || buffManager.getBuffEffect(57) != 0 || buffManager.getBuffEffect(75) != 0 || buffManager.getBuffEffect(93) != 0 || buffManager.getBuffEffect(10052) != 0)
        {
            return false;
        }
        for (int i = 0; i < CommonSkillFactory.VoidControlAndDamageBuffTypeTb.Count; i++)
        {
            if (buffManager.getBuffEffect(CommonSkillFactory.VoidControlAndDamageBuffTypeTb[i]) != 0)
            {
                return false;
            }
        }
        return true;
    }
    //设置角色的速度=0
    public void resetXYSpeed()
    {
        if (!bUnderHeJinTi)
            mBody.Velocity = Vector2.zero;
    }
    public Vector2 getVelocity()
    {
        return mBody.Velocity;
    }
    public void setVelocity(Vector2 vec)
    {
        if (!bUnderHeJinTi)
        {
            mBody.Velocity = vec;
        }
    }
    /// <summary>
    /// Reads the current velocity first so the y component is preserved; setVelocityY does the same
    /// for x.
    /// </summary>
    public void setVelocityX(float speedX)
    {
        if (!bUnderHeJinTi)
        {
            Vector2 vec = getVelocity();
            vec.x = speedX;
            mBody.Velocity = vec;
        }
    }
    public void setVelocityY(float speedY)
    {
        if (!bUnderHeJinTi)
        {
            Vector2 vec = getVelocity();
            vec.y = speedY;
            mBody.Velocity = vec;
        }
    }
    /// <summary>
    /// Transform coordinates; the getRPosition variants read the physics body, which updateBodyPos
    /// places at the transform plus bodyCollider.offset.
    /// </summary>
    public float getPositionX()
    {
        return transform.position.x;
    }
    public float getPositionY()
    {
        return transform.position.y;
    }
    public float getRPositionY()
    {
        return mBody.Pos.y;
    }
    public float getRPositionX()
    {
        return mBody.Pos.x;
    }
    public Vector2 getRPosition()
    {
        return mBody.Pos;
    }
    /// <summary>
    /// A request for scale 1 is ignored while buff 10009 is active, so the current scale stays in
    /// place. Any other value is applied directly. Example: setGravitySacel(0) always applies;
    /// setGravitySacel(1) under buff 10009 leaves the 0 in place.
    /// </summary>
    public virtual void setGravitySacel(float myGravityScale)
    {
        if (!bUnderHeJinTi)
        {
            if (1 == myGravityScale)
            {
                if (buffManager.getBuffEffect(10009) == 0)
                {
                    mBody.GravitySacel = 1;
                }
            }
            else
            {
                mBody.GravitySacel = myGravityScale;
            }
        }
    }
    public float getGravityScale()
    {
        return mBody.GravitySacel;
    }

    public void setFrontFloorId(int id)
    {
        curFrontFloorId = id;
    }
    /// <summary>
    /// Ends the jump state and spawns a landing effect 0.6 below the transform. It then lets
    /// onTouchGround advance buff 108307, and plays a landing animation on track 2 so the track 0
    /// animation and currentAnimation are untouched. Hero 45 uses a different clip and hero 77
    /// plays none.
    /// </summary>
    public void onJumpGround()
    {
        jumping = false;
        Vector3 pos1 = transform.position;
        GameObject obj1 = SingtonMgr.effectFactory.createEffect("effect_down");
        obj1.name = "effect_down";
        pos1.y = pos1.y - 0.6f;
        obj1.transform.position = pos1;
        onTouchGround();
        if (heroId == 45)
        {
            SetAnimation("fenghuolun", true, 2);
        }
        else if(heroId != 77)
        {
            SetAnimation("special", true, 2);
        } 
    }

    /// <summary>
    /// Moves buff 108307 from step 2 to step 3 on landing; any other step is left alone. The first
    /// check guards against a missing buff manager.
    /// </summary>
    public void onTouchGround()
    {
        if ((bool)buffManager && buffManager.getBuffEffect(108307) > 0)
        {
            BuffBase tempB = buffManager.getBuffBase(108307);
            if (null != tempB && 2 == tempB.Step)
            {
                tempB.Step = 3;
            }
        }
    }
    //设置加载資源
    public void setAnimas(Dictionary<string, string> anis)
    {
        Dictionary<string, string>.Enumerator aiter = anis.GetEnumerator();
        while (aiter.MoveNext())
        {
            if (animas.ContainsKey(aiter.Current.Key))
            {
                animas[aiter.Current.Key] = aiter.Current.Value;
            }
            else
            {
                animas.Add(aiter.Current.Key, aiter.Current.Value);
            }
        }
    }
    /// <summary>
    /// Hides the original skeleton and instantiates a replacement named "skeleton2" under
    /// rotateNode, 0.6 below it. skeletonAnimation is repointed so later SetAnimation calls drive
    /// the new model. An empty resStr_ defaults to "skeleton" plus SkinId, e.g. SkinId 3 gives
    /// "skeleton3". revertSpine finds the replacement by that name.
    /// </summary>
    public void changeSpine(string resStr_ = "",int sid = 0)
    {
        spineObj.SetActive(false);
        string resStr = resStr_ == string.Empty ? "skeleton" + SkinId : resStr_;
        GameObject go = (GameObject)Instantiate(View.ui.getSpineAsset(resStr, sid), new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));
        go.transform.parent = rotateNode;
        go.transform.localPosition = new Vector3(0, -0.6f, 0);
        go.name = "skeleton2";
        skeletonAnimation = (SkeletonAnimation)go.GetComponent<SkeletonAnimation>();
        Vector3 la = go.transform.localScale;
        if (-1 == FaceDir)
        {
            la.x *= -1;
        }
        go.transform.localScale = la;
    }
    /// <summary>
    /// Restores the original skeleton and its color only if it was hidden, then removes any
    /// "skeleton2". Unparenting first matters because Destroy is deferred to the end of the frame:
    /// a later rotateNode.Find in the same frame would otherwise still return it.
    /// </summary>
    public void revertSpine()
    {
        if (!spineObj.activeSelf)
        {
            spineObj.SetActive(true);
            skeletonAnimation = spineObj.GetComponent<SkeletonAnimation>();
            recoveColor();
        }
        Transform tr = rotateNode.Find("skeleton2");
        if (null != tr)
        {
            tr.gameObject.transform.parent = null;
            Destroy(tr.gameObject);
        }
    }
    /// <summary>
    /// The separate alive check is needed because canMoving can return true early for escape-mode
    /// and NPC heroes. Upward speed starts at 14.5 and is scaled by 1 + bufferSub, where bufferSub
    /// is minus the summed jump-reduction buff effects, floored at -1. Example: effects 0.2 and 0.1
    /// give 14.5 × 0.7 = 10.15; a total above 1 gives 0. Moving off also fails a running rescue.
    /// </summary>
    public virtual bool Jump()
    {
        if (!canMoving() || buffManager.getBuffEffect(10009) > 0 || jumping || buffManager.getBuffEffect(10051) != 0)
        {
            return false;
        }

        if (!alive)
        {
            return false;
        }
        // Only preJump is raised here; jumping is cleared and onJumpGround clears it again on
        // landing.
        jumping = false;
        preJump = true;
        if (buffManager.getBuffEffect(57) == 0 && buffManager.getBuffEffect(2160) == 0)
        {
            SetAnimation(animas["jumpAni"], false);
        }
        Vector2 pp = mBody.Velocity;
        pp.y = 14.5f;

        float bufferSub = 0;
        for (int i = 0; i < CommonSkillFactory.SubJumpLengthPerBuffTypeTb.Count; i++)
        {
            bufferSub -= buffManager.getBuffEffect(CommonSkillFactory.SubJumpLengthPerBuffTypeTb[i]);
        }
        bufferSub = Mathf.Max(-1f, bufferSub);
        pp.y = pp.y * (1 + bufferSub);
        this.setVelocity(pp);

        Vector3 pos = transform.position;
        GameObject obj = SingtonMgr.effectFactory.createEffect("effect_jump");
        obj.name = "effect_jump";
        pos.y = pos.y - 0.4f;
        obj.transform.position = pos;
        if (jiejiuNpc)
        {
            onJiejiuMove();
        }
        SingtonMgr.gameManager.battleReport.addReport(uid, "Jump : x:" + mBody.Pos.x + " y:" + mBody.Pos.y);
        return true;
    }
    /// <summary>
    /// Clears the mask bit of body shape 1 so the hero falls through floors until endDownJump
    /// restores Constant.FloorBit. The return value is true whenever canMoving and alive pass, even
    /// if no drop-through started. canDownJump is consumed, so it must be set again before the next
    /// drop.
    /// </summary>
    public virtual bool downJump()
    {
        if (!canMoving())
        {
            return false;
        }
        if (!alive)
        {
            return false;
        }
        if (canDownJump && groundNum >= 1 && downJumpTime == 0)
        {
            mBody.Shapes[1].MaskBit = 0;
            downJumpTime = 0.01f;
            if (SingtonMgr.gameManager.isAllAi)
                downJumpTime = 0.02f;
            canDownJump = false;
        }
        SingtonMgr.gameManager.battleReport.addReport(uid, "DownJump : x:" + mBody.Pos.x + " y:" + mBody.Pos.y);
        return true;
    }

    public void endDownJump()
    {
        mBody.Shapes[1].MaskBit = Constant.FloorBit;
    }
    /// <summary>
    /// Moves before facing, unlike movingRight. Both still turn the hero even when setMoving
    /// refuses the move.
    /// </summary>
    public void turnRight()
    {
        setMoving(true, 1);
        setDirection(1);
        SingtonMgr.gameManager.battleReport.addReport(uid, "TurnRight : x:" + mBody.Pos.x + " y:" + mBody.Pos.y);
    }
    public void turnLeft()
    {
        setMoving(true, -1);
        setDirection(-1);
        SingtonMgr.gameManager.battleReport.addReport(uid, "TurnLeft : x:" + mBody.Pos.x + " y:" + mBody.Pos.y);
    }
    //返回中心，左边，右边距离X平面的距离
    public float getCenterX()
    {
        return MBody.Pos.x;
    }
    /// <summary>
    /// Edges are half of bodyW from the body centre, e.g. Pos.x 10 and bodyW 1 give 9.5 and 10.5.
    /// </summary>
    public float getLeftX()
    {
        return MBody.Pos.x - bodyW / 2;
    }
    public float getRightX()
    {
        return MBody.Pos.x + bodyW / 2;
    }
    public void movingRight()
    {
        setDirection(1);
        setMoving(true, 1);
        SingtonMgr.gameManager.battleReport.addReport(uid, "MovingRight : x:" + getRPositionX() + " y:" + getRPositionY());
    }
    public void movingLeft()
    {
        setDirection(-1);
        setMoving(true, -1);
        SingtonMgr.gameManager.battleReport.addReport(uid, "MovingLeft : x:" + getRPositionX() + " y:" + getRPositionY());
    }

    /// <summary>
    /// Starts from RecoveryHp truncated to an integer and applies modifiers in a fixed order:
    /// multipliers, then the buff manager's percent and flat bonuses, then the reduction table
    /// (type 1 scales by 1 - Effect, type 2 subtracts Effect). Example: RecoveryHp 10.7 gives 10;
    /// with buffs 10023 and 10026 it becomes 20, then 4. When Constant.bNoAutoRecoveryHP is set the
    /// hp is not added, but the report still logs the value.
    /// </summary>
    public void recoveryBlood()
    {
        float val = (int)getAttrManager().RecoveryHp;
        if (noDamageTime >= 2f)
        {
            float reVal = buffManager.getBuffEffect(18);
            if (reVal != 0)
            {
                val = val * (1 + reVal / 100);
            }
        }
        if (buffManager.getBuffEffect(10023) != 0)//中毒
        {
            val *= 2;
        }
        if (buffManager.getBuffEffect(10026) != 0)//重伤
        {
            val *= 0.2f;
        }
        if (buffManager.getBuffEffect(78) != 0 && weaponState == 2)
        {
            val *= 2;
        }
        if (buffManager.getBuffEffect(10042) != 0)//脆弱
        {
            val *= 1 + buffManager.getBuffEffect(10042) / 100;
        }
        if (getAttrManager().HeroType == 2)//坦克类英雄被狙击
        {
            if (buffManager.getBuffEffect(10047) != 0)//中毒
            {
                val *= 2;
            }
            if (buffManager.getBuffEffect(10048) != 0)//重伤
            {
                val *= 0.5f;
            }
        }
        if (buffManager.getBuffEffect(2120) != 0)//乐福
        {
            val *= 1 + buffManager.getBuffEffect(2120) / 100;
        }
        float preP = 0;
        float preV = 0;
        buffManager.GetAddRecoveryEffect(out preP, out preV);
        if (preP > 0)
        {
            val *= 1 + preP / 100;
        }
        if (preV > 0)
        {
            val += preV;
        }
        for (int i = 0; i < CommonSkillFactory.SubRecoveryHpBuffTypeTb.Count; i++)
        {
            BuffBase tempB = buffManager.getBuffBase(CommonSkillFactory.SubRecoveryHpBuffTypeTb[i]);
            if (tempB != null)
            {
                switch (tempB.EffectType)
                {
                    case 1:
                        val *= 1f - (float)tempB.Effect;
                        break;
                    case 2:
                        val -= (float)tempB.Effect;
                        break;
                }
            }
        }
        if (!Constant.bNoAutoRecoveryHP)
        {
            getAttrManager().addHp(val);
        }
        SingtonMgr.gameManager.battleReport.addReport(uid, "RecoveryBlood : hp:" + val);
    }
    /// <summary>
    /// On the first call it looks up the dun_di and dun_lang children and caches the renderer, so
    /// those children must exist. The fill is shield hp over max shield hp, e.g. 30 of 120 gives
    /// 0.25; the panel hides once this reaches 0 or below.
    /// </summary>
    public void updateHDBloodBar()
    {
        if (null == dunSpr)
        {
            dunBloodPanel = base.transform.Find("dun_di").gameObject;
            dunBloodPanel.active = true;
            base.transform.Find("dun_lang").gameObject.active = true;
            dunSpr = base.transform.Find("dun_lang").GetComponent<SpriteRenderer>();
            dunSpr.material.SetFloat("_Progress", 0);
            Utils.resetShaders(dunSpr.transform);
        }
        float per = (float)getAttrManager().CarHuDunHp / (float)getAttrManager().maxCarHuDunHp;
        dunSpr.material.SetFloat("_Progress", per);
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
    /// Skipped while keepAnimation is set, except for hero 52's movement clips. Repeating the
    /// current clip does nothing, but currentAnimation only records track 0, so calls on other
    /// tracks compare against track 0's clip. For team 1 on track 0, jump and death clear every
    /// track and other clips clear track 0; then the target track is cleared and the new clip set.
    /// </summary>
    public void SetAnimation(string anim, bool loop, int tag = 0)
    {
        if (!keepAnimation || (heroId == 52 && (anim == "backwalk" || anim == "run" || anim == "generalidle")))
        {
            if (currentAnimation != anim)
            {
                if (TeamId == 1 && tag == 0)
                {
                    if (anim == animas["jumpAni"] || anim == animas["deathAni"])
                    {
                        skeletonAnimation.state.ClearTracks();
                    }
                    else
                    {
                        skeletonAnimation.state.ClearTrack(0);
                    }
                }
                skeletonAnimation.state.ClearTrack(tag);

                skeletonAnimation.state.SetAnimation(tag, anim, loop);

                if (tag == 0)
                {
                    currentAnimation = anim;
                }
            }
        }
    }

    /// <summary>
    /// Queues a clip after the current one on the track; unlike SetAnimation it has no exception
    /// for hero 52 under keepAnimation.
    /// </summary>
    public void AddAnimation(string anim, bool loop, int tag = 0, float delay = 0.0f)
    {
        if (!keepAnimation)
        {
            skeletonAnimation.state.AddAnimation(tag, anim, loop, delay);
        }
    }

    public void ClearAnimation(int tag = 0)
    {
        skeletonAnimation.state.ClearTrack(tag);
    }
    /// <summary>
    /// Overwrites rotateNode's x scale with exactly dir, so the node's base x scale must have
    /// magnitude 1. For hero 75, spirit objects are mirrored to match while their scale magnitude
    /// is kept.
    /// </summary>
    public void setDirection(int dir)
    {
        if (faceDir == dir)
        {
            return;
        }
        faceDir = dir;
        Vector3 scale = rotateNode.transform.localScale;
        scale.x = dir;
        rotateNode.transform.localScale = scale;
        if (heroId == 75)
        {
            HeroController hc = this as HeroController;
            if (hc != null)
            {
                for (int i = 0; i < hc.GuanYuSpiritObjCtrlArr.Count; i++)
                {
                    Vector3 s = hc.GuanYuSpiritObjCtrlArr[i].MGameObject.transform.localScale;
                    s.x = FaceDir * Mathf.Abs(s.x);
                    hc.GuanYuSpiritObjCtrlArr[i].MGameObject.transform.localScale = s;
                }
            }
        }
    }
    public void updateHate(float delaTime)
    {
        // Timers stop counting once at or below zero but are never removed here, so the table only
        // grows with distinct uids.
        Dictionary<string, HateInfo>.ValueCollection vc = hateUids.Values;
        Dictionary<string, HateInfo>.ValueCollection.Enumerator ite = vc.GetEnumerator();
        while (ite.MoveNext())
        {
            if (ite.Current.hateTime > 0f)
            {
                ite.Current.hateTime -= delaTime;
            }
        }
    }
    /// <summary>
    /// A repeat hit from the same uid refreshes the timer to 5 seconds rather than adding a second
    /// entry.
    /// </summary>
    public void addHate(string hUid)
    {
        if (hateUids.ContainsKey(hUid))
        {
            hateUids[hUid].hateTime = 5f;
        }
        else
        {
            HateInfo his = new HateInfo();
            his.hateTime = 5f;
            hateUids.Add(hUid, his);
        }
    }
    /// <summary>
    /// Must be called after moving the transform directly, as calInnerGroundTime does, or the
    /// physics body stays at the old spot.
    /// </summary>
    public void updateBodyPos()
    {
        mBody.Pos = new Vector2(transform.position.x + bodyCollider.offset.x, transform.position.y + bodyCollider.offset.y);
    }
    /// <summary>
    /// Keeps the skeleton's current alpha and re-tints it; buff 30002's tint wins over 30004, and
    /// neither gives white.
    /// </summary>
    public void recoveColor()
    {
        float alpha = skeletonAnimation.skeleton.A;
        Color color = Color.white;
        if (buffManager.getBuffEffect(30002) != 0)
        {
            color = new Color(0.2f, 1.0f, 0.5f);
        }
        else if (buffManager.getBuffEffect(30004) != 0)
        {
            color = new Color(1.0f, 0.5f, 0.5f);
        }
        color.a = alpha;
        skeletonAnimation.skeleton.SetColor(color);
    }
    //解救进度
    public void updateJiejiuPro(float per)
    {
        // Uses the rescue bar, so initKuangProgress2 must have run first.
        kuangPro2.material.SetFloat("_Progress", per);
    }
    public JKPaotaiController jKPaotaiController=null;

    /// <summary>
    /// Four bar slots, each filled by its initKuangProgress variant: 1 for collecting, 2 for
    /// rescuing, 3 for mechanisms, 4 for reviving.
    /// </summary>
    public GameObject kuangProObj = null;
    public SpriteRenderer kuangPro = null;
    public SpriteRenderer kuangProBg = null;

    public GameObject kuangProObj2 = null;
    public SpriteRenderer kuangPro2 = null;
    public SpriteRenderer kuangProBg2 = null;

    public GameObject kuangProObj3 = null;
    public SpriteRenderer kuangPro3 = null;
    public SpriteRenderer kuangProBg3 = null;

    public GameObject kuangProObj4 = null;
    public SpriteRenderer kuangPro4 = null;
    public SpriteRenderer kuangProBg4 = null;

    public GameObject saveQuan = null;
    public GameObject helpMe = null;

    public bool showClickMonster = false;

    public bool isWaKuang = false;//是否正在挖矿
    public bool isJiuren = false;
    /// <summary>
    /// Non-null while a rescue runs; setMoving and Jump call onJiejiuMove, which reports a failure
    /// to this NPC.
    /// </summary>
    public Npc jiejiuNpc = null;

    public Kuang waKuang = null;
    public JiGuan jiGuang = null;
    /// <summary>
    /// The teammate being revived; startFuhuo sets its fuhuoing flag and success or failure clears
    /// it.
    /// </summary>
    public HeroBase fuhuoHero = null;
    public float cFuhuoTime = 0;
    public bool fuhuoing = false;
    public GameObject DLAtkTarget = null;
    public float DCZJNoAtkTime = 0f;
    public int DCZJHitCnt = 0;

    public bool LXSUnderUseSkill = false;
    public HeroBase LXSLinkFriend = null;
    public HeroBase LXSLinkEnemy = null;
    public bool bFriendLinkWithLXS = false;
    public float EnemyHadLinkTimeWithLXS = 0f;//在与李逍遥连接的状态下待的时间

    public HeroBase ZhaoYunHeroTarget=null;
    public float ZhaoYunAddBloodPer = 0;
    public GameObject ZhaoYunTargetEffect = null;

    public bool bQSAttackCrite = false;

    public bool XHDDJUnderSkill = false;
    public int XHDDJAtkTargetCnt = 0;
    public List<Vector2> XHDDJTargetPosArr = new List<Vector2>();
    public List<GameObject> XHDDJTargetEffectArr = new List<GameObject>();

    public ObjectController BPLLTimeBomb = null;
    public List<ObjectController> BPLLTimeBombArr = new List<ObjectController>();
    public bool bBPLLTimeBombBeClick = false;
    public bool bBPLLTimeBombBeVoid = false;

    public GameObject Effect_compass_SHDS = null;

    public GameObject AngelLinkWithFriendObj = null;
    public HeroBase AngelLinkWithFriend = null;
    public Ore AngelLinkWithOre = null;
    public HeroBase beAngelLinkWith = null;

    public bool bJKSkillCanTouch = true;

    public void onNearNpc()
    {
        showClickMonster = true;
    }
    public void onFarNpc()
    {
        showClickMonster = false;
    }
    public void onJiejiuMove()
    {
        // Only notifies the NPC; the NPC is then expected to call back jiejiuFail to hide the bar
        // and clear jiejiuNpc.
        if (jiejiuNpc)
        {
            jiejiuNpc.JieJiuFail(this);
        }
    }
    /// <summary>
    /// Fails a running revive directly, without notifying any other object.
    /// </summary>
    public void onFuhuoMove()
    {
        if (fuhuoHero)
        {
            fuhuoFail();
        }
    }
    public void onWakuangHurt()
    {
        if (waKuang)
        {
            waKuang.stopWakuang(this);
        }
    }
    public void onJiGuanHurt()
    {
        if (jiGuang)
        {
            jiGuang.stopWakuang(this);
        }
    }
    public void jiejiuSuccess(int type)
    {
        Debug.Log("解救成功！" + uid);
        kuangProObj2.SetActive(false);
        jiejiuNpc = null;
    }
    public void jiejiuFail()
    {
        Debug.Log("解救失败！" + uid);
        kuangProObj2.SetActive(false);
        jiejiuNpc = null;
    }

    public void startJiejiu(Npc npc)
    {
        Debug.Log("开始解救");
        kuangPro2.material.SetFloat("_Progress", 0);
        kuangProObj2.SetActive(true);
        jiejiuNpc = npc;
    }
    /// <summary>
    /// Requires fuhuoHero to be set. The target is revived before the reference is cleared, because
    /// the reference is needed for the call.
    /// </summary>
    public void fuhuoSuccess()
    {
        Debug.Log("复活成功！" + uid);
        kuangProObj4.SetActive(false);
        fuhuoHero.revive(0);
        fuhuoHero.fuhuoing = false;
        fuhuoHero = null;
    }
    public void fuhuoFail()
    {
        Debug.Log("复活失败！" + uid);
        kuangProObj4.SetActive(false);
        fuhuoHero.fuhuoing = false;
        fuhuoHero = null;
    }

    /// <summary>
    /// Resets the elapsed revive time and bar, and marks the target as being revived so the pair
    /// stay linked until success or failure.
    /// </summary>
    public void startFuhuo(HeroBase hero)
    {
        Debug.Log("开始复活");
        kuangPro4.material.SetFloat("_Progress", 0);
        kuangProObj4.SetActive(true);
        fuhuoHero = hero;
        fuhuoHero.fuhuoing = true;
        cFuhuoTime = 0;
    }
    public void updateKuangPro(float per)
    {
        kuangPro.material.SetFloat("_Progress", per);
    }
    public void updateFuhuoPro(float per)
    {
        kuangPro4.material.SetFloat("_Progress", per);
    }
    public void updateJiguanPro(float per)
    {
        kuangPro3.material.SetFloat("_Progress", per);
    }
    /// <summary>
    /// Counts one collection toward the CollectKuang task before clearing the ore reference.
    /// </summary>
    public void waKuangSuccess(int score)
    {
        Debug.Log("挖矿成功！" + uid);
        kuangProObj.SetActive(false);
        SingtonMgr.gameManager.addTaskNum(GTask.TaskType.CollectKuang, 1);
        waKuang = null;
    }
    public void waKuangFail()
    {
        Debug.Log("挖矿失败！" + uid);
        kuangProObj.SetActive(false);
        waKuang = null;
    }
    public void jiGuanSuccess(int score)
    {
        Debug.Log("机关成功！" + uid);
        kuangProObj3.SetActive(false);
        jiGuang = null;
    }
    public void jiGuanFail()
    {
        Debug.Log("机关失败！" + uid);
        kuangProObj3.SetActive(false);
        jiGuang = null;
    }
    /// <summary>
    /// Builds the collection bar from the kuangProgress effect, 2.5 units above the hero, with fill
    /// 0 and hidden until startCollectKuang. The other variants differ only in effect and slot: 2
    /// and 4 use kuangProgress2, and all are named "kuangProgress".
    /// </summary>
    public void initKuangProgress()
    {
        GameObject go = SingtonMgr.effectFactory.createEffect("kuangProgress");
        kuangPro = go.transform.Find("blood_red").GetComponent<SpriteRenderer>();
        kuangProBg = go.transform.Find("blood_panel").GetComponent<SpriteRenderer>();
        Utils.resetShaders(kuangPro.transform);
        go.transform.parent = this.gameObject.transform;
        go.transform.localPosition = new Vector3(0f, 2.5f, 0f);
        go.name = "kuangProgress";
        kuangPro.material.SetFloat("_Progress", 0);
        kuangProObj = go;
        kuangProObj.SetActive(false);
    }
    public void initKuangProgress2()
    {
        GameObject go = SingtonMgr.effectFactory.createEffect("kuangProgress2");
        kuangPro2 = go.transform.Find("blood_red").GetComponent<SpriteRenderer>();
        kuangProBg2 = go.transform.Find("blood_panel").GetComponent<SpriteRenderer>();
        Utils.resetShaders(kuangPro2.transform);
        go.transform.parent = this.gameObject.transform;
        go.transform.localPosition = new Vector3(0f, 2.5f, 0f);
        go.name = "kuangProgress";
        kuangPro2.material.SetFloat("_Progress", 0);
        kuangProObj2 = go;
        kuangProObj2.SetActive(false);
    }
    public void initKuangProgress3()
    {
        GameObject go = SingtonMgr.effectFactory.createEffect("kuangProgress");
        kuangPro3 = go.transform.Find("blood_red").GetComponent<SpriteRenderer>();
        kuangProBg3 = go.transform.Find("blood_panel").GetComponent<SpriteRenderer>();
        Utils.resetShaders(kuangPro3.transform);
        go.transform.parent = this.gameObject.transform;
        go.transform.localPosition = new Vector3(0f, 2.5f, 0f);
        go.name = "kuangProgress";
        kuangPro3.material.SetFloat("_Progress", 0);
        kuangProObj3 = go;
        kuangProObj3.SetActive(false);
    }
    public void initKuangProgress4()
    {
        GameObject go = SingtonMgr.effectFactory.createEffect("kuangProgress2");
        kuangPro4 = go.transform.Find("blood_red").GetComponent<SpriteRenderer>();
        kuangProBg4 = go.transform.Find("blood_panel").GetComponent<SpriteRenderer>();
        Utils.resetShaders(kuangPro4.transform);
        go.transform.parent = this.gameObject.transform;
        go.transform.localPosition = new Vector3(0f, 2.5f, 0f);
        go.name = "kuangProgress";
        kuangPro4.material.SetFloat("_Progress", 0);
        kuangProObj4 = go;
        kuangProObj4.SetActive(false);
    }
    /// <summary>
    /// Creates the save ring at the hero's origin, hidden until shown.
    /// </summary>
    public void initSaveQuan()
    {
        GameObject go = SingtonMgr.effectFactory.createEffect("saveQuan");
        go.transform.parent = this.gameObject.transform;
        go.transform.localPosition = new Vector3(0f, 0f, 0f);
        go.name = "saveQuan";
        saveQuan = go;
        saveQuan.SetActive(false);
    }
    /// <summary>
    /// Places the help marker 1 unit above the hero, hidden until shown.
    /// </summary>
    public void initHelpMe()
    {
        GameObject go = SingtonMgr.effectFactory.createEffect("helpme");
        go.transform.parent = this.gameObject.transform;
        go.transform.localPosition = new Vector3(0f, 1f, 0f);
        go.name = "helpme";
        helpMe = go;
        helpMe.SetActive(false);
    }
    /// <summary>
    /// Resets and shows the collection bar; initKuangProgress must have run first.
    /// </summary>
    public void startCollectKuang(Kuang kuang)
    {
        Debug.Log("start");
        kuangPro.material.SetFloat("_Progress", 0);
        kuangProObj.SetActive(true);
        waKuang = kuang;
    }
    public void startCollectJiguan(JiGuan jiGuang)
    {
        kuangPro3.material.SetFloat("_Progress", 0);
        kuangProObj3.SetActive(true);
        this.jiGuang = jiGuang;
    }
    /// <summary>
    /// The task type travels in the message's hp field and pos in dir, under control code 401.
    /// </summary>
    public void preSendSpecialTask(int ty, int pos)
    {
        BattleMsg msg = new BattleMsg();
        msg.uid = Uid;
        msg.ctrl = 401;
        msg.dir = pos;
        msg.hp = ty;
        MsgManager.Instance.sendBattleSyncCheck(msg);
    }

    /// <summary>
    /// Vector2.Angle is unsigned (0 to 180), so the result is negated when the other hero is lower,
    /// giving a signed angle from the positive x axis. Example: self at (0,0) and other at (1,-1)
    /// give 45, returned as -45. A null target falls back to 0 or 180 by facing.
    /// </summary>
    public float calDegWithOtherHero(HeroBase hc)
    {
        HeroBase fj = hc;
        if (null != fj)
        {
            Vector2 v = fj.getRPosition() - getRPosition();
            float deg = Vector2.Angle(v, Vector2.right);
            if (getRPositionY() - fj.getRPositionY() > 0.00001f)
            {
                deg = 0 - deg;
            }
            return (deg);
        }
        return (FaceDir == 1 ? 0 : 180);
    }
    /// <summary>
    /// Same signed-angle rule, measured against the object's physics body; a null object or body
    /// falls back to facing.
    /// </summary>
    public float calDegWithObjectController(ObjectController objCtrl)
    {
        ObjectController fj = objCtrl;
        if (null != fj && null != fj.MBody)
        {
            Vector2 v = fj.MBody.Pos - getRPosition();
            float deg = Vector2.Angle(v, Vector2.right);
            if (getRPositionY() - fj.MBody.Pos.y > 0.00001f)
            {
                deg = 0 - deg;
            }
            return (deg);
        }
        return (FaceDir == 1 ? 0 : 180);
    }
    /// <summary>
    /// Same signed-angle rule for an ore.
    /// </summary>
    public float calDegWithOtherOre(Ore ore)
    {
        Ore fj = ore;
        if (null != fj)
        {
            Vector2 v = fj.getRPosition() - getRPosition();
            float deg = Vector2.Angle(v, Vector2.right);
            if (getRPositionY() - fj.getRPositionY() > 0.00001f)
            {
                deg = 0 - deg;
            }
            return (deg);
        }
        return (FaceDir == 1 ? 0 : 180);
    }
    //如果attack在背后，则返回true
    public bool isAttackBehindMyBack(HeroBase attack)
    {
        // Equal x positions, a null attacker, or a facing other than ±1 all count as not behind.
        bool flag = false;
        if (null != attack)
        {
            switch (FaceDir)
            {
                case 1:
                    if (getRPositionX() > attack.getRPositionX())
                    {
                        flag = true;
                    }
                    break;

                case -1:
                    if (getRPositionX() < attack.getRPositionX())
                    {
                        flag = true;
                    }
                    break;
                default:
                    break;
            }
        }
        return flag;
    }
    /// <summary>
    /// After 2 accumulated seconds inside ground, moves the hero to the map's revive point for
    /// revivePos and syncs the physics body. Needs a "foreGround" object carrying a Map. The timer
    /// only grows while the flag is set and is reset after the move.
    /// </summary>
    protected void calInnerGroundTime(float deltTime)
    {
        if (_bInnerGround)
        {
            _fInnerGroundTime += deltTime;
            if (_fInnerGroundTime >= 2f)
            {
                GameObject map = GameObject.Find("foreGround");
                Vector3 vec = map.GetComponent<Map>().getRevivePos(revivePos);
                transform.position = vec;
                updateBodyPos();
                _fInnerGroundTime = 0f;
                _bInnerGround = false;
            }
        }
    }

    //调试绘制碰撞体
    private void OnDrawGizmos()
    {
        // Editor-only view: each rectangle shape is drawn centred on the body position with the
        // rectangle's size; other shape types are not drawn.
        if (mBody != null)
        {
            foreach (BaseShape shapeItem in mBody.Shapes)
            {
                if (shapeItem.MShapeType == ShapeType.Rect)
                {
                    RectShape r = shapeItem as RectShape;
                    Gizmos.color = Color.red;
                    Vector3 center = new Vector3(mBody.Pos.x, mBody.Pos.y, 0);
                    Vector3 size = new Vector3(r.MRect.width, r.MRect.height, 0);
                    Gizmos.DrawWireCube(center, size);
                }
            }
        }
    }
}
