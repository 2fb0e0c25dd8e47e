/*
 * Runs one enemy unit in the custom 2D physics world: Awake wires sprites, components and
 * collision masks, init builds the Spine skeleton and a two-shape physics body, and initData or
 * reInitAttr loads attributes. An outside caller drives mUpdate each frame, which ticks hate,
 * queued buff cleanups, the dead-removal countdown, healing, animation, timed attacks, buffs, the
 * AI and, for a SPECIAL_TASK boss, six skill cooldowns. Damage arrives through onContactBegin or
 * direct getHurt calls, and lethal damage calls dead. Boss skills are BuffBase objects whose
 * callbacks HeroBuff runs, and dead monsters are later reused through preRevive then revive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;
using Spine.Unity;
using UnityEngine;

using random = UnityEngine.Random;
using LitJson;



[RequireComponent(typeof(SkeletonAnimation), typeof(Rigidbody2D))]
public class Monster : HeroBase, IPhysicsEvent
{
    [HideInInspector]
    public MonsterAttr attrManager;
    /// <summary>
    /// 怪物的基础数据
    /// </summary>
    public MonsterBaseVo mheroData;
    /// <summary>
    /// Only assigned in init when aiModel is set, so every aiMonster access further down relies on
    /// that flag.
    /// </summary>
    public MonsterAi aiMonster;
    public SpriteRenderer bloodSpr;
    public SpriteRenderer bloodSprBg;
    /// <summary>
    /// 怪物ID
    /// </summary>
    public int Id;

    public MonsterAttr AttrManager
    {
        get
        {
            return attrManager;
        }
    }

    // Use this for initialization
    void Awake()
    {
        // Both child objects must exist under this transform, since a missing one makes
        // GetComponent run on null and throw.
        bloodSpr = transform.Find("blood_red").GetComponent<SpriteRenderer>();
        bloodSprBg = transform.Find("blood_panel").GetComponent<SpriteRenderer>();
        Utils.resetShaders(bloodSpr.transform);

        animas = new Dictionary<string, string>();
        setAnimas(HeroConfig.monsterAnimas);

        audioSource = GetComponent<AudioSource>();

        hateUids = new Dictionary<string, HateInfo>();

        attrManager = gameObject.AddComponent<MonsterAttr>();
        buffManager = gameObject.AddComponent<HeroBuff>();

        // Takes the second BoxCollider2D on the object, so at least two must be attached. It is
        // disabled at once and is only read for its size and offset when init sizes the physics
        // body.
        bodyCollider = gameObject.GetComponents<BoxCollider2D>()[1];
        rotateNode = transform.Find("rotateNode");
        bodyCollider.enabled = false;

        // The bit constants are combined by addition. The result becomes the mask of the body's
        // first shape while alive, and revive puts it back.
        aliveMaskBit = Constant.BulletBit + Constant.PropBit + Constant.SensorBit + Constant.HitObjBit + Constant.JudianBit;
        // Written into the first shape's mask by dead, onZibao and onEnterDoor, so that shape
        // stops matching bullets, props and sensors.
        deadMaskBit = 0;
    }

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
        return null;
    }

    public override void onAttack(bool flag = false)
    {
    }

    public override void updateBloodBar()
    {
        float per = getAttrManager().getHpPercent();
        // The shader progress is divided by 100, so getHpPercent is read on a 0 to 100 scale; 75
        // percent hp becomes 0.75.
        bloodSpr.material.SetFloat("_Progress", per / 100);
    }

    public override float getHpPercent()
    {
        return attrManager.getHpPercent();
    }

    /// <summary>
    /// Seconds a non-alive monster stays visible before mUpdate hides it. dead resets it to 2,
    /// onZibao to 1 and onEnterDoor to 0.1.
    /// </summary>
    public float deadRemovetime = 2f;
    /// <summary>
    /// Boss攻击步数
    /// </summary>
    public int curAttackStep = 1;
    /// <summary>
    /// Multiplier applied to a boss's skeleton scale, skeleton offset, melee check offset and melee
    /// radius.
    /// </summary>
    public float bossMult = 2f;
    /// <summary>
    /// Boss技能攻击延时时间
    /// </summary>
    public float skillDelay = 1f;

    /// <summary>
    /// Countdown started by preAttack3 or preAttack4; when it crosses zero in mUpdate, fireAttack
    /// runs.
    /// </summary>
    public float attackDelay = 0;
    /// <summary>
    /// One cooldown per boss skill, index 0 to 5 matching useSkill1 to useSkill6; init seeds the
    /// starting values and useSkill re-arms them.
    /// </summary>
    public List<ObscuredFloat> skillCds;

    /// <summary>
    /// 收狂
    /// </summary>
    public bool shouKuang = false;
    /// <summary>
    /// 收狂collider
    /// </summary>
    public Kuang ownerKuang = null;
    /// <summary>
    /// 机关
    /// </summary>
    public JiGuan ownerJiguan = null;

    /// <summary>
    /// 技能停顿时间
    /// </summary>
    public float stopTime = 0;

    public void init(bool isBoss_)
    {
        
        // A new list each call, so re-running init restarts every boss cooldown, for example 25
        // seconds before skill index 0 can fire.
        skillCds = new List<ObscuredFloat>();
        skillCds.Add(25f);
        skillCds.Add(19f);
        skillCds.Add(16f);
        skillCds.Add(22f);
        skillCds.Add(13f);
        skillCds.Add(0);
        isBoss = isBoss_;
        heroType = 2;
        safeDis = 0.3f;
        // SkinId selects the Spine asset: SkinId 3 gives "skeleton2003" and avatar id 2003.
        string skinStr = "skeleton200" + SkinId;
        int avataId = 2000 + SkinId;
        skeletonPrefab = View.ui.getSpineAsset(skinStr, avataId);
        GameObject spineObj1 = (GameObject)Instantiate(skeletonPrefab, new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));
        spineObj1.transform.parent = rotateNode;
        spineObj1.transform.localPosition = new Vector3(0, -0.6f, 0);
        daoCheckPos = new Vector2(0.65f, 0.08f);
        // With bossMult 2 the skeleton doubles in size, its offset goes from -0.6 to -1.2,
        // daoCheckPos becomes (1.3, 0.16) and safeDis goes from 0.3 to 0.6.
        if (isBoss) {
            Vector3 sc = spineObj1.transform.localScale;
            sc.x *= bossMult;
            sc.y *= bossMult;
            spineObj1.transform.localScale = sc;
            spineObj1.transform.localPosition = new Vector3(0, -0.6f * bossMult, 0);
            daoCheckPos=new Vector2(0.65f* bossMult, 0.08f* bossMult);
            safeDis *= 2;
        }


        spineObj1.name = "skeleton";
        spineObj = spineObj1;
        skeletonAnimation = spineObj1.GetComponent<SkeletonAnimation>();
        // animas must already be filled by setAnimas in Awake, or this key lookup throws.
        SetAnimation(animas["idleAni"], true, 0);

        mBody = PhysicsWorld.Instance.createBody();
        mBody.MGameObject = gameObject;
        mBody.EventDispter = this;
        mBody.IsStatic = false;

        // The physics body is centred on the collider's offset from the transform, not on the
        // transform itself.
        mBody.Pos = new Vector2(transform.position.x + bodyCollider.offset.x, transform.position.y + bodyCollider.offset.y);
        bodyW = bodyCollider.size.x;
        bodyH = bodyCollider.size.y;
        mBody.Width = bodyW;
        mBody.Height = bodyH;
        // Shape index 0 is the hit shape; death code rewrites Shapes[0].MaskBit, so this shape has
        // to be created first.
        ShapeInfo aliveSp = new ShapeInfo();
        aliveSp.type = ShapeType.Rect;
        aliveSp.width = bodyCollider.size.x;
        aliveSp.height = bodyCollider.size.y;
        aliveSp.categoryBit = Constant.HeroBit;
        aliveSp.maskBit = aliveMaskBit;
        mBody.createShape(aliveSp);

        // The second shape only collides with floors and its mask is never changed, so a dead
        // monster still lands and slides on the ground.
        ShapeInfo boardSp = new ShapeInfo();
        boardSp.type = ShapeType.Rect;
        boardSp.width = bodyCollider.size.x;
        boardSp.height = bodyCollider.size.y;
        boardSp.categoryBit = Constant.HeroBit;
        boardSp.maskBit = Constant.FloorBit;
        mBody.createShape(boardSp);
        shouKuang = false;
        ownerKuang = null;
        
        // Adds a new MonsterAi component on each init call while aiModel is true.
        if (aiModel)
        {
            aiMonster = gameObject.AddComponent<MonsterAi>();
            aiMonster.owner = this;
            aiMonster.init();
        }

        // Reads revivePos from the last preRevive: slots up to 4 face right (1), higher slots face
        // left (-1).
        setDirection(revivePos <= 4 ? 1 : -1);

        if (skinId == 3) {
            spineObj.GetComponent<MeshRenderer>().sortingOrder=2;
        }

        // Only bosses get this list, and useSkill3 adds to and clears it, so that skill needs a
        // boss.
        if (isBoss) {
            skillObjCtrls = new List<ObjectController>();
        }
    }

    /// <summary>
    /// Buffs are reset before attributes are loaded, and the blood bar is redrawn afterwards so it
    /// shows the new hp.
    /// </summary>
    public void initData(MonsterBaseVo heroData) {
        mheroData = heroData;
        buffManager.init();
        attrManager.init(this, heroData);
        updateBloodBar();
    }

    /// <summary>
    /// Reloads attributes only; buffs and the blood bar are left as they were.
    /// </summary>
    public void reInitAttr(MonsterBaseVo heroData)
    {
        mheroData = heroData;    
        attrManager.init(this, heroData);
    }



    public override void setAttacking(bool b)
    {
        if (attacking != b)
        {
            attacking = b;
        }
    }

    /// <summary>
    /// Per-frame driver. The order matters: pending buff cleanups run first, a dead monster returns
    /// straight after its removal countdown, and the remaining timers, buff ticks, AI and boss
    /// skills run only while alive.
    /// </summary>
    public void mUpdate(float deltTime)
    {
        updateHate(deltTime);

        // The preEndAll flags let death paths and other callers defer buff teardown to this frame
        // step instead of ending buffs at the moment they are set.
        if (preEndAllBuff)
        {
            buffManager.endAllBuff();
            preEndAllBuff = false;
        }
        if (preEndAllKzBuff)
        {
            buffManager.endAllControlBuff();
            preEndAllKzBuff = false;
        }
        // deadHideTime grows until it reaches deadRemovetime. Then the object is deactivated and
        // passed to HeroManger for reuse, and revive puts deadHideTime back to 0.
        if (!Alive)
        {
            if (deadHideTime <= deadRemovetime)
            {
                deadHideTime += deltTime;
                if (deadHideTime >= deadRemovetime)
                {
                    gameObject.SetActive(false);
                    HeroManger.Instance.preRecoveryMonster(this);
                }
            }
            return;
        }

        // After each full second, recoveryTime goes back to 0 and recoveryBlood runs once, so
        // healing ticks at 1 Hz.
        if (recoveryTime < 1)
        {
            recoveryTime += deltTime;
            if (recoveryTime >= 1)
            {
                recoveryTime = 0;
                recoveryBlood();
            }
        }

        noDamageTime += deltTime;

        if (preJump)
        {
            AddAnimation(animas["preJumpGroundAni"], true, 0, 0.3f);
            preJump = false;
        }
        // Animation is chosen only when not jumping. Moving with nonzero gravity plays run when
        // facing the move direction or under a transfiguration buff, and backWalk otherwise;
        // anything else plays idle.
        if (!jumping && !preJump) {
            if (moving && mBody.GravitySacel!=0)
            {
                if (faceDir == movingDir || buffManager.isExistTransfigurationBuff())
                {
                    SetAnimation(animas["runAni"], true, 0);
                }
                else
                {
                    SetAnimation(animas["backWalkAni"], true, 0);
                }
            }
            else
            {
                SetAnimation(animas["idleAni"], true, 0);
            }
        }

        // curAtcDelay keeps counting down until it reaches zero or below; a new attack re-arms it
        // from ShootDelay.
        if (curAtcDelay >= 0)
        {
            curAtcDelay -= deltTime;
        }
        // A ShootDelay of 1.2 gives at most one preAttack every 1.2 seconds while attacking is
        // set, canAttack holds and stopTime is not positive.
        if (attacking && curAtcDelay <= 0 && canAttack() &&  stopTime <= 0) {
            preAttack();
            curAtcDelay = attrManager.ShootDelay;
        }

        // preAttack's melee branch sets 0.4 here, so the melee hit test in checkDaoCol runs 0.4
        // seconds after the swing animation starts.
        if (daoDelayTime>0)
        {
            daoDelayTime -= deltTime;
            if (daoDelayTime <= 0)
            {
                daoDelayTime = 0;
                checkDaoCol();
            }
        }



        // Only skins 3 and 4 set attackDelay, so fireAttack runs only for those.
        if (attackDelay > 0)
        {
            attackDelay -= deltTime;
            if (attackDelay <= 0)
            {
                attackDelay = 0;
                fireAttack();
            }
        }
        // When the down-jump timer runs out, endDownJump finishes the drop through a floor.
        if (downJumpTime > 0)
        {

            downJumpTime -= deltTime;
            if (downJumpTime <= 0)
            {
                downJumpTime = 0f;
                endDownJump();
            }
        }

        buffManager.mUpdate(deltTime);
        // For a SPECIAL_TASK boss the AI stays paused while stopTime counts down; that branch is
        // the only place stopTime is decreased. Other monsters run the AI whenever they can move
        // or attack and are not jumping.
        if (aiModel)
        {
            if (isBoss && SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK)
            {
                if (stopTime > 0)
                {
                    stopTime -= deltTime;
                }
                else if (canMoving() || canAttack())
                {
                    if (!Jumping)
                    {
                        aiMonster.aiUpdate(deltTime);
                    }
                }
            }
            else if (canMoving() || canAttack())
            {
                if (!Jumping)
                {
                    aiMonster.aiUpdate(deltTime);
                }
            }
        }

        // Every cooldown drops each frame whether or not its skill can fire. useSkill sets
        // skillDelay to 1, so once one skill fires, the later indices fail their skillDelay check
        // in the same pass and at most one skill starts per frame.
        if (isBoss && SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK) {
            if (skillDelay>0)
            {
                skillDelay -= deltTime;
            }

            for (int i = 0; i < skillCds.Count; i++)
            {
                skillCds[i] -= deltTime;
                // Indices 0 to 4 also wait for stopTime; index 5 only needs skillDelay and its own
                // cooldown.
                if (i != 5) {
                    if (stopTime <= 0 && skillDelay <= 0 && skillCds[i] <= 0)
                    {
                        // With && binding tighter than ||, index 0 fires only when the live
                        // monster count is 10 or fewer, while any other index passes this test.
                        if (i == 0 && HeroManger.Instance.getCurMonsterNum() <= 10 || i!=0) {
                            // Index 2 also needs a target within 8 units; at distance 9 it waits
                            // without re-arming, so it is retried every frame.
                            if (i == 2)
                            {
                                if (aiMonster.targetMonster) {
                                    Vector2 tPos = aiMonster.targetMonster.getRPosition();
                                    Vector2 curPos = getRPosition();
                                    float d = Mathf.Sqrt(Mathf.Pow(curPos.x - tPos.x, 2) + Mathf.Pow(curPos.y - tPos.y, 2));
                                    if (d<=8){
                                        useSkill(i);
                                    }
                                }            
                            }
                            else if (i == 4)
                            {
                                useSkill(i);

                            }
                            else
                            {
                                useSkill(i);
                            }
                        }


                    }
                }
                else {
                    if (skillDelay <= 0 && skillCds[i] <= 0)
                    {
                        //血量低于10%，狂暴治疗
                        useSkill(i);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Skin 4 uses the ranged attack when its target is at least 2 units away and needs
    /// aiMonster.targetMonster to be set; closer targets fall through to the melee combo. Skin 3
    /// always takes its own attack path.
    /// </summary>
    public void preAttack()
    {
        if (skinId == 4) {//boss4
            if(Mathf.Sqrt(Mathf.Pow(aiMonster.targetMonster.getRPositionX() - getRPositionX(), 2) + Mathf.Pow(aiMonster.targetMonster.getRPositionY() - getRPositionY(), 2)) >=2.0f)
            {
                this.preAttack4();
                return;
            }
        }else if(skinId == 3)//boss3
        {
            preAttack3();
            return;
        }
        // The melee combo plays attackAni1, 2 and 3 in turn, then wraps back to 1.
        SetAnimation(animas["attackAni" + curAttackStep], false, 1);
        daoDelayTime = 0.4f;
        curAttackStep += 1;
        if (curAttackStep >= 4)
        {
            curAttackStep = 1;
        }
    }

    /// <summary>
    /// Second half of the delayed skin 3 and skin 4 attacks; it runs once attackDelay reaches zero.
    /// </summary>
    public void fireAttack()
    {
        if (skinId == 4)
        {
            attack4();
        }
        else if (skinId == 3)
        {
            attack3();
        }
    }


    /// <summary>
    /// Plays the skill1 animation and schedules attack3 0.8 seconds later.
    /// </summary>
    public void preAttack3()
    {
        SetAnimation("skill1", false, 1);
        attackDelay = 0.8f;
    }

    /// <summary>
    /// Reuses attackAni3 and schedules the shot 0.3 seconds later.
    /// </summary>
    public void preAttack4()
    {
        SetAnimation(animas["attackAni" + 3], false, 1);
        attackDelay = 0.3f;
    }

    /// <summary>
    /// Hits every enemy hero within 1.5 units of the body, then kills this monster through onZibao,
    /// even when nothing was hit.
    /// </summary>
    public void attack3() {

        // Circle query around the body that returns bodies with HeroBit; the result is
        // null-checked before use.
        List<PhysicsBody> physicsBodyList = PhysicsWorld.Instance.OverlapCircleAll(MBody.Pos, 1.5f, Constant.BulletBit, Constant.HeroBit);
        
        if (null != physicsBodyList)
        {
            for (int i = 0; i < physicsBodyList.Count; i++)
            {
                PhysicsBody physicsBody = physicsBodyList[i];
                if (null != physicsBody.MGameObject && physicsBody.MGameObject.CompareTag("Hero")) {
                    HeroBase hUnit = physicsBody.MGameObject.GetComponent<HeroBase>();
                    //如果是敌对的就进行子弹类的伤害处理
                    if (hUnit.TeamId != TeamId) {
                        // A temporary GameObject carries an AttackController with PerDamage 0.3
                        // into the victim's getHurt and is destroyed right after.
                        GameObject go = new GameObject();
                        AttackController atkCtll = go.AddComponent<AttackController>();
                        atkCtll.setOwner(this);
                        atkCtll.PerDamage =0.3f;
                        hUnit.getHurt(atkCtll, 1);
                        Destroy(go);
                    }

                }
            }
        }
        onZibao();
    }

    /// <summary>
    /// Fires one bullet from the body along the AI's aim angle.
    /// </summary>
    public void attack4()
    {
        //////向玩家的方向发射一颗子弹
        float x = MBody.Pos.x;
        // Muzzle height sits 0.5 above the body centre for a boss and 0.25 for others.
        float y = MBody.Pos.y + ( isBoss ? 0.5f : 0.25f);
        float pdDeg = aiMonster.calAttackDeg(null);

        string bulletRes = "bullet_js_fb";
        GameObject btGa = SingtonMgr.bulletFactory.createBullet(bulletRes);
        btGa.name = bulletRes;
        btGa.transform.position = new Vector3(x,y,0);
        btGa.transform.rotation = Quaternion.Euler(new Vector3(0, 0, pdDeg));

        Vector3 sc = btGa.transform.localScale;
        if (isBoss)
        {
            sc.x = 2f;
            sc.y = 2f;
        }
        else
        {
            sc.x = 1f;
            sc.y = 1f;
        }
        btGa.transform.localScale = sc;

        AttackController tempAtkCtrl = btGa.GetComponent<AttackController>();

        BulletController bsCtrl = tempAtkCtrl as BulletController;
        bsCtrl.setOwner(this);

        // The angle is turned into radians to split BulletSpeed into x and y: 90 degrees gives
        // velocity (0, BulletSpeed).
        float rd = Mathf.PI / 180.0f * pdDeg;

        bsCtrl.setVelocity(attrManager.BulletSpeed * Mathf.Cos(rd), attrManager.BulletSpeed * Mathf.Sin(rd));
        bsCtrl.updateDeg(rd);

        bsCtrl.HitDestory = true;
        bsCtrl.ExplosionRes = "baozha_hlb";
    }

    /// <summary>
    /// Every index stops movement and sets skillDelay to 1, including index 5 when hp is not under
    /// 10 percent, in which case its cooldown is left unchanged. The re-arm values match the seeds
    /// in init.
    /// </summary>
    public void useSkill(int i)
    {
        setMoving(false);
        skillDelay = 1f;
        if (i == 0)
        {

            skillCds[i] = 25f;
            useSkill1();
        }
        else if (i == 1)
        {
            skillCds[i] = 19f;
            useSkill2();

        }
        else if (i == 2)
        {
            skillCds[i] = 16f;
            useSkill3();

        }
        else if (i == 3)
        {
            skillCds[i] = 22f;
            useSkill4();

        }
        else if (i == 4)
        {
            skillCds[i] = 13f;
            useSkill5();
        }
        else if (i == 5)
        {   
            //血量低于10%，狂暴治疗
            if (getAttrManager().getHpPercent()<10){
                // The heal has a 60 second cooldown, far longer than its 0 second seed in init.
                skillCds[i] = 60f;
                useSkill6();
            }
            
        }
    }

    /// <summary>
    /// 技能1 生成4个动作怪
    /// </summary>
    public void useSkill1() {
        // Spawns four type-5 monsters at x offsets -1.5, -0.5, 0.5 and 1.5 from the boss, then
        // pauses the boss for 1 second through stopTime.
        UnityEngine.Debug.Log("useSkill1");

        SetAnimation("skill1", false, 1);

        float off = -1.5f;

        for (int i = 0; i < 4; i++)
        {
            Vector3 pos = new Vector3(getPositionX(), getPositionY(),0);
            pos.x += off;
            SingtonMgr.gameManager.createBossMonster(5, pos);
            off += 1f;
        }
        stopTime = 1;
    }

    /// <summary>
    /// 技能2 坑爹
    /// </summary>
    public void useSkill2()
    {
        // Field skill: a self-buff whose startFunc, after a 1 second DelayTime, places a 4.5
        // radius half-circle trigger at the boss for bBase.Time (3 seconds).
        AppDelegate.battleCamera.showCanXueAni(0.5f);

        // Type and Id 40002 identify this buff in the boss's HeroBuff.
        BuffBase bBase = new BuffBase();
        bBase.Time = 3.0f;
        bBase.Type = 40002;
        bBase.Id = 40002;
        bBase.DelayTime = 1.0f;
        // The effect object copies bBase.Time as its lifetime, so it lasts as long as the buff.
        bBase.startFunc = () => {
            string effectRes = "effect_tg_boss";
            GameObject go = SingtonMgr.effectFactory.createEffect(effectRes);
            Vector3 pos = getRPosition();
            go.transform.position = pos;
            go.name = effectRes;

            ObjectController ctrl = SingtonMgr.objectFactory.createObject(go, true);
            ctrl.Time = bBase.Time;

            PhysicsBody body = PhysicsWorld.Instance.createBody();
            body.MGameObject = go;
            body.EventDispter = ctrl;

            body.GravitySacel = 0;
            body.IsStatic = false;

            // The body sits 0.5 below the boss position and has offsetY -1.
            body.Pos = new Vector2(pos.x, pos.y-0.5f);
            body.offsetY = -1f;


            ShapeInfo sensorSp = new ShapeInfo();
            sensorSp.type = ShapeType.HalfCircle;
            sensorSp.isTrigger = true;
            sensorSp.radius = 4.5f;
            sensorSp.categoryBit = Constant.HitObjBit;
            sensorSp.maskBit = Constant.HeroBit|Constant.BulletBit;
            body.createShape(sensorSp);
            ctrl.MBody = body;

            // Heroes with heroType 1 get buffs 10008 and 10021 on entry. Bullets owned by anything
            // other than this boss explode on entry, including bullets from other monsters.
            ctrl.contactBeginFunc = (info)=> {
                PhysicsBody targetBody = (info.Body1.Id == body.Id ? info.Body2 : info.Body1);
                if (null != targetBody.MGameObject)
                {
                    if (targetBody.MGameObject.CompareTag("Hero"))
                    {
                        HeroBase hero = targetBody.MGameObject.GetComponent<HeroBase>();
                        if (hero.heroType == 1) {
                            hero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10008,50.0f,3.0f,0.0f,null),hero,this));
                            hero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10021, 0.3f, 5.0f, 0.0f, null), hero, this));
                        }
                    }
                    else if (targetBody.MGameObject.CompareTag("Bullet")) {
                        AttackController abc = targetBody.MGameObject.GetComponent<AttackController>();
                        if (abc.Owner != this) {
                            abc.OnHitExplode();
                        }
                    }
                }
            };

            // Leaving the field ends both buffs by type, so they only last while a hero is inside
            // it.
            ctrl.contactEndFunc = (info)=> {
                PhysicsBody targetBody = (info.Body1.Id == body.Id ? info.Body2 : info.Body1);
                if (null != targetBody.MGameObject && targetBody.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hero = targetBody.MGameObject.GetComponent<HeroBase>();
                    if (hero.heroType == 1)
                    {
                        hero.buffManager.endBuffByType(10008);
                        hero.buffManager.endBuffByType(10021);
                    }
                }
            };

            return true;
        };

        bBase.endFunc = () => {
            return true;
        };

        // The buff manager runs the callbacks, so the field appears one second after the skill2
        // animation starts.
        buffManager.addBuff(bBase);

        SetAnimation("skill2", false, 1);
        stopTime = 1.5f;
    }

    /// <summary>
    /// 技能3 龙卷风
    /// </summary>
    public void useSkill3()
    {
        // Tornado skill: after 1 second, three effects rise at the target's x, x-3 and x+3, or
        // around the boss if there is no target. Once the buff's Time reads 1.5 or less they are
        // swapped for falling effects.
        AppDelegate.battleCamera.showCanXueAni(0.5f);

        BuffBase bBase = new BuffBase();
        bBase.Time = 3.0f;
        bBase.Type = 40003;
        bBase.Id = 40003;
        bBase.DelayTime = 1.0f;
        bBase.Step = 0;
        // Positions are read when the buff starts, not when the skill is cast, so the target's
        // position at that later moment is used.
        bBase.startFunc = () => {
            float bossXPos = MBody.Pos.x;
            float bossYPos = MBody.Pos.y;
            if (null != aiMonster.targetMonster) {
                bossXPos = aiMonster.targetMonster.getPositionX();
                bossYPos = aiMonster.targetMonster.getPositionY();
            }
            // Each object is parented under rotateNode, its physics body is placed at the computed
            // spot, and it is added to skillObjCtrls so effectFunc and endFunc can find it later.
            for (int i = 0; i < 3; i++) {
                string effectRes = "effect_lj_up_boss";

                bool isRoatate = true;

                GameObject go = SingtonMgr.effectFactory.createEffect(effectRes);
                go.name = effectRes;
                go.transform.parent = rotateNode;
                go.transform.localPosition = new Vector3(0, 0, 0);
                ObjectController ctrl = SingtonMgr.objectFactory.createObject(go, isRoatate);
                // Object lifetime is bBase.Time plus 0.2, so 3.2 seconds.
                ctrl.Time = bBase.Time + 0.2f;

                PhysicsBody body = PhysicsWorld.Instance.createBody();
                body.MGameObject = go;
                body.EventDispter = ctrl;

                body.GravitySacel = 0;
                body.IsStatic = false;
                Vector2 targPos = new Vector2(bossXPos, bossYPos);
                if (i == 1)
                {
                    targPos.x -= 3;
                }
                else if (i == 2) {
                    targPos.x += 3;
                }
                body.Pos = targPos;

                ctrl.MBody = body;

                ctrl.setVelocityY(3);
                // Only the middle tornado (i == 0) gets a trigger; it is 4.5 body widths by 1.25
                // body heights, and the side ones are only visuals.
                if (i == 0)
                {
                    ShapeInfo rainSp = new ShapeInfo();
                    rainSp.type = ShapeType.Rect;
                    rainSp.isTrigger = true;
                    rainSp.width = bodyW*4.5f;
                    rainSp.height = bodyH*1.25f;
                    rainSp.categoryBit = Constant.PropBit;
                    rainSp.maskBit = Constant.HeroBit;
                    body.createShape(rainSp);

                    ctrl.contactBeginFunc = (info) => {
                        PhysicsBody targetBody = (info.Body1.Id == body.Id ? info.Body2 : info.Body1);
                        if (null != targetBody.MGameObject && targetBody.MGameObject.CompareTag("Hero"))
                        {
                            HeroBase hero = targetBody.MGameObject.GetComponent<HeroBase>();
                            if (hero.heroType == 1)
                            {
                                hero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10021, 1.8f, 5.0f,  0.1f, null), hero, this,1.0f));
                            }
                        }
                    };
                    ctrl.contactEndFunc = (info)=> {
                        PhysicsBody targetBody = (info.Body1.Id == body.Id ? info.Body2 : info.Body1);
                        if (null != targetBody.MGameObject && targetBody.MGameObject.CompareTag("Hero"))
                        {
                            HeroBase hero = targetBody.MGameObject.GetComponent<HeroBase>();
                            if (hero.heroType == 1)
                            {
                                hero.buffManager.endBuffByType(10021);
                            }
                        }
                    };
                }
                skillObjCtrls.Add(ctrl);
            }

            return true;
        };

        // Forces each object to expire by setting Time to 0 and ticking once, then empties the
        // list so the next cast starts fresh.
        bBase.endFunc = () => {
            if (skillObjCtrls != null && skillObjCtrls.Count > 0) {
                for (int i = skillObjCtrls.Count - 1;i>=0;i--) {

                    skillObjCtrls[i].Time = 0;
                    skillObjCtrls[i].mUpdate(1);
                }
            }
            skillObjCtrls.Clear();
            return true;
        };

        // Step 0 waits until bBase.Time reads 1.5 or less. It then swaps each controller's
        // GameObject for the down effect, reverses its velocity to -3, sets Step to 1 and pins
        // Time at 1.5. Step 1 only moves on to 2.
        bBase.effectFunc = () => {
            if (bBase.Step == 0)
            {
                // Depends on bBase.Time being counted down from outside this method, since nothing
                // here decreases it.
                if (bBase.Time <= 1.5f)
                {
                    if (skillObjCtrls != null && skillObjCtrls.Count > 0)
                    {
                        for (int i = skillObjCtrls.Count - 1; i >= 0; i--)
                        {
                            skillObjCtrls[i].recycleGameObject();
                            string effectRes = "effect_lj_down_boss";
                            GameObject go = SingtonMgr.effectFactory.createEffect(effectRes);
                            go.transform.parent = rotateNode;
                            go.transform.localPosition = new Vector3(0, 0, 0);
                            go.name = effectRes;
                            skillObjCtrls[i].MBody.MGameObject = go;
                            skillObjCtrls[i].setGameObject(go);
                            skillObjCtrls[i].setVelocityY(-3);
                        }
                    }
                    bBase.Step = 1;
                    // Time is set to exactly 1.5 at the switch, so about 1.5 seconds of falling
                    // remain whenever the switch fires.
                    bBase.Time = 1.5f;
                }
            }
            else if (bBase.Step == 1)
            {

                bBase.Step = 2;
            }
            return true;
        };

        buffManager.addBuff(bBase);

        SetAnimation("skill3", false, 1);
        stopTime = 1f;
    }

    /// <summary>
    /// 技能4 飞钏散射攻击
    /// </summary>
    public void useSkill4()
    {
        // Launches one rocket 0.3 seconds after the cast, and only if the boss is still alive
        // then.
        BuffBase bBase = new BuffBase();
        bBase.Time = 2.0f;
        bBase.Type = 40004;
        bBase.Id = 40004;
        bBase.DelayTime = 0.3f;
        // The rocket gets gravity scale 0.5, this boss as owner, its own explosion effect, a 3
        // second lifetime and a crit value from this boss's attributes.
        bBase.startFunc = () => {
            if (Alive) {
                float x = MBody.Pos.x;
                float y = MBody.Pos.y;

                string bulletRes = "bullet_bdzj_skill";
                GameObject btGa = SingtonMgr.bulletFactory.createBullet(bulletRes);
                btGa.name = bulletRes;
                Vector3 sc = btGa.transform.localScale;
                sc.x = 1f;
                sc.y = 1f;
                btGa.transform.localScale = sc;
                btGa.transform.position = new Vector3(x, y, 0f);

                AttackController atkCtrl = btGa.GetComponent<AttackController>();
                RocketController bsCtrl = atkCtrl as RocketController;
                bsCtrl.MBody.GravitySacel = 0.5f;
                bsCtrl.setOwner(this);
                string EBulletRes = "effect_dabaozha_bdzj";
                bsCtrl.ExplosionRes = EBulletRes;

                // The launch angle follows FaceDir: 45 degrees when facing right, 135 degrees
                // otherwise; the sprite rotation mirrors the same choice.
                float rd = FaceDir==1 ? Mathf.PI / 4: 3*Mathf.PI / 4f;

                bsCtrl.transform.rotation = Quaternion.Euler(new Vector3(0, 0, (FaceDir==1 ? 45 : 135)));

                // Converts bBase.Effect from a percentage into a factor, so an Effect of 150 gives
                // 1.5.
                bsCtrl.DamageMult = (float)bBase.Effect / 100;
                // Horizontal and vertical speeds use different scales: facing right gives about
                // (5.66, 10.61).
                bsCtrl.setVelocity(8 * Mathf.Cos(rd), 15 * Mathf.Sin(rd));
                bsCtrl.updateDeg(rd);

                bsCtrl.StartPos = new Vector2(x, y);
                bsCtrl.Time = 3.0f;

                bsCtrl.CritVal = BattleCal.calCritVal(getAttrManager());
            }
            return true;
        };

        bBase.endFunc = () => {
            return true;
        };

        buffManager.addBuff(bBase);
        SetAnimation("skill4", false, 1);
        stopTime = 1f;
    }

    /// <summary>
    /// 奔跑冲撞技能
    /// </summary>
    public void useSkill5()
    {
        
        // Charge skill lasting 0.6 seconds: Stop is set and gravity removed at once, startFunc
        // steps back at speed 10 away from the facing, and effectFunc runs the later phases by
        // Step.
        BuffBase bBase = new BuffBase();
        bBase.Type = 40005;
        bBase.Id = 40005;
        bBase.Time = 0.6f;
        // Stop and zero gravity hold until endFunc restores them along with zero velocity.
        Stop = true;
        setGravitySacel(0);

        bBase.Step = 1;

        // FaceDir * -10 moves opposite to the facing direction.
        bBase.startFunc = () => {
            setVelocity(new Vector2(FaceDir * -10, 0));
            return true;
        };

        bBase.endFunc = () => {
            Stop = false;
            setGravitySacel(1f);
            setVelocity(new Vector2(0, 0));
            setMoving(false);
            return true;
        };

        // Steps 1 to 3 split the time: 0.6 to 0.52 backstep, 0.52 to 0.4 standstill, then the dash
        // until the buff ends.
        bBase.effectFunc = () => {
            if (bBase.Step == 1)
            {
                // Each check compares the remaining Time, so a step fires on the first tick at or
                // below its threshold.
                if (bBase.Time <= 0.52f)
                {
                    setVelocity(new Vector2(0, 0));
                    bBase.Step = 2;
                }
            }
            else if (bBase.Step == 2) {
                // The dash runs at 30 in the facing direction; the 0.001 vertical speed is set
                // along with it.
                if (bBase.Time <= 0.4f)
                {
                    setVelocity(new Vector2(FaceDir * 30.0f, 0.001f));
                    bBase.Step = 3;

                    // Sensor box 2 wide and 5 tall, centred 1 unit ahead of the boss in the facing
                    // direction.
                    Vector2 targPos = new Vector2(getRPositionX()+FaceDir*1.0f, getRPositionY());

                    GameObject raojiangGa = new GameObject();
                    raojiangGa.transform.position = targPos;
                    ObjectController raojiangCtrl = SingtonMgr.objectFactory.createObject(raojiangGa);
                    // Lifetime is the remaining buff time minus 0.017, so the sensor ends just
                    // before the buff does.
                    raojiangCtrl.Time = bBase.Time - 0.017f;
                    // Each update moves the sensor's x back to 1 unit ahead of the boss, so it
                    // travels with the dash.
                    raojiangCtrl.updateFunc = (deltime) => {
                        Vector2 tpos = raojiangCtrl.MBody.Pos;
                        tpos.x = getRPositionX() + FaceDir * 1.0f;
                        raojiangCtrl.MBody.Pos = tpos;
                    };

                    PhysicsBody body = PhysicsWorld.Instance.createBody();
                    body.MGameObject = raojiangGa;
                    body.EventDispter = raojiangCtrl;

                    body.GravitySacel = 0;
                    body.IsStatic = false;

                    body.Pos = new Vector2(raojiangGa.transform.position.x, raojiangGa.transform.position.y);



                    ShapeInfo sp = new ShapeInfo();
                    sp.type = ShapeType.Rect; ;
                    sp.isTrigger = true;
                    sp.width = 2f;
                    sp.height = 5f;
                    sp.categoryBit = Constant.SensorBit;
                    sp.maskBit = Constant.HeroBit;
                    body.createShape(sp);

                    raojiangCtrl.MBody = body;

                    // An enemy hero touched by the sensor takes a hit with DamageMult 3, loses its
                    // vertical speed and gets buff 10034 for 0.5 seconds carrying the boss's
                    // current x speed.
                    raojiangCtrl.contactBeginFunc = (info) => {
                        PhysicsBody targetBody = (info.Body1.Id == body.Id ? info.Body2 : info.Body1);
                        if (null != targetBody.MGameObject && targetBody.MGameObject.CompareTag("Hero"))
                        {
                            HeroBase hero = targetBody.MGameObject.GetComponent<HeroBase>();
                            if (null!=hero && hero.TeamId != TeamId) {
                                GameObject go = new GameObject();
                                AttackController atkCtll = go.AddComponent<AttackController>();
                                atkCtll.setOwner(this);
                                atkCtll.DamageMult = 3f;
                                hero.getHurt(atkCtll, 1);
                                Destroy(go);

                                hero.setVelocityY(0);
                                // getVelocity().x at contact time is the dash speed, so the buff
                                // effect carries about 30 times FaceDir.
                                hero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10034, getVelocity().x, 0.5f, 0f, null),hero,this));
                            }
                        }
                    };

                    // On exit the hero is stopped and gets buff 10007. Step 26 marks a 10007 added
                    // here: if one with Step 26 is present, a 0.5 second 10007 is added; otherwise
                    // a 3 second one marked Step 26 is added.
                    raojiangCtrl.contactEndFunc = (info)=> {
                        PhysicsBody targetBody = (info.Body1.Id == body.Id ? info.Body2 : info.Body1);
                        if (null != targetBody.MGameObject && targetBody.MGameObject.CompareTag("Hero"))
                        {
                            HeroBase hero = targetBody.MGameObject.GetComponent<HeroBase>();
                            if (null!=hero && hero.TeamId != TeamId) {
                                hero.setVelocity(new Vector2(0, 0));

                                BuffBase pfBuff = hero.buffManager.getBuffBase(10007);
                                if (null != pfBuff && pfBuff.Step == 26)
                                {
                                    hero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10007,1,0.5f,0f,null),hero,this));
                                }
                                else {
                                    BuffBase ata = SkillFactory.createBuff(new BuffParam(10007, 1, 3.0f, 0f, null), hero, this);
                                    ata.Step = 26;
                                    hero.buffManager.addBuff(ata);
                                }
                            }
                        }
                    };
                }
            }
            return true;
        };
        buffManager.addBuff(bBase);

        SetAnimation("skill5", false, 1);
        stopTime = 1f;
    }

    /// <summary>
    /// 狂暴技能
    /// </summary>
    public void useSkill6() {
        // Heal over time: a 10 second buff whose effectFunc runs once per EffectTime.
        BuffBase bBase = new BuffBase();
        bBase.Type = 40006;
        bBase.Id = 40006;
        bBase.Time = 10f;
        // With EffectTime 1 the effectFunc ticks once per second.
        bBase.EffectTime = 1f;
        bBase.startFunc = () => {
            return true;
        };

        bBase.endFunc = () => {
            return true;
        };

        // Each tick adds 3 percent of max hp, shows a type 3 number with this monster as both
        // source and target, and broadcasts the new hp.
        bBase.effectFunc = () => {
            getAttrManager().addHpPer(3f);
            // Recomputes the 3 percent for the message: MaxHp 10000 gives 300.
            float addVal = getAttrManager().MaxHp * 0.03f;
            DmgDetail msg = new DmgDetail(Uid,Uid,3, addVal);
            msg.Pos = this.transform.position;
            msg.needShow = true;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, msg));

            float curHp = getAttrManager().CurHp;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PveBossHpChange, curHp));

            return true;
        };

        buffManager.addBuff(bBase);
    }

    /// <summary>
    /// Damage intake. It computes the amount, subtracts it, shows it, applies the attacker's buffs
    /// and triggers, and calls dead at zero hp. The attacker's getSkillManager result is used
    /// without a null check, so the owner must provide one.
    /// </summary>
    public override void getHurt(AttackController atkCtrl, int hurtType = 1)
    {
        // Ignored when this monster cannot be attacked or is already dead.
        if (!ifCanBeAttack() || !Alive)
        {
            return;
        }
        noDamageTime = 0f;
        float curHp = 0;
        float damageVal = 0f;
        // A nonzero PerDamage means damage as a fraction of this monster's MaxHp: 0.3 on MaxHp
        // 1000 gives 300.
        if (atkCtrl.PerDamage != 0)
        {
            // A SPECIAL_TASK boss always takes 0.5 percent of MaxHp from such hits whatever
            // PerDamage is: MaxHp 200000 gives 1000.
            if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK && isBoss)
            {
                damageVal = 0.005f * attrManager.MaxHp;
            }
            else
            {
                damageVal = atkCtrl.PerDamage * attrManager.MaxHp;
            }
        }
        else {
            damageVal = BattleCal.calDamage(atkCtrl.Owner.getAttrManager(), attrManager, atkCtrl);
        }
        
        // Any single hit of 1000000 or more sets AppDelegate.isZuobi; the ClientErrorRqst is sent
        // only once, guarded by hasSendZB.
        if (damageVal >= 1000000) {
            if (!AppDelegate.hasSendZB)
            {
                string str = AppDelegate.getZBPlayerParam(atkCtrl.Owner.Uid,0,0);
                new ClientErrorRqst(str, 0).send();
                AppDelegate.hasSendZB = true;
            }
            AppDelegate.isZuobi = true;
        }
        // subHp returns the remaining hp, which the death check at the end reads.
        curHp = attrManager.subHp(damageVal);
        SingtonMgr.gameData.updateDamageInfo(atkCtrl.Owner.Uid, uid, damageVal);
        SetAnimation(animas["hitAni"], false, 2);

        // Tints the skeleton red and schedules recoveColor 0.2 seconds later, unless buff 10017
        // has a nonzero effect.
        if(buffManager.getBuffEffect(10017) == 0){
            skeletonAnimation.skeleton.SetColor(Color.red);
            Invoke("recoveColor", 0.2f);
        }

        // Message type 2 marks a crit: either CritVal is positive or the attacker has buff 10001.
        int dmgMsgType = 1;
        if (atkCtrl.CritVal > 0 || atkCtrl.Owner.buffManager.getBuffEffect(10001)>0)
        {
            dmgMsgType = 2;
        }
        DmgDetail msg = new DmgDetail(atkCtrl.Owner.Uid, uid, dmgMsgType, damageVal);
        msg.Pos = this.transform.position;
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, msg));

        // Each buff carried by the attack is created with this monster as target and the damage
        // value as input.
        if (atkCtrl.TakeBuffs != null)
        {
            for (int i = 0; i < atkCtrl.TakeBuffs.Count; i++)
            {
                // Buff 10043 is applied only on every third hit that carries it: counting from 0,
                // bGyTimes goes 1, 2, then the third hit applies it and resets to 0.
                if (atkCtrl.TakeBuffs[i].id == 10043)
                {
                    if (bGyTimes <= 1)
                    {
                        bGyTimes += 1;
                    }
                    else {
                        buffManager.addBuff(SkillFactory.createBuff(atkCtrl.TakeBuffs[i], this, atkCtrl.Owner, damageVal));
                        bGyTimes = 0;
                    }
                }
                else {
                    buffManager.addBuff(SkillFactory.createBuff(atkCtrl.TakeBuffs[i], this, atkCtrl.Owner, damageVal));
                }
            }
        }

        // An attacker with buff 49 puts an untimed 10012 on this monster, with duration -1.
        if (atkCtrl.Owner.buffManager.getBuffEffect(49)!=0) {
            buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10012,1,-1f), this,atkCtrl.Owner));
        }
        addHate(atkCtrl.Owner.RUid);

        //被击打回复
        if (atkCtrl.Owner.buffManager.getBuffEffect(70) != 0 && atkCtrl.PerDamage==0) {
            // An attacker with buff 70 heals by a percent of this damage taken from base buff
            // 107001, and only for non-PerDamage hits: damage 500 with an Effect of 10 heals 50.
            atkCtrl.Owner.getAttrManager().addHpFeiji(damageVal * (float)BaseData.SubBuffBaseMap[70][107001].Effect / 100f);
        }

        //吸血buff
        if (atkCtrl.EatBlood) {
            // EatBlood heals the attacker by the full damage dealt.
            atkCtrl.Owner.getAttrManager().addHp(damageVal);
        }

        //吸血核心
        float hpNums = atkCtrl.Owner.getSkillManager().tryUseMedalSkill(4, null);
        // A positive tryUseMedalSkill(4) result is dealt as a second hit, with its own damage
        // record and a type 1 message, and curHp is updated from it.
        if (hpNums >0)
        {
            damageVal += hpNums;
            curHp = getAttrManager().subHp(hpNums);
            SingtonMgr.gameData.updateDamageInfo(atkCtrl.Owner.Uid, uid, hpNums);
            DmgDetail msg22 = new DmgDetail(atkCtrl.Owner.Uid, uid, 1, hpNums);
            msg22.Pos = this.transform.position;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, msg22));
            
        }

        //冲锋核心，冲刺技能冷却
        if (atkCtrl.Owner.buffManager.getBuffEffect(45) != 0)
        {
            // Buff 45 on the attacker cuts 0.5 from its skill 1 cooldown on every hit.
            atkCtrl.Owner.getSkillManager().subSkillCD(1, 0.5f);
        }
        // The boss hp event fires after all hp changes, so it reports the final curHp.
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK && isBoss) {
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PveBossHpChange, curHp));
        }

        // Checking alive as well as hp means a monster already dead does not die twice.
        if (curHp <= 0 && alive)
        {
            // The knockback direction points away from the attacker: an attacker on the right
            // gives -1, flinging the body left.
            dead(atkCtrl.Owner.MBody.Pos.x > MBody.Pos.x ? -1 : 1);
            SingtonMgr.gameData.updateKillInfo(atkCtrl.Owner.RUid, uid, hateUids, atkCtrl.AttackType);

            //嗜血核心,击杀重置冲刺技能
            if (atkCtrl.Owner.buffManager.getBuffEffect(45) != 0)
            {
                atkCtrl.Owner.getSkillManager().clearSkillCD(1);
                // On a kill, buff 45 clears the attacker's skill 1 cooldown and heals 8 times this
                // monster's summed damage stats: 100 + 20 + 30 heals 1200.
                int idVal = (int)getAttrManager().Damage + (int)getAttrManager().AdDamage + (int)getAttrManager().ApDamage;
                atkCtrl.Owner.getAttrManager().addHp((int)(idVal* 8));
            }
        }
    }

    /// <summary>
    /// 通过自爆进入死亡状态
    /// </summary>
    public void onZibao() {
        // Same shutdown as dead but without the death animation, blood particles or knockback, and
        // with a 1 second removal delay; attack3 calls it after its blast.
        if (aiModel)
        {
            aiMonster.onHeroDead();
        }
        // mUpdate reads this delay to hide the monster.
        deadRemovetime = 1f;
        alive = false;
        enabled = false;
        // Only the hit shape is silenced; ReCheck marks the body for the physics world so the new
        // mask takes effect.
        mBody.Shapes[0].MaskBit = (int)deadMaskBit;
        mBody.ReCheck = true;
        setMoving(false);
        preEndAllBuff = true;

        bloodSprBg.gameObject.SetActive(false);
        bloodSpr.gameObject.SetActive(false);
    }

    /// <summary>
    /// Leaving through a door ends the monster like a death, removes it after 0.1 seconds, counts a
    /// score through addScore(1, -1) and plays the door effect 0.6 above its position.
    /// </summary>
    public override void onEnterDoor()
    {
        
        if (aiModel)
        {
            aiMonster.onHeroDead();
        }
        // The short delay hides the body almost at once.
        deadRemovetime = 0.1f;
        alive = false;
        enabled = false;
        mBody.Shapes[0].MaskBit = (int)deadMaskBit;
        mBody.ReCheck = true;
        setMoving(false);
        preEndAllBuff = true;

        bloodSprBg.gameObject.SetActive(false);
        bloodSpr.gameObject.SetActive(false);

        //击杀计数
        SingtonMgr.gameManager.addScore(1, -1);

        //特效临时做法
        Vector3 pos = transform.position;
        GameObject doorGo = SingtonMgr.effectFactory.createEffect("effect_indoor");
        doorGo.name = "effect_indoor";
        pos.y = pos.y + 0.6f;
        doorGo.transform.position = pos;
    }

    /// <summary>
    /// Normal death: stops the AI, plays the death animation, disables the hit shape, queues buff
    /// cleanup, hides the blood bar and spawns blood particles on the map. Non-bosses are also
    /// flung in direction dir.
    /// </summary>
    public override void dead(int dir = 0)
    {
        if (aiModel)
        {
            aiMonster.onHeroDead();
        }
        // Resets the removal delay, which onZibao or onEnterDoor may have changed on an earlier
        // life.
        deadRemovetime = 2f;
        alive = false;
        SetAnimation(animas["deathAni"], false, 0);
        enabled = false;
        ownerKuang = null;
        mBody.Shapes[0].MaskBit = (int)deadMaskBit;
        mBody.ReCheck = true;
        setMoving(false);
        preEndAllBuff = true;

        bloodSprBg.gameObject.SetActive(false);
        bloodSpr.gameObject.SetActive(false);

        GameObject parObj = SingtonMgr.effectFactory.createEffect("bloodParObj");
        parObj.transform.parent = SingtonMgr.gameManager.GameMap.transform;
        parObj.transform.localPosition = new Vector3(MBody.Pos.x, MBody.Pos.y, 0);

        // Bosses and calls with dir 0 get no knockback.
        if (dir != 0 && !isBoss)
        {
            // The integer Random.Range excludes its upper bound, so the horizontal speed is 10 to
            // 29 and the vertical speed 5 to 14; onContactPost then brakes the slide on the
            // ground.
            setVelocityX(random.Range(10, 30) * dir);
            setVelocityY(random.Range(5, 15));
        }

        // Each SPECIAL_TASK boss death adds 1 to task 5.
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK && isBoss) {
            SingtonMgr.gameManager.addTaskNum(5, 1);
        }
    }

    /// <summary>
    /// Must come before revive, which reads revivePos for the spawn point and the facing.
    /// </summary>
    public void preRevive(int revivePos_)
    {
        revivePos = revivePos_;
    }
    /// <summary>
    /// Reuses a dead monster: shows the blood bar, resets the skeleton, restores the hit mask and
    /// timers, resets attributes, then moves to the spawn point. It always returns true.
    /// </summary>
    public bool revive(int val = -1)
    {
        bloodSprBg.gameObject.SetActive(true);
        bloodSpr.gameObject.SetActive(true);

        skeletonAnimation.skeleton.SetToSetupPose();
        skeletonAnimation.state.ClearTracks();
        deadHideTime = 0f;
        gameObject.SetActive(true);
        // Puts back the mask that dead and the other shutdown paths cleared.
        mBody.Shapes[0].MaskBit = aliveMaskBit;
        alive = true;
        SetAnimation(animas["idleAni"], true, 0);
        enabled = true;
        daoDelayTime = 0;
        attackDelay = 0;

        getAttrManager().reset();
        // Facing uses the same rule as init: slots 4 and below face right.
        setDirection(revivePos <= 4 ? 1 : -1);
        Vector3 pos = new Vector3();

        // Needs an object named foreGround with a Map component; SPECIAL_TASK battles use monster
        // positions and other battles use revive positions.
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK)
        {
            pos = GameObject.Find("foreGround").GetComponent<Map>().getMonsterPos(revivePos);
        }
        else { 
            pos = GameObject.Find("foreGround").GetComponent<Map>().getRevivePos(revivePos);
        }
        transform.position = pos;
        // Moves the physics body to the new transform position so the two match.
        updateBodyPos();
        

        return true;
    }

    /// <summary>
    /// 轞刀攻击的检测判断
    /// </summary>
    private void checkDaoCol()
    {
        // Melee hit test run when daoDelayTime expires. It damages every enemy hero inside a
        // circle in front of the monster, using a default AttackController, so the damage comes
        // from the normal calculation and not from PerDamage.
        Vector2 tPos = getRPosition();

        // The offset is mirrored by facing: a non-boss facing left checks at x - 0.65, y + 0.08.
        tPos.x += daoCheckPos.x * faceDir;
        tPos.y += daoCheckPos.y;

        // The radius is 1 for normal monsters and bossMult (2) for a boss.
        float ra = (isBoss ? 1.0f*bossMult : 1.0f);

        //检测周围碰撞的刚体（剥离HeroBit层的Collider2D）
        List<PhysicsBody> physicsBodyList = PhysicsWorld.Instance.OverlapCircleAll(tPos, ra, Constant.BulletBit, Constant.HeroBit);

        if (null != physicsBodyList)
        {
            for (int i = 0; i < physicsBodyList.Count; i++)
            {
                PhysicsBody physicsBody = physicsBodyList[i];
                if (null != physicsBody.MGameObject && physicsBody.MGameObject.CompareTag("Hero"))
                {
                    HeroBase hUnit = physicsBody.MGameObject.GetComponent<HeroBase>();
                    //如果是敌对的就进行子弹类的伤害处理
                    if (hUnit.TeamId != TeamId)
                    {
                        GameObject go = new GameObject();
                        AttackController atkCtll = go.AddComponent<AttackController>();
                        atkCtll.setOwner(this);
                        hUnit.getHurt(atkCtll, 1);
                        Destroy(go);
                    }

                }
            }
        }

    }

    /// <summary>
    /// 锁定目标
    /// </summary>
    /// <returns></returns>
    public HeroBase lockMonster()
    {
        // Returns the nearest valid target, or null if none is found.
        Vector2 heroPos = getRPosition();
        HeroBase heroBase = null;
        // Starting minDis at ShootDis means only targets closer than the shooting range can be
        // chosen.
        float minDis = attrManager.ShootDis;

        // In SPECIAL_TASK battles the range is lifted to 10000 and living, visible NPCs with ziyou
        // set are scanned first; heroes found afterwards replace the NPC only when strictly
        // closer.
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK) {
            minDis = 10000;
            foreach(HeroBase npc in HeroManger.Instance.npcMap.Values)
            {
                if (npc.Alive && !npc.Hide && npc.ziyou) {
                    Vector2 npcPos = npc.getRPosition();
                    float dis = Mathf.Sqrt(Mathf.Pow(heroPos.x - npcPos.x, 2) + Mathf.Pow(heroPos.y - npcPos.y, 2));
                    // A target must be closer by more than 0.00001, so on a tie the one found
                    // first is kept.
                    if ((minDis - dis) >= 0.00001) {
                        minDis = dis;
                        heroBase = npc;
                    }
                }
            }
        }

        // Heroes are scanned in the map's value order; this monster's own Uid is skipped.
        foreach (HeroBase h in HeroManger.Instance.heroMaps.Values)
        {
            if (h.Uid != Uid)
            {
                // Only other teams are targeted, except in ONE_VS_ALL where any hero qualifies.
                if ((SingtonMgr.gameManager.BattleType != protocol.BATTLE_TYPE.ONE_VS_ALL && (h.TeamId != TeamId)) || SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ONE_VS_ALL)
                {
                    ///狂战专用，收狂限制
                    bool ownerKuangFlag = true;
                    // When bound to a Kuang, heroes it does not report as near are skipped.
                    if (ownerKuang)
                    {
                        //如果不再index上，表示不应该追踪
                        if (!ownerKuang.isNearHero(h))
                        {
                            ownerKuangFlag = false;
                        }
                    }
                    if (h.Alive && !h.Hide && ownerKuangFlag)
                    {
                        Vector2 hPos = h.getRPosition();
                        //排除高度
                        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.PROTECT)
                        {
                            // In PROTECT battles a hero more than 0.9 units above or below is
                            // skipped.
                            if (Mathf.Abs(hPos.y - heroPos.y) <= 0.9f)
                            {
                                float dis = Mathf.Sqrt(Mathf.Pow(heroPos.x - hPos.x, 2) + Mathf.Pow(heroPos.y - hPos.y, 2));
                                if ((minDis - dis) >= 0.00001)
                                {
                                    minDis = dis;
                                    heroBase = h;
                                }
                            }
                        }
                        else
                        {
                            float dis = Mathf.Sqrt(Mathf.Pow(heroPos.x - hPos.x, 2) + Mathf.Pow(heroPos.y - hPos.y, 2));
                            if ((minDis - dis) >= 0.00001)
                            {
                                minDis = dis;
                                heroBase = h;
                            }
                        }
                    }
                }
            }
        }
        if (null != heroBase)
        {
            return heroBase;
        }

        return null;


    }

    #region IObjEvent Members

    /// <summary>
    /// Handles the start of each contact. Enemy bullets hurt this monster, and ground contacts
    /// update the landing count, floor ids and down-jump permission. The side of each ground
    /// contact is cached for onContactEnd.
    /// </summary>
    public void onContactBegin(ConcactInfo info)
    {
        PhysicsBody targetBody = (info.Body1.Id == mBody.Id ? info.Body2 : info.Body1);
        if (null != targetBody.MGameObject)
        {
            //子弹碰撞(并且不是自己的队友)
            if (canBeAttack && targetBody.MGameObject.CompareTag("Bullet")) {
                AttackController atkCtrl = targetBody.MGameObject.GetComponent<AttackController>();
                if (!atkCtrl.NoDamage) {
                    // Bullets flagged NoDamage, same-team bullets, or a dead monster cause no
                    // hurt.
                    if (atkCtrl.getTeamId() != TeamId && alive) {
                        getHurt(atkCtrl);
                    }
                }
            }
            else if (targetBody.MGameObject.CompareTag("Ground"))
            {
                // For ground, info.Dir 1 is counted as standing on it and 3 or 4 as touching it in
                // front.
                switch (info.Dir)
                {
                    // groundNum counts the floors under the body at once, so leaving one of two
                    // keeps grounded true.
                    case 1:
                        grounded = true;
                        groundNum += 1;
                        onJumpGround();
                        if (targetBody.MGameObject.layer == 10)
                        {
                            curFloorId = Utils.ConvertStrToInt(targetBody.MGameObject.gameObject.name);
                        }

                        // Down-jumping is allowed only when the floor's first shape has CanCross
                        // set.
                        canDownJump = targetBody.Shapes[0].CanCross;

                        break;
                    //碰撞到前方
                    case 3:
                    // Floors on layer 10 carry their id as their object name, converted here to a
                    // number.
                    case 4:
                        if (targetBody.MGameObject.layer == 10)
                        {
                            int floorVal = Utils.ConvertStrToInt(targetBody.MGameObject.gameObject.name);
                            setFrontFloorId(floorVal);
                        }
                        break;
                }

                //缓存碰撞物体的方位
                if (collideWithGroundDirDic.ContainsKey(targetBody.Id))
                {
                    // onContactEnd reads this cached side, since it needs to know how the contact
                    // began; a later contact with the same body overwrites it.
                    collideWithGroundDirDic[targetBody.Id] = info.Dir;
                }
                else
                {
                    collideWithGroundDirDic.Add(targetBody.Id, info.Dir);
                }

            }
        }
    }

    public void onContactPre(ConcactInfo info)
    {

    }

    /// <summary>
    /// Runs while a ground contact from below lasts. It keeps grounded set with groundNum at least
    /// 1 and ends the jump. For a dead body it also brakes horizontal sliding.
    /// </summary>
    public void onContactPost(ConcactInfo info)
    {
        PhysicsBody targetBody = (info.Body1.Id == mBody.Id ? info.Body2 : info.Body1);
        if (null != targetBody.MGameObject && targetBody.MGameObject.CompareTag("Ground") && info.Dir == 1)
        {
            // Setting these on every call covers landings whose begin event was missed or already
            // undone.
            grounded = true;
            if (groundNum <= 0)
            {
                groundNum = 1;
            }
            jumping = false;
            if (targetBody.MGameObject.layer == 10)
            {
                curFloorId = Utils.ConvertStrToInt(targetBody.MGameObject.gameObject.name);
            }
            canDownJump = targetBody.Shapes[0].CanCross;
            float xVel = getVelocity().x;
            // A dead body's x speed moves 1 toward zero per call and is clamped there: 3.5 goes
            // 2.5, 1.5, 0.5, 0.
            if (!Alive && Mathf.Abs(xVel) > 0) {
                if (xVel < 0)
                {
                    xVel = Math.Min(xVel + 1f, 0);
                    setVelocityX(xVel);
                }
                else {
                    xVel = Math.Max(xVel - 1f, 0);
                    setVelocityX(xVel);
                }
                
            }
        }


    }

    /// <summary>
    /// Undoes what onContactBegin recorded, using the cached side because the end event's own
    /// direction is not read.
    /// </summary>
    public void onContactEnd(ConcactInfo info)
    {
        PhysicsBody targetBody = (info.Body1.Id == mBody.Id ? info.Body2 : info.Body1);
        if (null != targetBody.MGameObject)
        {
            if (targetBody.MGameObject.CompareTag("Ground"))
            {
                // A ground body with no cached side gives 0 and changes nothing.
                int dir = collideWithGroundDirDic.ContainsKey(targetBody.Id) ? collideWithGroundDirDic[targetBody.Id] : 0;
                switch (dir)
                {
                    case 1:
                        // grounded turns false only when the last floor under the body is left.
                        groundNum -= 1;
                        if (groundNum <= 0)
                        {
                            grounded = false;
                        }
                        break;
                    //碰撞到前方
                    case 3:
                    case 4:
                        if (targetBody.MGameObject.layer == 10)
                        {
                            int floorVal = Utils.ConvertStrToInt(targetBody.MGameObject.gameObject.name);
                            // The front floor id is cleared only when the floor being left is the
                            // one stored, so leaving a different wall keeps the current value.
                            if (floorVal == curFrontFloorId)
                            {
                                setFrontFloorId(0);
                            }
                        }
                        break;
                }
            }
        }
    }

    #endregion
}
