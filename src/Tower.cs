/*
 * Models one battlefield tower. Awake finds the child sprites and calls init, which sizes a static
 * rectangular physics body and builds a TowerAttr from the base table entry for towerType; Start
 * then registers the tower in the map's towerDic under its team and Id. An outside caller drives
 * mUpdate with a frame delta, and it runs countdowns for explosion, regeneration, target locking,
 * firing, beams, damage reduction and damage over time. Enemy bullets reach getHurt through
 * onContactBegin; getHurt reduces hp and, at zero, calls dead to unlock the next tower, award
 * score and grant rewards. Towers of the border camp start dead and hidden, and resetData brings
 * them back.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The tower is the event receiver of its own physics body (set in init), and of the contact
/// callbacks only onContactBegin does any work.
/// </summary>
public class Tower : MonoBehaviour, IPhysicsEvent {
    public TowerAttr towerAttr;

    private bool attacking = false;
    private bool alive = true;

    ObscuredFloat attackDeg = 0f;
    // 表示碉堡升级，散发红光
    ObscuredInt strongLv = 0;
    // 碉堡射线生效时间,最大10秒
    public ObscuredFloat sheXianTime = 0f; public ObscuredFloat sheXianInitTime = 5f;

    /// <summary>
    /// Seconds between death and realDead. mUpdate counts it down only while alive is false, and
    /// after realDead it is set to 0.9, so the countdown starts over for as long as the tower stays
    /// dead.
    /// </summary>
    public ObscuredFloat preBaozhaTime = 0.7f;
    /// <summary>
    /// Seconds until the next lockMonster call. It is reset to 0.1 after each call, so retargeting
    /// runs about ten times a second.
    /// </summary>
    public ObscuredFloat attackCheckTime = 0.1f;
    /// <summary>
    /// Firing cooldown. It keeps counting down after attacking turns false, so a cooldown already
    /// started still reaches zero and calls fire, which does nothing when there is no live target.
    /// </summary>
    ObscuredFloat curAtcDelay = 0f;
    /// <summary>
    /// Accumulates frame time until it reaches one second, which triggers recoveryBlood.
    /// </summary>
    ObscuredFloat recoveryTime = 0f;

    /// <summary>
    /// Raised by one each time a type 3 tower's beam window ends. Example: level 1 gives DamageMult
    /// 2 and a beam y scale of 2 * 1.3 = 2.6.
    /// </summary>
    ObscuredFloat shexianLv = 0f;//射线伤害倍率为1+shexianLv

    /// <summary>
    /// Fraction of incoming damage removed in getHurt as (1 - mianshang). updateDunOpacity
    /// recomputes it every 0.5 s and caps it at 1.
    /// </summary>
    public ObscuredFloat mianshang = 0f;
    /// <summary>
    /// Accumulator for the 0.5 s period of updateDunOpacity.
    /// </summary>
    public ObscuredFloat mianshangUpdate = 0f;

    /// <summary>
    /// Countdown to the next addTowerBuffToHero call. It is reset to 0.2 after each call.
    /// </summary>
    public ObscuredFloat checkHeroBuffTime = 0.2f;//对友军检测周围英雄是否添加了碉堡周围免伤buff

    /// <summary>
    /// When this countdown expires, mUpdate returns the child named "effect_gcs2" to the pool. It
    /// runs for every tower type, not only attacking ones.
    /// </summary>
    public ObscuredFloat attackDownTime = 0f;
    public ObscuredFloat attackDownPer = 0.5f;

    /// <summary>
    /// While mianshangBuffTime is positive, updateDunOpacity adds mianshangBuffEffect to mianshang.
    /// When the time runs out, the effect drops to 0.
    /// </summary>
    public ObscuredFloat mianshangBuffTime = 0f;
    public ObscuredFloat mianshangBuffEffect = 0f;

    /// <summary>
    /// Damage-over-time state. Every getHurtTime seconds, measured by curGetHurtTime, getHurtCtrl
    /// is passed to getHurt again. While getHurtNum is non-zero, SetDurativeAttackCtrl ignores new
    /// controllers.
    /// </summary>
    public ObscuredFloat curGetHurtTime = 0f;
    public ObscuredFloat getHurtTime = 0f;
    public ObscuredFloat getHurtNum = 0f;

    /// <summary>
    /// Created in init and shared with the physics world. The position getters and collision checks
    /// read the body, not the transform.
    /// </summary>
    private PhysicsBody mBody;
    public int Id;
    public int TeamId;
    //属于哪个区域的碉堡,1/2/3-其实就是该碉堡在towerDic中的key.
    public int curFloorId;
    //碉堡类型: 基中/防区/射线/总基地
    public int towerType;
    /// <summary>
    /// Collision box size picked in init from the map and towerType, then copied to both the body
    /// and its shape.
    /// </summary>
    public ObscuredFloat bodyW;
    public ObscuredFloat bodyH;
    //唯一ID
    private string uid;

    //当前碉堡可否被攻击，只有射击塔逻辑会改变这个状态
    public bool canBeAttack = false;

    //射击塔锁定的怪物
    public HeroController targetMonster;

    //碉堡受击特效
    public SpriteRenderer bloodSpr;

    //碉堡精灵
    public Transform towerTransform;
    //圆圈的transform，挂载子弹发射器
    public Transform quanTransform;
    //碉堡的护盾罩
    public Transform dunTransform;
    //用来管理子弹的碉堡组件
    public List<ShexianController> shexianList;

    //射线特性用到的怪物数组
    public List<HeroController> targets;

    //碉堡亮灯精灵
    public List<Transform> lightSprs;


    /// <summary>
    /// One-shot requests. mUpdate clears each flag on the next frame and runs the matching
    /// creation, even when the tower is dead, because this happens before the alive check.
    /// </summary>
    public bool preCreateBox = false;
    public bool preCreateRocket = false;
    //title精灵
    public SpriteRenderer tileSprite;

    /// <summary>
    /// Only tower types 4 to 7 have a title asset. Any other type ends the switch with titleSprite
    /// null, which clears the title sprite.
    /// </summary>
    public void changeTitle() {
        Sprite titleSprite = null;
        switch (towerType) {
            case 4:
                titleSprite = View.scene.getPaiweiAsset("title_4");
                break;
            case 5:
                titleSprite = View.scene.getPaiweiAsset("title_5");
                break;
            case 6:
                titleSprite = View.scene.getPaiweiAsset("title_6");
                break;
            case 7:
                titleSprite = View.scene.getPaiweiAsset("title_7");
                break;
        }
        tileSprite.sprite = titleSprite;
    }

    /// <summary>
    /// Ring position captured once in init. fire aims and spawns bullets from it; lockMonster,
    /// lockMonsters and addTowerBuffToHero read the ring's live position instead.
    /// </summary>
    public Vector2 quanPos;

    public AttackController getHurtCtrl;

    /// <summary>
    /// Seconds left of boosted regeneration. While it is positive in a ranked battle, recoveryBlood
    /// triples the heal.
    /// </summary>
    public float recoveryUp = 0f;

    public bool Alive {
        get { return alive; }
        set { alive = value; }
    }
    public bool Attacking {
        get { return attacking; }
        set { attacking = value; }
    }
    public ObscuredFloat AttackDeg {
        get { return attackDeg; }
    }
    public ObscuredInt StrongLv {
        get { return strongLv; }
        set { strongLv = value; }
    }
    public PhysicsBody MBody {
        get { return mBody; }
    }
    /// <summary>
    /// Start overwrites this with "Tower_{TeamId}_{Id}"; for example, team 1 tower 2 becomes
    /// "Tower_1_2".
    /// </summary>
    public string Uid {
        get { return uid; }
        set { uid = value; }
    }

    /// <summary>
    /// TeamId must already be set when Awake runs, because the branch below depends on it. The
    /// child lookups must come before init, which uses bloodSpr and quanTransform.
    /// </summary>
    void Awake() {
        towerTransform = transform.Find("tower");
        quanTransform = towerTransform.Find("tower_quan");
        bloodSpr = towerTransform.Find("blood_red").GetComponent<SpriteRenderer>();
        shexianList = new List<ShexianController>();


        //不是Border则创建灯光数组
        if (TeamId != (int)HeroCampType.BORDER) {
            // Three indicator lights start hidden. strongLvUp turns on the first strongLv of them.
            lightSprs = new List<Transform>();
            lightSprs.Add(towerTransform.Find("tower_light_small1"));
            lightSprs.Add(towerTransform.Find("tower_light_small2"));
            lightSprs.Add(towerTransform.Find("tower_light_small3"));
            lightSprs[0].gameObject.SetActive(false);
            lightSprs[1].gameObject.SetActive(false);
            lightSprs[2].gameObject.SetActive(false);

            // The shield sprite exists only for non-border towers; updateDunOpacity changes its
            // alpha.
            dunTransform = towerTransform.Find("tower_hudun");
        }
        else {
            // Border towers start dead. Start also hides them and disables their body until
            // resetData revives them.
            alive = false;//Border默认为死亡状态
            tileSprite = transform.Find("title").gameObject.GetComponent<SpriteRenderer>();
        }



        init();
    }

    void Start() {
        // towerDic[TeamId] is keyed by Id; Dictionary.Add throws if another tower of the same team
        // already holds that Id.
        SingtonMgr.gameManager.GameMap.towerDic[TeamId].Add(Id, this);
        uid = string.Format("Tower_{0}_{1}", TeamId, Id);

        if (TeamId == (int)HeroCampType.BORDER) {
            // The border tower is switched off after registering, so other code can still find it
            // through towerDic.
            mBody.Active = false;
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Chooses the blood bar sprite by comparing the tower's team with the local player's team. It
    /// then sets attackability, builds the static physics body and its box, and loads attributes
    /// for towerType.
    /// </summary>
    public void init() {
        if (TeamId == (int)SingtonMgr.gameManager.MyTeamId) {
            bloodSpr.sprite = View.scene.getBattleSpriteAsset("blood");
        }
        else {
            bloodSpr.sprite = View.scene.getBattleSpriteAsset("blood_red");
        }

        // Other tower types stay unattackable until dead() on a neighbouring tower sets
        // canBeAttack.
        if (towerType == 1 || TeamId == (int)HeroCampType.BORDER) {//基地、总基地始终默认为可攻击状态
            canBeAttack = true;
        }
        else if (towerType == 3) {
            // Only type 3 towers get a target list, which the multi-beam code in lockMonsters and
            // fireShexian fills and empties.
            targets = new List<HeroController>();
        }

        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gameObject;
        mBody.EventDispter = this;
        mBody.IsStatic = true;

        //重设shader
        Utils.resetShaders(bloodSpr.transform);

        // On battle14, types 1 and 2 get a taller box (2 x 5, shifted 0.4 down); on other maps
        // they get 2 x 4 centred on the transform. Smaller towers use 2 x 2 shifted 1 down.
        if (Model.battleVo.battleMap == "battle14") {
            if (towerType == 3) {//Border碰撞盒
                bodyW = 2.5f;
                bodyH = 5;
                mBody.Pos = new Vector2(transform.position.x, transform.position.y - 0.4f);
            }
            else if (towerType == 1 || towerType == 2) {
                bodyW = 2f;
                bodyH = 5;
                mBody.Pos = new Vector2(transform.position.x, transform.position.y - 0.4f);
            }
            else {
                bodyW = 2f;
                bodyH = 2;
                mBody.Pos = new Vector2(transform.position.x, transform.position.y - 1f);
            }
        }
        else {
            if (towerType == 3) {//Border碰撞盒
                bodyW = 2.5f;
                bodyH = 5;
                mBody.Pos = new Vector2(transform.position.x, transform.position.y - 0.4f);
            }
            else if (towerType == 1 || towerType == 2) {
                bodyW = 2f;
                bodyH = 4;
                mBody.Pos = new Vector2(transform.position.x, transform.position.y);
            }
            else if (towerType == (int)TowerType.BORDER) {//物资车碰撞盒子
                bodyW = 2f;
                bodyH = 3;
                mBody.Pos = new Vector2(transform.position.x, transform.position.y - 1f);
            }
            else {
                bodyW = 2f;
                bodyH = 2;
                mBody.Pos = new Vector2(transform.position.x, transform.position.y - 1f);
            }
        }
        mBody.Width = bodyW;
        mBody.Height = bodyH;

        ShapeInfo s1 = new ShapeInfo();
        s1.type = ShapeType.Rect;
        s1.width = bodyW;
        s1.height = bodyH;
        // The tower shares the hero category and reports contacts only with bullets and props.
        s1.categoryBit = Constant.HeroBit;
        s1.maskBit = Constant.BulletBit + Constant.PropBit;
        mBody.createShape(s1);

        //添加数据到碉堡中
        FortBaseVo towerData = BaseData.FortBaseMap[towerType];
        // initData creates a new TowerAttr, while resetData re-initialises the existing one.
        initData(towerData);

        // quanTransform is set in Awake, so this check mainly guards a prefab that lacks the ring
        // child.
        if (quanTransform != null) {
            quanPos = new Vector2(quanTransform.position.x, quanTransform.position.y);
        }
    }

    public void initData(FortBaseVo towerData) {
        //初始化碉堡属性
        towerAttr = new TowerAttr(this, towerData);
        updateBloodBar();
    }

    /// <summary>
    /// Revives the tower with a new type. It reinitialises attributes, refills the blood bar and
    /// reactivates the body and objects. For any type other than 9, the tower sprite comes from
    /// junbeiRes[towerType - 4], so type 4 uses index 0.
    /// </summary>
    public void resetData(int type) {
        FortBaseVo towerData = BaseData.FortBaseMap[type];
        towerType = type;
        //重置碉堡属性
        towerAttr.init(towerData);
        updateBloodBar();

        alive = true;
        mBody.Active = true;
        gameObject.SetActive(true);
        // realDead and dead hide the "tower" child, so it must be shown again on revival.
        transform.Find("tower").gameObject.SetActive(true);
        if (type != 9) {
            towerTransform.GetComponent<SpriteRenderer>().sprite = View.scene.getPaiweiAsset(Constant.junbeiRes[towerType - 4]);
        }

        if (TeamId == (int)HeroCampType.BORDER) {
            changeTitle();
        }
    }

    /// <summary>
    /// Steps before the alive check (the death countdown and the pending box or rocket) also run
    /// for dead towers. Everything after the check runs only while alive. Targeting, firing, beams,
    /// reduction refresh and ally buffs run only for towerType 3 or lower.
    /// </summary>
    public void mUpdate(float deltTime) {

        //碉堡死亡销毁
        if (!alive && preBaozhaTime > 0) {
            preBaozhaTime -= deltTime;
            if (preBaozhaTime <= 0) {
                realDead();
                preBaozhaTime = 0.9f;
            }
        }
        //创建武装军备箱
        if (preCreateBox) {
            preCreateBox = false;
            createJunBeiBuff3();
        }
        //轰天雷
        if (preCreateRocket) {
            preCreateRocket = false;
            createJunBeiBuff4(targetMonster);
        }

        if (!alive) return;
        //碉堡回血 1秒周期恢复血量
        if (recoveryTime < 1) {
            recoveryTime += deltTime;
            if (recoveryTime >= 1) {
                recoveryTime = 0;
                recoveryBlood();
            }
        }

        //判断是否是攻击碉堡, 三个进攻碉堡和Border碉堡
        if (towerType <= 3) {
            //锁定目标
            if (attackCheckTime >= 0) {
                attackCheckTime -= deltTime;
                if (attackCheckTime <= 0) {
                    lockMonster();
                    attackCheckTime = 0.1f;
                }
            }

            //发射子弹
            if (attacking || curAtcDelay > 0) {
                curAtcDelay -= deltTime;
                if (curAtcDelay <= 0) {
                    fire();
                    curAtcDelay = towerAttr.ShootDelay;
                }
            }
            //减伤持续效果
            if (mianshangBuffTime > 0) {
                mianshangBuffTime -= deltTime;
                if (mianshangBuffTime <= 0) {
                    mianshangBuffEffect = 0;
                }
            }
            //更新碉堡光圈，用来表示免伤百分比
            if (mianshangUpdate <= 0.5f) {
                mianshangUpdate += deltTime;
                if (mianshangUpdate >= 0.5f) {
                    updateDunOpacity();
                    mianshangUpdate = 0;
                }
            }

            //处理射线碉堡射线为和及时退出射线逻辑
            if (sheXianTime > 0) {
                sheXianTime -= deltTime;
                tryShexianFire();
                //关闭射线，碉堡一定时间后最多攻击一个1次,关闭射线后射线等级加1
                if (sheXianTime <= 0) {
                    if(towerType == 3) {
                        shexianLv++;
                    }
                    closeAllShexian();
                }
            }
            //定时更新免伤光圈
            if (checkHeroBuffTime > 0) {
                checkHeroBuffTime -= deltTime;
                if (checkHeroBuffTime <= 0) {
                    addTowerBuffToHero();
                    checkHeroBuffTime = 0.2f;
                }
            }
        }
        //碉堡周围属性加成计时器
        if (attackDownTime > 0) {
            attackDownTime -= deltTime;
            if (attackDownTime <= 0) {
                attackDownTime = 0;
                Transform bj = transform.Find("effect_gcs2");
                if (null != bj && null != bj.gameObject) {
                    PoolManager.Instance.RecoveryObj(bj.gameObject);
                }
            }
        }

        //计算持续伤害
        if (getHurtCtrl != null && getHurtTime > 0) {
            curGetHurtTime += deltTime;
            if (curGetHurtTime >= getHurtTime) {
                curGetHurtTime = 0;
                getHurt(getHurtCtrl);
            }
        }

        if (recoveryUp > 0) {
            recoveryUp -= deltTime;
        }
    }
    //获取y位置
    public float getRPositionY() {
        return mBody.Pos.y;
    }
    //获取x位置
    public float getRPositionX() {
        return mBody.Pos.x;
    }

    public Vector2 getRPosition() {
        return mBody.Pos;
    }
    //按百分比回血
    public void recoveryBlood() {
        float hpRes = (int)towerAttr.RecoveryHp;
        if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE) {
            if (recoveryUp > 0) {
                hpRes = 3 * hpRes;
            }
        }
        towerAttr.addHp(hpRes);
    }
    //是否在碉堡光圈免伤范围内
    public bool isPosInWarmRange(Vector2 pos) {
        // 所有碉堡的免伤范围改为全屏
        return true;
    }

    //0.5秒调用一次更新光圈
    public void updateDunOpacity() {
        int dbnum = 0;//当前碉堡存活数目
        int fqnum = 0;
        foreach (Tower tower in SingtonMgr.gameManager.GameMap.towerDic[TeamId].Values) {
            if (tower.Alive) {
                if (tower.Id == (int)FortId.SMALL_1 || tower.Id == (int)FortId.SMALL_2) {
                    dbnum++;
                }
                else if (tower.Id == (int)FortId.BIG_1 || tower.Id == (int)FortId.BIG_2) {
                    fqnum++;
                }
            }
        }
        if (Id == (int)FortId.BASE) {//基中碉堡
            // Example at frame 0 with two SMALL and two BIG alive: 0.3 + 0.6 + 600 / 1080 ≈ 1.456,
            // capped to 1. Alpha is mianshang / 0.8.
            mianshang = 0.15f * dbnum + 0.3f * fqnum + (36000 - AppDelegate.curFrame) / 60f / 1080f;//mianshangMax = 1
            if (mianshangBuffEffect > 0) {
                mianshang += mianshangBuffEffect;
            }
            mianshang = Mathf.Min(mianshang, 1f);
            Color tmpColor = dunTransform.GetComponent<SpriteRenderer>().color;
            tmpColor.a = mianshang / 0.8f * 1.0f;
            dunTransform.GetComponent<SpriteRenderer>().color = tmpColor;
        }
        else {                              //防区或Border碉堡
            // Example at frame 0 with two SMALL alive: 0.2 + 600 / 5400 ≈ 0.311, which gives alpha
            // 1 with the divisor below. BIG towers are not counted here.
            mianshang = 0.1f * dbnum + (36000 - AppDelegate.curFrame) / 60f / 5400f;//mianshangMax = 0.311111118888889
            if (mianshangBuffEffect > 0) {
                mianshang += mianshangBuffEffect;
            }
            mianshang = Mathf.Min(mianshang, 1f);
            Color tmpColor = dunTransform.GetComponent<SpriteRenderer>().color;
            tmpColor.a = mianshang / 0.311111118888889f * 1.0f;
            dunTransform.GetComponent<SpriteRenderer>().color = tmpColor;
        }
    }

    //射击子弹
    public void fire() {
        //发射子弹
        if (null != targetMonster && targetMonster.Alive) {
            float bx = quanPos.x;
            float by = quanPos.y;

            //创建子弹
            GameObject obj = SingtonMgr.bulletFactory.createBullet("bullet_tower");
            obj.name = "bullet_tower";

            obj.transform.position = new Vector3(bx, by, 0);
            //设置子弹的方向
            Vector2 dir = targetMonster.getRPosition() - quanPos;
            // Vector2.Angle returns 0 to 180 degrees without a sign. The sign is flipped when the
            // target's body is lower than the tower's transform. Example: dir (3, -4) with the
            // target below gives -53.13°, so the velocity is (0.6, -0.8) times BulletSpeed.
            float angle = Vector2.Angle(dir, Vector2.right);
            if (transform.position.y - targetMonster.MBody.Pos.y > 0.00001f) {
                angle = -angle;
            }
            obj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
            //设置子弹的速度
            AttackController ac = obj.GetComponent<AttackController>();
            BulletController bulletCtrl = ac as BulletController;
            bulletCtrl.setOwnerTower(this);
            float ag = Mathf.Deg2Rad * angle;
            bulletCtrl.setVelocity(towerAttr.BulletSpeed * Mathf.Cos(ag), towerAttr.BulletSpeed * Mathf.Sin(ag));
            bulletCtrl.updateDeg(ag);
            //记录子弹开始坐标
            bulletCtrl.StartPos = new Vector2(bx, by);

            int critValue = 0;            //计算暴击伤害,子弹暴击150%
            // Seeding with the frame number makes the roll repeat exactly for a given frame.
            // Range(0, 100) gives 0 to 99, so Crit 10 passes for 11 of the 100 values.
            UnityEngine.Random.seed = AppDelegate.curFrame;
            int per = UnityEngine.Random.Range(0, 100);
            if (per <= towerAttr.Crit) {
                critValue = 150;
            }

            ac.CritVal = critValue;
        }
    }

    //尝试发射碉堡射线
    public void tryShexianFire() {
        if (Alive) {
            if (towerType == (int)TowerType.PSY) {
                //若当前射线列表无射线，则尝试射击，若有射线则判断目标是否无滤镜，进行关闭
                if (shexianList.Count == 0 && null != targetMonster) {
                    if (Attacking) fireShexian();
                }
                else if (shexianList.Count > 0) {
                    //若目队列超过一个，则说明状态发生变化，关闭当前的射线队列
                    if (null == targetMonster || (targets.Count > 0 && targetMonster != targets[0])) {//不存在目标及多目
                        closeShexian();
                    }
                }
            }
            else if (towerType == 3) {
                if (Attacking) lockMonsters();
            }
        }
    }

    //发送碉堡射线
    public void fireShexian(HeroController hc = null) {
        HeroController curTarget = null == hc ? targetMonster : hc;
        if (null != curTarget && curTarget.Alive) {
            float bx = quanTransform.position.x;
            float by = quanTransform.position.y;
            //创建子弹
            GameObject obj = SingtonMgr.bulletFactory.createBullet("effect_tower_shexian");
            obj.name = "effect_tower_shexian";
            obj.transform.position = new Vector3(bx, by, 0);
            //设置子弹的方向
            Vector3 dir = curTarget.transform.position - quanTransform.position;
            float angle = Vector3.Angle(dir, Vector3.right);
            if (transform.position.y - curTarget.transform.position.y > 0.00001f) {
                angle = -angle;
            }
            obj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
            //设置子弹的速度
            AttackController ac = obj.GetComponent<AttackController>();
            ShexianController sController = ac as ShexianController;
            sController.setOwnerTower(this);
            //记录子弹开始坐标
            sController.StartPos = new Vector2(bx, by);
            //记录锁定怪物
            sController.targetMonster = curTarget;

            if (this.towerType == (int)TowerType.PSY) {
                //给怪物添加一个减速buff
                curTarget.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10014, 0.5f, 1, 0, null), curTarget, null, 0));
            }

            // The beam height rises more slowly than its damage: each level adds 1.0 to the
            // multiplier but 0.3 to the height factor.
            sController.DamageMult = 1f + shexianLv;
            //根据射线等级调整伤害倍率,对应设置高度
            Vector3 obletTransform = sController.transform.localScale;
            obletTransform.y = 2 * (1f + shexianLv * 0.3f);
            sController.transform.localScale = obletTransform;

            //加入射线战斗列表
            shexianList.Add(sController);

            // One charge effect is parented to the ring per beam. The close methods look it up by
            // name, so they recycle the first child with that name rather than the one made with a
            // particular beam.
            GameObject bliter = SingtonMgr.effectFactory.createEffect("effect_tower_zhong");
            bliter.name = "effect_tower_zhong";
            bliter.transform.parent = quanTransform;
            bliter.transform.localPosition = new Vector3();
            targets.Add(curTarget);
        }
    }

    //对碉堡调用，关闭最早射出的射线
    public void closeShexian() {
        if (shexianList.Count > 0) {
            if (towerType == (int)TowerType.PSY) {
                shexianList[0].targetMonster.buffManager.endBuffByType(10014);
            }
            targets.Remove(shexianList[0].targetMonster);
            shexianList[0].recovery();
            shexianList.RemoveAt(0);
            PoolManager.Instance.RecoveryObj(quanTransform.Find("effect_tower_zhong").gameObject);//回收

        }
    }

    //按怪物关闭射线
    public void closeShexian(HeroController hc) {
        ShexianController tt = null;
        for (int i = 0; i < shexianList.Count; i++) {
            if (shexianList[i].targetMonster.Uid == hc.Uid) tt = shexianList[i];
        }
        if (null != tt) {
            if (towerType == (int)TowerType.PSY) {
                tt.targetMonster.buffManager.endBuffByType(10014);
            }
            tt.recovery();
            shexianList.Remove(tt);
            targets.Remove(hc);
        }

        // The charge effect on the ring that belongs to the closed beam is recycled.
        if (null != tt && null != quanTransform.Find("effect_tower_zhong")) {
            PoolManager.Instance.RecoveryObj(quanTransform.Find("effect_tower_zhong").gameObject);//回收
        }
    }
    //关闭所有射线
    public void closeAllShexian() {
        for (int i = 0; i < shexianList.Count; i++) {
            if (null != quanTransform.Find("effect_tower_zhong")) {//关闭射线，调用这个的时候一般会隐藏活着的射线
                PoolManager.Instance.RecoveryObj(quanTransform.Find("effect_tower_zhong").gameObject);//回收
            }
            if (targets.Contains(shexianList[i].targetMonster)) {
                if (towerType == (int)TowerType.PSY) {
                    shexianList[i].targetMonster.buffManager.endBuffByType(10014);
                }
                targets.Remove(shexianList[i].targetMonster);
            }
            shexianList[i].recovery();
        }
        shexianList.Clear();
    }


    //锁定一个怪物
    public void lockMonster() {
        //锁定怪物
        Vector3 quanPos = quanTransform.position;
        if (null != targetMonster && targetMonster.Alive) {
            Vector3 monsterPos = targetMonster.getRPosition();
            float dist = Mathf.Sqrt(Mathf.Pow(quanPos.x - monsterPos.x, 2) + Mathf.Pow(quanPos.y - monsterPos.y, 2));
            if (dist > towerAttr.ShootDis ||
                PhysicsWorld.Instance.RayTest(quanPos, monsterPos, Constant.FloorBit)) {
                targetMonster = null;
                Attacking = false;
            }

        }
        else {
            targetMonster = null;
            Attacking = false;
        }

        if (null == targetMonster) {
            //判断怪物是否在攻击范围内
            foreach(HeroController hc in HeroManger.Instance.heroMaps.Values) {
                if(hc.TeamId != this.TeamId) {
                    if (hc.Alive && !hc.Hide) {
                        Vector3 monsterPos = hc.getRPosition();
                        float dist = Mathf.Sqrt(Mathf.Pow(quanPos.x - monsterPos.x, 2) + Mathf.Pow(quanPos.y - monsterPos.y, 2));
                        if (dist <= towerAttr.ShootDis && !PhysicsWorld.Instance.RayTest(quanPos, monsterPos, Constant.FloorBit)) {
                            targetMonster = hc;
                            Attacking = true;
                        }
                    }
                }
            }
        }
    }

    //碉堡对锁定的英雄进行攻击
    public void lockMonsters() {
        Vector3 quanPos = quanTransform.position;
        foreach (HeroController hc in HeroManger.Instance.heroMaps.Values) {
            if(hc.TeamId != this.TeamId) {
                Vector3 monsterPos = hc.getRPosition();
                float dist = Mathf.Sqrt(Mathf.Pow(quanPos.x - monsterPos.x, 2) + Mathf.Pow(quanPos.y - monsterPos.y, 2));
                //判断目标是否死亡或者是否在攻击范围内,目标已在目标列表中
                if (targets.Contains(hc)) {
                    if (!hc.Alive || dist > towerAttr.ShootDis || PhysicsWorld.Instance.RayTest(quanPos, monsterPos, Constant.FloorBit)) {
                        closeShexian(hc);
                    }
                }
                else {//目标不在列表中
                    if (dist <= towerAttr.ShootDis && !PhysicsWorld.Instance.RayTest(quanPos, monsterPos, Constant.FloorBit)) {
                        fireShexian(hc);
                    }
                }
            }
        }
    }

    //碉堡内英雄免伤buff
    public void addTowerBuffToHero() {
        //锁定怪物
        Vector3 quanPos = quanTransform.position;
        foreach (HeroController hc in HeroManger.Instance.heroMaps.Values) {
            //判断英雄是否为本队
            if (hc.TeamId == this.TeamId) {
                Vector3 monsterPos = hc.getRPosition();
                float dist = Mathf.Sqrt(Mathf.Pow(quanPos.x - monsterPos.x, 2) + Mathf.Pow(quanPos.y - monsterPos.y, 2));
                if (hc.Alive && dist <= towerAttr.ShootDis) {
                    hc.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10019, 1f, 1f, 0f, null), hc, null, 0f));
                }
            }
        }
    }

    //前摇结束，创建加防上攻的盒子
    public void createJunBeiBuff3() {
        UnityEngine.Random.seed = AppDelegate.curFrame;
        int numRes = UnityEngine.Random.Range(1, 4);
        for (int i = 0; i < numRes; i++) {
            GameObject obj = SingtonMgr.effectFactory.createEffect("effect_jubei_buffbox");
            Vector3 pos;
            pos = transform.position;
            obj.transform.position = pos;
            obj.name = "effect_jubei_buffbox";
            ObjectController objCtrl = SingtonMgr.objectFactory.createObject(obj, true);
            objCtrl.Time = 600f;
            //创建物理属性
            PhysicsBody mBody = PhysicsWorld.Instance.createBody();
            mBody.MGameObject = obj;
            mBody.EventDispter = objCtrl;
            mBody.GravitySacel = 1f;
            mBody.IsStatic = false;
            mBody.Pos = new Vector2(pos.x, pos.y);
            //箱子掉落方向及速度
            int xV = UnityEngine.Random.Range(-12, 12);
            int yV = UnityEngine.Random.Range(6, 15);
            mBody.Velocity = new Vector2(xV, yV);

            ShapeInfo s1 = new ShapeInfo();
            s1.type = ShapeType.Rect;
            s1.isTrigger = false;
            s1.width = 0.5f;
            s1.height = 0.5f;
            s1.categoryBit = Constant.PropBit;
            s1.maskBit = Constant.FloorBit + Constant.HeroBit;
            mBody.createShape(s1);

            objCtrl.MBody = mBody;
            // On touching a hero, the box grants buff 10016, shows floating text and returns
            // itself to the pool. On touching ground, its horizontal speed is set to 0 so it stops
            // sliding while keeping its vertical speed.
            objCtrl.contactBeginFunc = (info) => {
                PhysicsBody entity;
                if (info.Body1.Id == mBody.Id) {
                    entity = info.Body2;
                }
                else {
                    entity = info.Body1;
                }
                if (entity.MGameObject.CompareTag("Hero")) {
                    HeroController hero = entity.MGameObject.GetComponent<HeroController>();
                    hero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10016, 1f, 20f, 0f, null), hero, null, 0f));

                    //抛文字
                    DmgDetail detail = new DmgDetail(hero.Uid, string.Empty, 7, 0, string.Format("获得攻防血加成100%"));
                    detail.Pos = hero.transform.position;
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, detail));
                    objCtrl.recovery();
                }
                else if (entity.MGameObject.CompareTag("Ground")) {
                    Vector2 v = mBody.Velocity;
                    v.x = 0;
                    mBody.Velocity = v;
                }
            };
        }
    }

    //前摇结束调用,火箭效果发射
    public void createJunBeiBuff4(HeroController hc) {
        //计算子弹发射位置
        float bx = transform.position.x;
        float by = transform.position.y;

        //设置怪物子弹朝向
        float angle = Mathf.Deg2Rad * 90;

        //创建子弹
        GameObject obj = SingtonMgr.bulletFactory.createBullet("bullet_bdzj_tower");
        obj.name = "bullet_bdzj_tower";
        Vector3 objTrans = obj.transform.localScale;
        objTrans.x = 2f;
        objTrans.y = 2f;
        obj.transform.localScale = objTrans;
        obj.transform.position = new Vector3(bx, by, 0);
        //设置子弹的速度
        AttackController ac = obj.GetComponent<AttackController>();
        RocketController bulletCtrl = ac as RocketController;
        bulletCtrl.setOwner(hc);
        bulletCtrl.ExplosionRes = "effect_dabaozha_bdzj";
        bulletCtrl.rotateAngular = false;
        bulletCtrl.PerDamageTower = 0.2f;

        float speedRes = 15f;
        bulletCtrl.setVelocity(speedRes * Mathf.Cos(angle), speedRes * Mathf.Sin(angle));
        bulletCtrl.updateDeg(angle);
        bulletCtrl.curAngel = 90;
        //记录子弹开始坐标
        bulletCtrl.StartPos = new Vector2(bx, by);
        //设置子弹最长飞行时间
        bulletCtrl.Time = 20f;
        // The rocket and the heal both target the tower with Id 1.
        bulletCtrl.targetTowerId = 1;

        Tower tower = SingtonMgr.gameManager.GameMap.towerDic[hc.TeamId][1];
        GameObject effectMonsterHit = SingtonMgr.effectFactory.createEffect("effect_junbei_jiaxue");
        effectMonsterHit.transform.parent = tower.transform;
        effectMonsterHit.transform.localPosition = new Vector3(0, 0, 0);
        effectMonsterHit.name = "effect_junbei_jiaxue";

        tower.towerAttr.addHpPer(100);

    }


    /// <summary>
    /// Caps strongLv at 3 and turns on lights 0 to strongLv - 1, so a fourth call changes nothing.
    /// It uses lightSprs, which Awake creates only for non-border towers.
    /// </summary>
    public void strongLvUp() {
        strongLv = Mathf.Min(strongLv + 1, 3);
        for (int i = 0; i < strongLv; i++) {
            lightSprs[i].gameObject.SetActive(true);
        }
    }
    //被怪物击中
    public void getHurt(AttackController atkCtrl) {
        if (!Alive) return;

        //若不是防区塔或基中塔，即不可攻击，弹幕击中抛伤害为0
        if (!canBeAttack) {
            DmgDetail detail = new DmgDetail(atkCtrl.Owner.Uid, Id + string.Empty, 6, 0, string.Empty);
            detail.Pos = transform.position;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, detail));
        }
        else {
            float addDtHp = 0;
            float dmgMult = 0;//实际伤害，计算后是个比例数字
            //防区塔或基中塔

            //根据不同的伤害方式计算实际伤害
            if (atkCtrl.PerDamageTower != 0) {
                dmgMult = atkCtrl.PerDamageTower * towerAttr.MaxHp;
            }
            else if (atkCtrl.PerDamage != 0) {
                // Any non-zero PerDamage deals a flat 0.5% of max hp; its own value only selects
                // this branch.
                dmgMult = 0.005f * towerAttr.MaxHp;
            }
            else if (atkCtrl.RealDamage != 0) {
                dmgMult = atkCtrl.RealDamage;
            }
            else {
                dmgMult = BattleCal.calDamage(atkCtrl.Owner.getAttrManager(), towerAttr, atkCtrl);
            }

            // The owner's hook gets the base damage before the range, level and reduction
            // modifiers below.
            atkCtrl.Owner.GetHurtBeforeSubHpByAttacker(atkCtrl, this, dmgMult);
            //是否在碉堡光圈的免伤范围内
            if (!isPosInWarmRange(atkCtrl.StartPos)) {
                dmgMult *= 0.5f;
            }
            //若外围塔被摧毁，则基塔伤害提升100%，攻防血加成100%之上叠加计算
            if (strongLv >= 1) {
                // Rounded up after scaling by (1 - strongLv * junbeiBuff2), then rounded down
                // again by the reduction step below.
                dmgMult = Mathf.CeilToInt(dmgMult * (1f - strongLv * Constant.junbeiBuff2));//上取整
            }
            if (mianshang != 0) {
                dmgMult = Mathf.FloorToInt((1f - mianshang) * dmgMult);
            }

            // Damage of a million or more marks the battle through isZuobi, and it sends one
            // client error report only while hasSendZB is false.
            if (dmgMult >= 1000000) {
                if (!AppDelegate.hasSendZB) {
                    string msg = AppDelegate.getZBPlayerParam(atkCtrl.Owner.Uid, 0, 0);
                    new ClientErrorRqst(msg, (int)ClientUserErrorType.BASE_ERROR).send();

                    AppDelegate.hasSendZB = true;
                }

                AppDelegate.isZuobi = true;
            }

            float subBlood = 0;


            HeroController owner = atkCtrl.Owner as HeroController;

            // Skill hits from an owner with a non-zero buff 120 effect add buff 10056 to the
            // owner. If the owner is a HeroController, it also records this tower and counts the
            // hit.
            if (atkCtrl.isSkill) {
                if (atkCtrl.Owner.buffManager.getBuffEffect(120) != 0) {
                    atkCtrl.Owner.getBuffManager().addBuff(SkillFactory.createBuff(new BuffParam(10056, 1, -1, 0, null), null, atkCtrl.Owner, 0));
                    HeroController hero = atkCtrl.Owner as HeroController;
                    if (hero) {
                        hero.JCDPBeSkillTargetTower = this;
                        hero.JCDPSkillAttackNum += 1;
                    }
                }
            }
            else if ((int)atkCtrl.Owner.HeroId == HeroId.WOLVES_DOC && owner) {
                owner.WolvesDocSkillTargetTower = this;
            }
            // The return value is treated as remaining hp, and 0 or below runs the death path.
            subBlood = towerAttr.subHp(dmgMult);

            //统计碉堡受伤
            SingtonMgr.gameData.updateTowerDamage(atkCtrl.Owner.RUid, dmgMult);

            // Display type 2 is used when the bullet crit or the owner has a crit-up buff;
            // otherwise type 1.
            int showNum = 1;
            if (atkCtrl.CritVal > 0 || atkCtrl.Owner.buffManager.getBuffEffect((int)SubBuff.CRIT_UP) > 0) {
                showNum = 2;
            }
            //抛出伤害信息
            DmgDetail ddetail = new DmgDetail(atkCtrl.Owner.Uid, Id + string.Empty, showNum, dmgMult, string.Empty);
            ddetail.Pos = transform.position;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, ddetail));

            //计算是否死亡，死亡则发死亡事件
            if (subBlood <= 0) {
                ///碉堡死亡对方英雄得分
                dead();

                // Destroying a border tower rewards the team of the bullet's owner. Every type
                // except BORDER adds 10 score, and each type then grants its own team-wide bonus.
                if (TeamId == (int)HeroCampType.BORDER) {//Border基地死亡，给击杀怪物玩家进行加分

                    int addScoreTeamId = atkCtrl.Owner.TeamId;

                    //计算基地名称，统计击杀统计碉堡击杀
                    //统一为攻击方击杀
                    if (towerType != (int)TowerType.BORDER)
                        SingtonMgr.gameManager.addScore(addScoreTeamId, 10);

                    // Border kills are logged with towerType - 3 in the name, so type 4 is logged
                    // as "tower_3_1" for team 3.
                    SingtonMgr.gameData.updateTowerKill(atkCtrl.Owner.RUid, string.Format("tower_{0}_{1}", TeamId, towerType - 3));

                    if (towerType == (int)TowerType.JSD) {
                        foreach (Tower tower in SingtonMgr.gameManager.GameMap.towerDic[atkCtrl.getTeamId()].Values) {
                            tower.strongLvUp();
                        }
                        if (atkCtrl.getTeamId() == (int)SingtonMgr.gameManager.MyTeamId) {
                            Proxy.textTipProxy.addText("我方防御塔属性增强！");
                        }
                        else {
                            Proxy.textTipProxy.addText("敌方防御塔属性增强！");
                        }
                    }
                    else if (towerType == (int)TowerType.JSBZSZ) {
                        //防守方战胜修改队友攻击
                        foreach (HeroController hc in HeroManger.Instance.heroMaps.Values) {
                            if (hc.Alive && hc.TeamId == atkCtrl.getTeamId()) {
                                hc.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10031, 0.1f, 600, 0, null), hc, null, 0));
                            }
                        }
                        if (atkCtrl.getTeamId() == (int)SingtonMgr.gameManager.MyTeamId) {
                            Proxy.textTipProxy.addText("我方队友伤害增强！");
                        }
                        else {
                            Proxy.textTipProxy.addText("敌方队友伤害增强！");
                        }

                    }
                    else if (towerType == (int)TowerType.DBSZ) {
                        //防守方战胜修加碉堡抗伤
                        foreach (HeroController hc in HeroManger.Instance.heroMaps.Values) {
                            if (hc.Alive && hc.TeamId == atkCtrl.getTeamId()) {
                                hc.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10032, 1, 600, 0, null), hc, null, 0));
                            }
                        }
                        if (atkCtrl.getTeamId() == (int)SingtonMgr.gameManager.MyTeamId) {
                            Proxy.textTipProxy.addText("我方队友对碉堡的伤害增强！");
                        }
                        else {
                            Proxy.textTipProxy.addText("敌方队友对碉堡的伤害增强！");
                        }
                    }
                    else if (towerType == (int)TowerType.SCSZ) {
                        //防守方战胜可以加生存
                        foreach (HeroController hc in HeroManger.Instance.heroMaps.Values) {
                            if (hc.Alive && hc.TeamId == atkCtrl.getTeamId()) {
                                hc.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10033, 0.25f, 600, 0, null), hc, null, 0));
                            }
                        }
                        if (atkCtrl.getTeamId() == (int)SingtonMgr.gameManager.MyTeamId) {
                            Proxy.textTipProxy.addText("我方队友受到碉堡的伤害减少！");
                        }
                        else {
                            Proxy.textTipProxy.addText("敌方队友受到碉堡的伤害减少！");
                        }
                    }
                    else if (towerType == (int)TowerType.BORDER) {
                        // Team 1 refills its ore shields and gives its heroes car shield hp from
                        // the base table. Team 2 raises ore damage and gives each live hero 10000
                        // car shield hp.
                        if (addScoreTeamId == 1) {//我方防守方
                            //遍历所有物资车加满血量护盾
                            foreach (Ore ore in SingtonMgr.gameManager.GameMap.OreDic[1].Values) {
                                ore.oreAttr.addHuDunHpPer(100);
                            }

                            //遍历英雄加防御
                            foreach (HeroController hc in HeroManger.Instance.heroMaps.Values) {
                                if (hc.TeamId == 1 && hc.Alive) {
                                    SubBuffBaseVo buffBaseVo = BaseData.SubBuffBaseMap[(int)SubBuffBaseIdConst.CAR_ADD_HP][1300010];
                                    hc.getAttrManager().addCarHuDunHp(buffBaseVo.Effect);
                                }
                            }
                            Proxy.textTipProxy.addText(atkCtrl.Owner.Name + "获取武装军备箱，物资车获得100%血量护盾");
                        }
                        else {
                            //遍历所有物资车，攻击方对物资车伤害提高,持续60秒
                            foreach (Ore ore in SingtonMgr.gameManager.GameMap.OreDic[1].Values) {
                                // Example: an Effect of 30 gives a multiplier of 1 + 30 / 100 =
                                // 1.3, held for 60 seconds.
                                ore.dmgMult = 1f + (float)BaseData.SubBuffBaseMap[(int)SubBuffBaseIdConst.CAR_DOWN][1300003].Effect / 100f;
                                ore.dmgMultTime = 60f;//持续60s
                            }
                            //遍历英雄加血1w
                            foreach (HeroController hc in HeroManger.Instance.heroMaps.Values) {
                                if (hc.TeamId == 2 && hc.Alive) {
                                    hc.getAttrManager().addCarHuDunHp(10000);
                                }
                            }
                            Proxy.textTipProxy.addText(atkCtrl.Owner.Name + "获取武装军备箱，攻击方对物资车伤害提高30%，持续60秒");
                        }
                    }


                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.JunBeiState, new TimeDownInfo(Id, 0)));
                }
                else {
                    //我方或敌方防区塔，统计碉堡击杀
                    string towerName = string.Format("tower_{0}_{1}", TeamId == (int)SingtonMgr.gameManager.MyTeamId ? 1 : 2, towerType);
                    SingtonMgr.gameData.updateTowerKill(atkCtrl.Owner.RUid, towerName);
                }

            }
        }
    }

    //碉堡死亡
    public void dead() {
        //碉堡攻击列表去掉Id碉堡
        if (TeamId < (int)HeroCampType.BORDER) {
            closeAllShexian();

            if (Id == (int)FortId.SMALL_1) {
                SingtonMgr.gameManager.GameMap.towerDic[TeamId][(int)FortId.BIG_1].canBeAttack = true;
            }
            else if (Id == (int)FortId.SMALL_2) {
                SingtonMgr.gameManager.GameMap.towerDic[TeamId][(int)FortId.BIG_2].canBeAttack = true;
            }
            else if (Id == (int)FortId.BIG_1 || Id == (int)FortId.BIG_2) {
                SingtonMgr.gameManager.GameMap.towerDic[TeamId][(int)FortId.BASE].canBeAttack = true;
            }
        }
        alive = false;
        mBody.Active = false;

        //碉堡死亡动画
        if (towerType == 3) {
            transform.Find("tower").gameObject.SetActive(false);
            if (null != transform.Find("tower_dead"))
                transform.Find("tower_dead").gameObject.SetActive(true);

            GameObject __effect = SingtonMgr.effectFactory.createEffect("effect_jidi_baozha");
            __effect.transform.parent = transform.Find("tower_dead");
            __effect.transform.localPosition = new Vector3(-0.18f, 1f, 0);
            __effect.name = "effect_jidi_baozha"; //挂载爆炸effect
        }
        else {
            GameObject tmpBox = SingtonMgr.effectFactory.createEffect("effect_box_baozha");
            tmpBox.transform.parent = towerTransform;
            tmpBox.transform.localPosition = new Vector3(0f, 0.5f, 0);
            tmpBox.name = "effect_box_baozha";
            Transform bj = transform.Find("effect_gcs2");
            if (null != bj && null != bj.gameObject) {
                PoolManager.Instance.RecoveryObj(bj.gameObject);
            }
        }
        //防区和基中塔记录积分
        if (TeamId == 1 || TeamId == 2) {
            int addScoreTeamId = TeamId == 1 ? 2 : 1;
            //存储击杀积分
            int addScore = 0;
            if (towerType == 1 || towerType == 2) {
                addScore = 100;
            }
            else if (towerType == 3) {
                addScore = 1000;
            }
            SingtonMgr.gameManager.addScore(addScoreTeamId, addScore);

            //打开出生门
            int mCsmCount = 0;
            // alive was set false above, so this count includes the current tower. From the second
            // dead tower on, each new death calls enableCsmObj and raises CsmOpen again.
            foreach (System.Collections.Generic.KeyValuePair<int, Tower> kv in SingtonMgr.gameManager.GameMap.towerDic[TeamId]) {
                if (!kv.Value.Alive) {
                    mCsmCount += 1;
                }
            }
            if (mCsmCount >= 2) {
                SingtonMgr.gameManager.GameMap.enableCsmObj();
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CsmOpen, null));
            }
        }
        //Border巡逻队倒计时
        if (TeamId == (int)HeroCampType.BORDER && towerType != (int)TowerType.BORDER) {
            if (Id == 1) {//开启倒计时
                int time = SingtonMgr.gameManager.GameTime;
                if (time < 540) {//小于9分钟
                    int warTime = 0;
                    if (time < 60) {
                        warTime = 60 - time;
                    }
                    else if (time < 120) {
                        warTime = 120 - time;
                    }
                    else if (time < 180) {
                        warTime = 180 - time;
                    }
                    else if (time < 240) {
                        warTime = 240 - time;
                    }
                    else if (time < 300) {
                        warTime = 300 - time;
                    }
                    else if (time < 360) {
                        warTime = 360 - time;
                    }
                    else if (time < 420) {
                        warTime = 420 - time;
                    }
                    else if (time < 480) {
                        warTime = 480 - time;
                    }
                    else if (time < 540) {
                        warTime = 540 - time;
                    }
                    // Reads tower 1 in towerDic[3] and sends the countdown only when that tower is
                    // not alive.
                    if (!SingtonMgr.gameManager.GameMap.towerDic[3][1].Alive) {//关闭巡逻队开始提示，提示在之后才可
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.JunBeiTimeDown, new TimeDownInfo(1, warTime)));
                    }
                }
            }
            else if (Id == 2) {
                int time = SingtonMgr.gameManager.GameTime;
                if (time < 540) {
                    int warTime = 0;
                    if (time < 60) {
                        warTime = 60 - time;
                    }
                    else if (time < 120) {
                        warTime = 120 - time;
                    }
                    else if (time < 180) {
                        warTime = 180 - time;
                    }
                    else if (time < 240) {
                        warTime = 240 - time;
                    }
                    else if (time < 300) {
                        warTime = 300 - time;
                    }
                    else if (time < 360) {
                        warTime = 360 - time;
                    }
                    else if (time < 420) {
                        warTime = 420 - time;
                    }
                    else if (time < 480) {
                        warTime = 480 - time;
                    }
                    else if (time < 540) {
                        warTime = 540 - time;
                    }
                    if (!SingtonMgr.gameManager.GameMap.towerDic[3][2].Alive) {
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.JunBeiTimeDown, new TimeDownInfo(2, warTime)));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides the live sprite, shows the dead one if it exists, and hides the whole object for
    /// border towers. mUpdate calls it when preBaozhaTime runs out.
    /// </summary>
    public void realDead() {
        transform.Find("tower").gameObject.SetActive(false);
        if (null != transform.Find("tower_dead"))
            transform.Find("tower_dead").gameObject.SetActive(true);
        if (TeamId == (int)HeroCampType.BORDER)
            gameObject.SetActive(false);
    }

    /// <summary>
    /// getHpPercent is divided by 100 before being passed to the blood shader. Example: 45 becomes
    /// _Progress 0.45.
    /// </summary>
    public void updateBloodBar() {
        float per = towerAttr.getHpPercent();
        //更新shader
        bloodSpr.material.SetFloat("_Progress", per / 100f);
    }

    /// <summary>
    /// Stores a controller that mUpdate applies again every hurtTimeOnce seconds. It only does so
    /// while getHurtNum is 0, and it does not change getHurtNum itself.
    /// </summary>
    public void SetDurativeAttackCtrl(AttackController attackController, float hurtTimeOnce) {
        if (getHurtNum == 0) {
            getHurtTime = hurtTimeOnce;
            curGetHurtTime = 0;
            getHurtCtrl = attackController; //挂载可以持续作用于碉堡的攻击控制器
        }
    }

    /// <summary>
    /// Once getHurtNum drops to 0 or below, the damage-over-time timer stops and the stored
    /// controller's GameObject is destroyed.
    /// </summary>
    public void RemoveDurativeAttackCtrl() {
        getHurtNum--;
        if (getHurtNum <= 0) {
            getHurtTime = 0;
            curGetHurtTime = 0;
            if (null != getHurtCtrl) {
                Destroy(getHurtCtrl.gameObject);
            }
            getHurtCtrl = null;//将持续作用于碉堡的攻击控制器清空
        }
    }

    /// <summary>
    /// Takes whichever body in the contact is not this tower. A Bullet-tagged body deals damage
    /// only if its controller is not NoDamage, belongs to another team and hits while the tower is
    /// alive.
    /// </summary>
    public void onContactBegin(ConcactInfo info) {
        PhysicsBody entity;
        if (info.Body1.Id == mBody.Id) {
            entity = info.Body2;
        }
        else {
            entity = info.Body1;
        }
        if (entity.MGameObject.CompareTag("Bullet")) {
            //调用碉堡龙笛专门处理碰撞事件的方法
            AttackController bullet = entity.MGameObject.GetComponent<AttackController>();
            if (!bullet.NoDamage && bullet.getTeamId() != TeamId && alive) {
                getHurt(entity.MGameObject.GetComponent<AttackController>());
            }
        }
    }

    /// <summary>
    /// Empty handlers that the physics event interface requires.
    /// </summary>
    public void onContactPre(ConcactInfo info) {
    }
    public void onContactPost(ConcactInfo info) {
    }
    public void onContactEnd(ConcactInfo info) {
    }

    //获取中心点x坐标
    public float getCenterX() {
        return MBody.Pos.x;
    }
    //获取碉堡的X
    public float getPositionX() {
        return transform.position.x;
    }

    /// <summary>
    /// Editor-only debug view: draws each rectangle shape of the body as a red wire box at the body
    /// position.
    /// </summary>
    void OnDrawGizmos() {
        if (mBody != null) {
            for (var i = 0; i < mBody.Shapes.Count; i++) {
                BaseShape shape = mBody.Shapes[i];
                if (shape.MShapeType == ShapeType.Rect) {
                    RectShape rect = shape as RectShape;
                    Gizmos.color = Color.red;
                    Vector3 pos = new Vector3(mBody.Pos.x, mBody.Pos.y, 0);
                    Vector3 size = new Vector3(rect.MRect.width, rect.MRect.height, 0);
                    Gizmos.DrawWireCube(pos, size);
                }
            }
        }
    }
}
