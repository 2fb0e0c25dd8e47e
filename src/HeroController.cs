/*
 * Sets up and holds the state of one battle hero that is driven by a Spine skeleton and a custom
 * physics body. Awake attaches the attribute, skill, buff and gun components, reads the
 * Rigidbody2D and a BoxCollider2D, and picks the collision masks. init, which needs Awake to have
 * run and the hero and skin ids already set, loads the skeleton, hooks bone rotation into Spine's
 * update, builds the physics shapes from the collider's size, and adds per-hero effects and
 * battle-mode progress bars. initData or initBossData then pass game data to the buff, attribute
 * and skill managers. The many public fields at the end hold per-hero skill state for the rest of
 * the partial class, and several values use anti-cheat obscured types.
 */
using System;
using System.Collections.Generic;
using protocol;
using Spine.Unity;
using Spine;
using UnityEngine;
using Random = UnityEngine.Random;
using CodeStage.AntiCheat.ObscuredTypes;

/**
 * 玩家控制器
 */
[RequireComponent(typeof(SkeletonAnimation), typeof(Rigidbody2D))]
public partial class HeroController : HeroBase, IPhysicsEvent
{
    /// <summary>
    /// Used only for skin 2005: init finds it under "blood_red", and updateBloodBar writes the HP
    /// fraction into its material's _Progress value.
    /// </summary>
    public SpriteRenderer bloodSpr;
    public SpriteRenderer bloodSprBg;

    /// <summary>
    /// Created by AddComponent in Awake and hidden from the inspector, so a value set in the editor
    /// is not used.
    /// </summary>
    [HideInInspector]
    public HeroAttr attrManager = null;

    [HideInInspector]
    public HeroSkill skillManager = null;

    [HideInInspector]
    public Rigidbody2D body;

    [HideInInspector]
    public GunController gunCtrl;

    private bool movingY;
    /// <summary>
    /// Set in init from a bone name chosen by HeroId or SkinId; UpdateGunRotation adds three
    /// quarters of boneRotate to it.
    /// </summary>
    private Spine.Bone zsBone;
    private Spine.Bone ysBone;
    private Spine.Bone stBone;
    private Spine.Bone touBone;

    private ObscuredFloat crossCsmTime = 0;
    /// <summary>
    /// Starts at 1 and is used by every init-data method as the key into BaseData.AiIsBaseMap, so
    /// RankId must be set before those calls.
    /// </summary>
    private ObscuredInt rankId = 1;
    private ObscuredInt maxRankId = 1;
    /// <summary>
    /// Obscured types keep these numbers encoded in memory; reads and writes go through implicit
    /// conversions, as the properties below do.
    /// </summary>
    public ObscuredFloat deadTime = 0;

    public HeroAttr AttrManager
    {
        get
        {
            return attrManager;
        }
    }

    public HeroSkill SkillManager
    {
        get
        {
            return skillManager;
        }
    }

    public ObscuredInt RankId
    {
        get
        {
            return rankId;
        }
        set
        {
            rankId = value;
        }
    }

    public ObscuredInt MaxRankId
    {
        get
        {
            return maxRankId;
        }
        set
        {
            maxRankId = value;
        }
    }

    public bool MovingY
    {
        get
        {
            return movingY;
        }
    }


    // 兵符技能
    private ObscuredInt armySkill1 = 1000;
    private ObscuredInt armySkill2 = 1001;
    
    public ObscuredInt ArmySkill1
    {
        get
        {
            return armySkill1;
        }

        set
        {
            armySkill1 = value;
        }
    }

    public ObscuredInt ArmySkill2
    {
        get
        { 
            return armySkill2;
        }

        set
        {
            armySkill2 = value;
        }
    }

    /// <summary>
    /// These overrides let code that only holds a HeroBase reach this hero's managers, gun and
    /// copy.
    /// </summary>
    public override HeroBuff getBuffManager()
    {
        return buffManager;
    }

    public override HeroAttr getAttrManager()
    {
        return attrManager;
    }

    public override HeroSkill getSkillManager()
    {
        return skillManager;
    }

    public override GunController getGun()
    {
        return gunCtrl;
    }

    public override GameObject getCopyHero()
    {
        return copyHero;
    }

    /// <summary>
    /// Returns a value on a 0 to 100 scale: updateBloodBar divides it by 100, so 50 becomes a
    /// shader progress of 0.5.
    /// </summary>
    public override float getHpPercent()
    {
        return attrManager.getHpPercent();
    }

    private void Awake()
    {       
        // Maps role keys such as "idleAni" and "skillAni" to animation names; init reads "idleAni"
        // and overwrites "skillAni" for HeroId 6.
        animas = new Dictionary<string, string>();
        setAnimas(HeroConfig.animas1);
        
        // init assigns a sound clip to this source, so the GameObject needs an AudioSource before
        // init runs.
        audioSource = this.GetComponent<AudioSource>();
        hateUids = new Dictionary<string, HateInfo>();
        attrManager = this.gameObject.AddComponent<HeroAttr>();
        skillManager = this.gameObject.AddComponent<HeroSkill>();
        // The skill manager gets its owner here, before any initData call reaches
        // skillManager.init.
        skillManager.setOwner(this);
        // 添加状态Buff
        buffManager = this.gameObject.AddComponent<HeroBuff>();
        // 武器管理器
        gunCtrl = this.gameObject.AddComponent<GunController>();

        body = this.gameObject.GetComponent<Rigidbody2D>();
        // Takes the second BoxCollider2D on the object, so the object needs at least two of them
        // or this indexing throws.
        bodyCollider = this.gameObject.GetComponents<BoxCollider2D>()[1];

        // 角色旋转节点，用来调整角色方向
        rotateNode = transform.Find("rotateNode");
        
        // Gravity is off and the collider is disabled because movement and collision run through
        // the PhysicsWorld body made in init, which takes its size and offset from this collider.
        body.gravityScale = 0;
        bodyCollider.enabled = false;

        // 受用户产生的物理碰撞 
        aliveMaskBit = Constant.BulletBit + Constant.PropBit + Constant.SensorBit + Constant.HitObjBit + Constant.JudianBit + Constant.GroundSensorBit;
        
        deadMaskBit = 0;
    }

    public override void updateBloodBar()
    {
        // Only skin 2005 has this bar; for other skins, and when bloodSpr is missing, the call
        // does nothing.
        if (SkinId == 2005)
        {
            if (bloodSpr != null)
            {
                var percent = getAttrManager().getHpPercent();
                bloodSpr.material.SetFloat("_Progress", percent / 100.0f);
            }
        }
    }

    /// <summary>
    /// Needs SkinId, HeroId, Uid, teamId, isCopy, aiModel and flagId to be set first; the skeleton
    /// must be instantiated before its bones are looked up and before UpdateLocal is hooked.
    /// </summary>
    public void init()
    {
        if (SkinId == 2005)
        {
            bloodSpr = transform.Find("blood_red").GetComponent<SpriteRenderer>();
            bloodSprBg = transform.Find("blood_panel").GetComponent<SpriteRenderer>();

            Utils.resetShaders(bloodSpr.transform);
        }
        heroType = 1;
        atkTimes = 0;
        atkTimes1 = 0;
        preAtkTimes = 0;
        recAtkTimes = 0;
        
        // Takes entry 1 of this hero's sound list, so HeroConfig.SoundResDic must hold the hero id
        // with at least two entries.
        audioSource.clip = View.ui.getAudioClip(HeroConfig.SoundResDic[(int)HeroId][1]);

        if ((int)HeroId == 6)
        {
            animas["skillAni"] = "jqr_sq";
        }
        
        // The prefab name joins "skeleton" and the skin id, for example SkinId 86 gives
        // "skeleton86"; both branches pass the same skin id as the second argument.
        var skeletonPrefabName = "skeleton" + SkinId;
        if (SkinId == 2005)
        {
            skeletonPrefab = View.ui.getSpineAsset(skeletonPrefabName, 2005);
        }
        else
        {
            skeletonPrefab = View.ui.getSpineAsset(skeletonPrefabName, SkinId);
        }

        GameObject spineObj = Instantiate(skeletonPrefab, new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));
        spineObj.transform.parent = rotateNode;
        // The skeleton sits 0.6 below the rotate node, or 1.2 below it for skin 2005, which also
        // gets its own skill object list.
        spineObj.transform.localPosition = new Vector3(0f, -0.6f, 0f);
        if (SkinId == 2005)
        {
            spineObj.transform.localPosition = new Vector3(0f, -1.2f, 0f);
            skillObjCtrls = new List<ObjectController>();
        }
        spineObj.name = "skeleton";

        // Spine初始化
        this.spineObj = spineObj;
        skeletonAnimation = spineObj.GetComponent<SkeletonAnimation>();
        if (Uid == AppDelegate.UID) {
            spineObj.GetComponent<MeshRenderer>().sortingOrder = 1;   //主机排最上
        }

        // The bone that follows the aim is "zuoshangbi" for the listed ids, "hip" for hero 42,
        // "shenti" for hero 46 and "shou" for all others.
        if ((int)HeroId == 25 || SkinId == 86 || SkinId == 88 || SkinId == 124 ||
            (int)HeroId == 34 || SkinId == 129 || (int)HeroId == 47 || (int)HeroId == 49)
        {
            zsBone = skeletonAnimation.skeleton.FindBone("zuoshangbi");
        }
        else if ((int)HeroId == 42)
        {
            zsBone = skeletonAnimation.skeleton.FindBone("hip");
        }
        else if ((int)HeroId == 46)
        {
            zsBone = skeletonAnimation.skeleton.FindBone("shenti");
        }
        else
        {
            zsBone = skeletonAnimation.skeleton.FindBone("shou");
        }
        
        stBone = skeletonAnimation.skeleton.FindBone("shenti");
        touBone = skeletonAnimation.skeleton.FindBone("tou");

        // The handler runs inside Spine's update after the animation has posed the bones, so the
        // rotation is added on top of that pose.
        skeletonAnimation.UpdateLocal += UpdateGunRotation;
        
        // Spine初始化完成

        daoCheckPos = new Vector2(0.65f, 0.08f);

        // Idle loops on track 0, while the effect animations below use track 2 so the two can play
        // at once.
        SetAnimation(animas["idleAni"], true, 0);

        // The body sits at the collider centre: a transform at (2, 1) with offset (0, 0.5) gives
        // (2, 1.5).
        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = this.gameObject;
        mBody.EventDispter = this;
        mBody.IsStatic = false;
        mBody.Pos = new Vector2(transform.position.x + bodyCollider.offset.x, transform.position.y + bodyCollider.offset.y);
        bodyW = bodyCollider.size.x;
        bodyH = bodyCollider.size.y;
        mBody.Width = bodyW;
        mBody.Height = bodyH;

        // The main shape collides with the alive mask; heroes 29, 40 and 75 also get groudBit
        // flagId + 1, and copies get mask 0.
        ShapeInfo shape = new ShapeInfo();
        shape.type = ShapeType.Rect;
        shape.width = bodyCollider.size.x;
        shape.height = bodyCollider.size.y;
        shape.categoryBit = Constant.HeroBit;
        shape.maskBit = (int)aliveMaskBit;
        if ((int)heroId == 29 || (int)heroId == 40 || (int)heroId == 75)
        {
            shape.groudBit = flagId + 1;
        }

        // 分身不与其他物体发生碰撞
        if (isCopy)
        {
            shape.maskBit = 0;
        }

        mBody.createShape(shape);

        // The second shape only tests against the floor and keeps its mask for copies too, so a
        // copy still meets the ground.
        ShapeInfo shape2 = new ShapeInfo();
        shape2.type = ShapeType.Rect;
        shape2.width = bodyCollider.size.x;
        shape2.height = bodyCollider.size.y;
        shape2.categoryBit = Constant.HeroBit;
        shape2.maskBit = Constant.FloorBit;

        if ((int)heroId == 29 || (int)heroId == 40 || (int)heroId == 75)
        {
            shape2.groudBit = flagId + 1;
        }
        mBody.createShape(shape2);

        // In escape battles a third shape acts as a trigger in the JudianBit category that reacts
        // to heroes.
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
        {
            ShapeInfo shape3 = new ShapeInfo();
            shape3.type = ShapeType.Rect;
            shape3.width = bodyCollider.size.x;
            shape3.height = bodyCollider.size.y;
            shape3.categoryBit = Constant.JudianBit;
            shape3.maskBit = Constant.HeroBit;
            shape3.isTrigger = true;

            mBody.createShape(shape3);
        }

        mBody.BodyCollider2D = bodyCollider;

        // The AI gets its owner before its own init, which can then read this hero.
        if (aiModel)
        {
            // 创建AI       
            ai = this.gameObject.AddComponent<HeroAi>();
            ai.owner = this;
            ai.init();
        }

        // 电能条
        if ((int)heroId == 11 || (int)heroId == 29 || (int)heroId == 27 || (int)heroId == 52 ||
            (int)heroId == 38 || (int)heroId == 41 || (int)heroId == 46)
        {
            var diannengbar = SingtonMgr.effectFactory.createEffect("dianneng_bar");
            diannengbar.name = "dianneng_bar";
            diannengbar.transform.parent = this.gameObject.transform;
            diannengSpr = diannengbar.GetComponent<SpriteRenderer>();
            diannengbar.transform.localPosition = new Vector3(-diannengSpr.bounds.size.x / 2 * 1.5f, 0.9f, 0f);
            Vector3 sacle = diannengSpr.transform.localScale;
            sacle.x = 0;
            sacle.y = 1.5f;
            diannengSpr.transform.localScale = sacle;
            
        }
        // 护盾
        if ((int)heroId == 21)
        {
            var dunName = "jmx_dun";
            if (SkinId == 39)
            {
                dunName = "jmx_dun2";
            }else if (SkinId == 197)
            {
                dunName = "effect_dun_QJJ197";
            }
            skillExtraObj = SingtonMgr.effectFactory.createEffect(dunName);
            skillExtraObj.transform.parent = rotateNode;
            skillExtraObj.transform.localPosition = new Vector3(0.8f, -.1f, 0f);
            skillExtraObj.name = dunName;
            skillExtraObj.SetActive(false);
        }
        else if ((int)heroId == 25)
        {
            skillAtcs = new List<AttackController>();
        }
        else if ((int)heroId == 26)
        {
            var dunName = "effect_zf_dun";
            if (SkinId == 62)
            {
                dunName = "effect_zf_dun_62";
            }else if (SkinId == 162)
            {
                dunName = "effect_zf_dun_162";
            }
            skillExtraObj = SingtonMgr.effectFactory.createEffect(dunName);
            skillExtraObj.transform.parent = rotateNode;
            skillExtraObj.transform.localPosition = new Vector3(.5f, -0f, 0f);
            skillExtraObj.name = dunName;
            skillExtraObj.SetActive(false);
        }
        // 剑 枪
        else if ((int)heroId == 28)
        {
            var dunName = "effect_lj_jian_63";
            skillExtraObj = SingtonMgr.effectFactory.createEffect(dunName);
            skillExtraObj.transform.parent = rotateNode;
            skillExtraObj.transform.localPosition = new Vector3(0f, 0f, 0f);
            skillExtraObj.name = dunName;
            var qiangName = "effect_lj_qiang_63";
            skillObj = SingtonMgr.effectFactory.createEffect(qiangName);
            skillObj.transform.parent = rotateNode;
            skillObj.transform.localPosition = new Vector3(0f, 0f, 0f);
            skillObj.name = qiangName;
            skillObj.SetActive(false);

            skillObjCtrls = new List<ObjectController>();
        }
        else if ((int)heroId == 29)
        {
            if (SkinId == 73)
            {
                skillExtraObj = SingtonMgr.effectFactory.createEffect("effect_wk_yun_73");
                skillExtraObj.transform.parent = rotateNode;
                skillExtraObj.transform.localPosition = new Vector3(-0.22f, -.6f, 0f);
                skillExtraObj.name = "effect_wk_yun_73";

                // 特效 粒子
                parObj = SingtonMgr.effectFactory.createEffect("wk_particle");
                parObj.transform.parent = rotateNode;
                parObj.transform.localPosition = new Vector3(0, -.5f, 0f);
            }

            // 分身
            GameObject copyObj = Instantiate(skeletonPrefab, new Vector3(0, 0, 0),
                Quaternion.Euler(new Vector3(0, 0, 0)));
            copyObj.transform.localPosition = new Vector3(transform.position.x, transform.position.y - 0.6f, 0);
            copyObj.name = "skeleton_copy";
            copyObj.GetComponent<SkeletonAnimation>().skeleton.A = 0.5f;
            copyObj.SetActive(false);

            skillObj = copyObj;

            skillObjCtrls = new List<ObjectController>();
        }
        else if ((int)HeroId == 45)
        {
            // Every skin but 217 gets particles, and the fenghuolun animation loops on track 2.
            if (SkinId != 217)
            {
                // 特效 粒子
                parObj = SingtonMgr.effectFactory.createEffect("nz_particle");
                parObj.transform.parent = rotateNode;
                parObj.transform.localPosition = new Vector3(0, -.5f, 0f);
            }
            SetAnimation("fenghuolun", true, 2);
        }
        else if ((int)heroId == 32)
        {
            jKPaotaiController = new JKPaotaiController(this);
        }
        else if ((int)heroId == 34)
        {
            parObj = SingtonMgr.effectFactory.createEffect("yj_particle");
            parObj.transform.parent = rotateNode;
            parObj.transform.localPosition = new Vector3(0, -.5f, 0f);
            // The particles are created stopped, so skill code must start them.
            parObj.GetComponent<ParticleSystem>().Stop();
        }
        else if ((int)heroId == 46)
        {
            // Hero 46 starts with a full energy value of 100, and the bar is redrawn to match.
            diannengVal = 100;
            updateDiannengBar();
        }

        // Special-task battles add two progress displays; escape battles add four displays only
        // for team 1.
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK)
        {
            initKuangProgress();
            initKuangProgress2();
        }
        else if(SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && (int)teamId == 1)
        {
            initKuangProgress3();
            initKuangProgress4();

            initSaveQuan();

            initHelpMe();
        }

        // Heroes 45 and 77 are skipped; 45 already loops fenghuolun on track 2, which "special"
        // would replace.
        if ((int)heroId != 45 && (int)heroId != 77)
        {
            SetAnimation("special", true, 2);
        }
        
        // Team 1 faces direction 1 and every other team faces -1.
        setDirection((int) teamId == 1 ? 1 : -1);
    }
    
    public void changeHero()
    {
        HeroManger.Instance.changeHero(this);
    }

    /// <summary>
    /// The buff manager is set up before the attribute manager; copies get attributes but no
    /// skills, and non-copies get the two skills from Skill1 and Skill2.
    /// </summary>
    public void initData(HeroBaseVo heroData, protocol.BattleData data, bool isCopy = false)
    {        
        this.mheroData = heroData;
        this.mdata = data;

        aiParam = BaseData.AiIsBaseMap[(int)rankId];

        // 初始化Buff管理对象
        buffManager.init();
        
        // 初始化属性模块管理
        attrManager.init(this, heroData, data, isCopy);
        if (!isCopy)
        {            
            // 初始化技能模块管理
            List<SkillBaseVo> skillDatas = new List<SkillBaseVo>();
            skillDatas.Add(BaseData.SkillBaseMap[heroData.Skill1]);
            skillDatas.Add(BaseData.SkillBaseMap[heroData.Skill2]);            
            skillManager.init(skillDatas, heroData, data);       
        }
    }
    
    /// <summary>
    /// Same steps as the HeroBaseVo overload, but mheroData and mdata are left unchanged.
    /// </summary>
    public void initData(HeroChallengeBaseVo heroData, protocol.BattleData data, bool isCopy = false)
    {
        aiParam = BaseData.AiIsBaseMap[(int)rankId];
        buffManager.init();
        attrManager.init(this, heroData, data, isCopy);
        if (!isCopy)
        {
            List<SkillBaseVo> skillDatas = new List<SkillBaseVo>();
            skillDatas.Add(BaseData.SkillBaseMap[heroData.Skill1]);
            skillDatas.Add(BaseData.SkillBaseMap[heroData.Skill2]);
            skillManager.init(skillDatas, heroData, data);
        }
    }

    /// <summary>
    /// A boss always gets skills 1 to 4, and skills 5 and 6 only when not 0: Skill5 = 0 with Skill6
    /// set gives five skills. Copies skip skills and set isCopyBoss, and isBoss is set in both
    /// cases.
    /// </summary>
    public void initBossData(ArmyBossBaseVo heroData, protocol.BattleData data, bool isCopy = false)
    {
        this.mdata = data;
        aiParam = BaseData.AiIsBaseMap[(int)rankId];
        buffManager.init();
        Debug.LogWarning(heroData);
        
        attrManager.initBoss(this, heroData, data, isCopy);

        if (!isCopy)
        {
            List<SkillBaseVo> skillDatas = new List<SkillBaseVo>();
            skillDatas.Add(BaseData.SkillBaseMap[heroData.Skill1]);
            skillDatas.Add(BaseData.SkillBaseMap[heroData.Skill2]);
            skillDatas.Add(BaseData.SkillBaseMap[heroData.Skill3]);
            skillDatas.Add(BaseData.SkillBaseMap[heroData.Skill4]);
            if (heroData.Skill5 != 0)
            {
                skillDatas.Add(BaseData.SkillBaseMap[heroData.Skill5]);
            }

            if (heroData.Skill6 != 0)
            {
                skillDatas.Add(BaseData.SkillBaseMap[heroData.Skill6]);
            }
            skillManager.initBoss(skillDatas, heroData, data);
        }
        else
        {
            isCopyBoss = true;
        }

        isBoss = true;
    }

    /// <summary>
    /// Aim angle in degrees that UpdateGunRotation spreads over the arm, body and head bones.
    /// </summary>
    public float boneRotate = 0;

    /// <summary>
    /// Skins above 2000 are skipped. Angles of 270 or more wrap to negative, so 300 becomes -60,
    /// giving the arm -45 and the body and head -15 each.
    /// </summary>
    public void UpdateGunRotation(SkeletonRenderer skeletonRenderer)
    {
        if (SkinId > 2000) return;
        
        var rotate = boneRotate;

        if (rotate >= 270)
        {
            rotate = rotate - 360;
        }
        
        zsBone.Rotation += rotate * 3 / 4;
        stBone.Rotation += rotate / 4;
        touBone.Rotation += rotate / 4;
    }

    public GameObject copyHero;
    public Vector3 csmPos;
    public bool preMove;
    public HeroBaseVo mheroData;
    public protocol.BattleData mdata;
    /// <summary>
    /// Creates nothing: if a copy exists, its HeroController is told to use its skill, so copyHero
    /// must carry that component.
    /// </summary>
    public void createCopyHero()
    {
        if (null != copyHero)
        {
            copyHero.GetComponent<HeroController>().useSkill();
        }
    }

    public bool preCreateCopyHero = false;
    private List<Ore> tempOres;

    /// <summary>
    /// Attack counters that init resets to 0.
    /// </summary>
    public int atkTimes;
    public int atkTimes1;
    public int recAtkTimes;
    public int preAtkTimes;
    public float checkZbTime;

    private int _secondSkillLoadingTimeCallFuncId;
    public BattleUserVo battleUserVo;

    public SkeletonAnimation HuaMulanFalcon;
    public bool HuaMulanFalconCanAttack;
    public bool HuaMulanFalconAttacking;
    public HeroBase HuaMulanFalconTarget;
    private int HuaMulanFalconTargetFunId;

    public HeroBase JCDPController = null;
    public HeroBase JCDPBeSkillTarget;
    public Tower JCDPBeSkillTargetTower = null;
    public Ore JCDPBeSkillTargetOre = null;
    public float JCDPSkillCDBeforeUseBeSkill;
    public int JCDPSkillAttackNum;

    public bool bJiangZiyaTianPos;
    public bool bJiangZiyaDiPos;
    public bool bJiangZiyaRenPos;
    public int nJiangZiyaNormalAtkTimes;
    public float nJiangZiyaMoveLen;
    public int nJiangZiyaMaxNormalAtkTimes;
    public float nJiangZiyaMaxMoveLen;
    public GameObject JiangZiyaTianEffect;
    public GameObject JiangZiyaDiEffect;
    public GameObject JiangZiyaRenEffect;
    public GameObject JiangZiyaSwordEffect;
    public bool bJiangZiyaSwordShowing;

    public GameObject LQSDoubleLongSp;
    public float LQSRecoveryBloodNum=0;
    public float LQSSuckSkillDamageNum = 0;

    public ObjectController monkBeSkillObjectController;
    public bool bSHDSCanUseSkill = false;

    public ObjectController seaSoldierShareObjectController;

    #region 三太子技能方法
    public int nThirdDragonPrinceCallFuncId;
    public GameObject targetOfDragonGunThirdDragonPrince;
    public GameObject effectOfTargetThirdDragonPrince;
    public ThirdDragonPrinceBulletController thirdDragonPrinceBullet;
    public ThirdDragonPrinceFlyBackBulletController thirdDragonPrinceflyBackBullet;
    public List<GameObject> effectDragonYuanThirdDragonPrinceArr;
    #endregion

    #region 狼人医生外控英雄
    public HeroBase WolvesDocSkillTargetHero = null;
    public Tower WolvesDocSkillTargetTower = null;
    public Ore WolvesDocSkillTargetOre = null;
    public List<GameObject> WolvesDocBeSkillBloodKnifeArr;
    public int WolvesDocBloodKnifeNum;
    public bool WolvesDocBloodKnifeFly;
    #endregion

    public List<ObjectController> WuKongSecondSkillObjControllerArr;
    public GameObject wuKongThirdSkillObj;

    /// <summary>
    /// Hero-specific flags and counters stored in obscured form, with the defaults given here.
    /// </summary>
    public ObscuredBool bThirdDragonPrinceNoramAtkNoticTip = true;
    public ObscuredBool bThirdDragonPrinceHadNomalAtk = false;
    public ObscuredBool bThirdDragonPrinceUnderOnrush = false;
    public ObscuredBool bThirdDragonPrinceCatchNormalAtkOnrush = false;
    public ObscuredBool bThirdDragonPrinceUnderDragonGunAtk = false;
    private ObscuredInt nThirdDragonPrinceGetDragonYuan = 0;
    public ObscuredInt nThirdDragonPrinceDragonGunAtkCnt = 0;

    #region 关羽技能方法
    public List<ObjectController> GuanYuSpiritObjCtrlArr = new List<ObjectController>();
    /// <summary>
    /// Starts at 1, not 0.
    /// </summary>
    public int GuanYuStoreSpiritNum = 1;
    #endregion

    #region 冰猎技能方法
    public ObscuredBool bIceHunterInnerEddy = false;
    public ObscuredInt IceHunterAddAdPenCnt = 0;
    public ObscuredBool bIceHunterHadUseSecondSkill = false;
    #endregion

    #region 吕布火浪技能方法
    public List<ObjectController> LvBuHuoLangArr = new List<ObjectController>();
    #endregion

    /// <summary>
    /// Hero-specific blood and shield amounts with their maximums, plus the effect objects that
    /// display them.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat TSSurplusBlood;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat TSMaxBlood;
    public GameObject TSBloodBallSp;
    public GameObject TSHudunEffectSp;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt TSShieldNum;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt TSMaxShieldNum;
}
