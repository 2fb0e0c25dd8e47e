/*
 * Creates a lightning node at the owner's position, then during its lifetime repeatedly attaches
 * beams from it to enemies in range. The constructor records the owner and calls init, which
 * spawns the centre effect and a ring of line effects and sets a level (type) from the owner's
 * state. After that the caller must invoke mUpdate every frame. Every 0.1s it runs lockEnemy,
 * which drops targets that died, hid or left range and fires new beams through fireShexian, up to
 * a shared cap. When aliveTime runs out, dead starts a 0.2s grace period, after which realDead
 * returns the effects to the pool and detaches from the owner.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuangController  {
    /// <summary>
    /// Hero that created this node; its skin, team, uid and position drive every later choice, and
    /// realDead clears its guangCtrl reference.
    /// </summary>
    public HeroBase owner;
    /// <summary>
    /// Hero targets (monsters and enemy heroes alike) that currently have a beam; lockEnemy keeps
    /// it in step with shexianCtrlArr.
    /// </summary>
    public List<HeroBase> targetMonsterArr;
    public List<Tower> targetTowerArr;
    public List<Ore> targetOreArr;
    /// <summary>
    /// Centre of the attack radius, copied once in init from the owner's body position and never
    /// updated, so range checks stay anchored where the node was created.
    /// </summary>
    public float posX;
    public float posY;
    /// <summary>
    /// Countdown to the next lockEnemy scan; mUpdate resets it to 0.1 after each scan, so targets
    /// are re-checked ten times a second.
    /// </summary>
    public float degUpdateTime = 0.1f;
    /// <summary>
    /// Remaining lifetime in seconds; init may lengthen it for one hero id.
    /// </summary>
    public float aliveTime = 3f;
    /// <summary>
    /// Radius for both keeping and acquiring targets, in the same units as getRPosition.
    /// </summary>
    public float atkDis = 8f;
    /// <summary>
    /// Grace period between dead and realDead, counted down only after alive turns false.
    /// </summary>
    public float preDeadTime = 0f;
    public bool alive = true;
    public List<GameObject> lines;
    public GameObject dian;
    public List<ShexianController2> shexianCtrlArr;
    /// <summary>
    /// Level from 1 to 5 chosen in init; fireShexian uses it to scale beam damage.
    /// </summary>
    public float type = 1;
    /// <summary>
    /// Value passed in by the creator; only beams fired at type 5 receive it, as dmgPer.
    /// </summary>
    public float tempVal;
    /// <summary>
    /// Cap on simultaneous beams, counted across heroes, towers and ores together, so three hero
    /// beams block any tower or ore beam.
    /// </summary>
    private int _nMaxShexianNum = 3;
    /// <summary>
    /// 初始化电光
    /// type=1  赛文 1级 三条线
    /// type=2  赛文 2级 四条线
    /// type=3  赛文 3级 五条线
    /// type=4  赛文 4级 六条线 附加增幅buff
    /// tempV 一般是缓存值 比如雅典娜蓄力 缓存蓄力百分比
    /// </summary>
    /// <param name="owner_"></param>
    /// <param name="tempV"></param>
    public GuangController(HeroBase owner_, float tempV = 0) {
        // owner must be assigned before init runs, because init reads its skin, body position,
        // boss flag and energy.
        this.owner = owner_;
        tempVal = tempV;
        // init runs before the target and beam lists are created; it only touches lines and dian,
        // which it sets up itself.
        init();
        this.targetMonsterArr = new List<HeroBase>();
        this.targetTowerArr = new List<Tower>();
        this.targetOreArr = new List<Ore>();
        this.shexianCtrlArr = new List<ShexianController2>();
    }

    /// <summary>
    /// Picks the effect variant from the skin, spawns the centre effect at the owner, then builds
    /// the line ring and sets type. A boss always gets initShape7 and type 5. Otherwise energy
    /// picks the level: 45 falls below 60 but not 30, so it builds initShape4 with type 2, and any
    /// value of 100 or more gives initShape6 with type 4.
    /// </summary>
    public void init() {
        // Created here, not in the constructor, because the initShape methods add to it straight
        // away.
        lines = new List<GameObject>();
        string url = "effect_gzz_dian_102";
        // Skin 104 uses the _104 asset set; every other skin falls back to the _102 assets, and
        // the same rule recurs in each initShape and in fireShexian.
        if (this.owner.SkinId == 104) {
            url = "effect_gzz_dian_104";
        }
        GameObject go = SingtonMgr.effectFactory.createEffect(url);
        go.name = url;
        // Identity rotation keeps the child line rotations set later relative to an unrotated
        // parent.
        go.transform.localRotation = Quaternion.Euler(0, 0, 0);
        go.transform.position = this.owner.MBody.Pos;
        dian = go;
        posX = this.owner.MBody.Pos.x;
        posY = this.owner.MBody.Pos.y;
        if (this.owner.isBoss) {
            initShape7();
            type = 5;
        }
        else {
            if (this.owner.DiannengVal < 30) {
                initShape3();
                type = 1;
            }
            else if (this.owner.DiannengVal < 60) {
                initShape4();
                type = 2;
            }
            else if (this.owner.DiannengVal < 100) {
                initShape5();
                type = 3;
            }
            else if (this.owner.DiannengVal >= 100) {
                initShape6();
                type = 4;
            }
            // Only non-boss nodes get this bonus. For this hero id each level above 1 adds a
            // second of life, e.g. type 3 gives 3 + 2 = 5 seconds.
            if (this.owner.HeroId == 38) {
                aliveTime += (type - 1);
            }
        }
    }

    /// <summary>
    /// 三条线
    /// </summary>
    public void initShape3() {
        string url = "effect_gzz_line_102";
        if (owner.SkinId == 104) {
            url = "effect_gzz_line_104";
        }
        GameObject go1 = SingtonMgr.effectFactory.createEffect(url);
        go1.name = url;
        go1.transform.parent = dian.transform;
        go1.transform.localRotation = Quaternion.Euler(0, 0, 0);
        go1.transform.localPosition = new Vector3(0, -1.0f, 0);
        lines.Add(go1);

        GameObject go2 = SingtonMgr.effectFactory.createEffect(url);
        go2.name = url;
        go2.transform.parent = dian.transform;
        go2.transform.localRotation = Quaternion.Euler(0, 0, 60);
        go2.transform.localPosition = new Vector3(-0.7f, 0.28f, 0);
        lines.Add(go2);

        GameObject go3 = SingtonMgr.effectFactory.createEffect(url);
        go3.name = url;
        go3.transform.parent = dian.transform;
        go3.transform.localRotation = Quaternion.Euler(0, 0, -60);
        go3.transform.localPosition = new Vector3(0.7f, 0.28f, 0);
        lines.Add(go3);
    }

    /// <summary>
    /// 四条线
    /// </summary>
    public void initShape4() {
        string url = "effect_gzz_line_102";
        if (owner.SkinId == 104) {
            url = "effect_gzz_line_104";
        }
        GameObject go1 = SingtonMgr.effectFactory.createEffect(url);
        go1.name = url;
        go1.transform.parent = dian.transform;
        go1.transform.localRotation = Quaternion.Euler(0, 0, 0);
        go1.transform.localPosition = new Vector3(0, -1.4f, 0);
        lines.Add(go1);

        GameObject go2 = SingtonMgr.effectFactory.createEffect(url);
        go2.name = url;
        go2.transform.parent = dian.transform;
        go2.transform.localRotation = Quaternion.Euler(0, 0, 90);
        go2.transform.localPosition = new Vector3(-1.385f, 0, 0);
        lines.Add(go2);

        GameObject go3 = SingtonMgr.effectFactory.createEffect(url);
        go3.name = url;
        go3.transform.parent = dian.transform;
        go3.transform.localRotation = Quaternion.Euler(0, 0, 90);
        go3.transform.localPosition = new Vector3(1.385f, 0, 0);
        lines.Add(go3);

        GameObject go4 = SingtonMgr.effectFactory.createEffect(url);
        go4.name = url;
        go4.transform.parent = dian.transform;
        go4.transform.localRotation = Quaternion.Euler(0, 0, 0);
        go4.transform.localPosition = new Vector3(0, 1.4f, 0);
        lines.Add(go4);
    }

    /// <summary>
    /// 五条线
    /// </summary>
    public void initShape5() {
        string url = "effect_gzz_line_102";
        if (owner.SkinId == 104) {
            url = "effect_gzz_line_104";
        }
        GameObject go1 = SingtonMgr.effectFactory.createEffect(url);
        go1.name = url;
        go1.transform.parent = dian.transform;
        go1.transform.localRotation = Quaternion.Euler(0, 0, 0);
        go1.transform.localPosition = new Vector3(0, 0.45f, 0);
        lines.Add(go1);

        GameObject go2 = SingtonMgr.effectFactory.createEffect(url);
        go2.name = url;
        go2.transform.parent = dian.transform;
        go2.transform.localRotation = Quaternion.Euler(0, 0, 36);
        go2.transform.localPosition = new Vector3(0.26f, -0.38f, 0);
        lines.Add(go2);

        GameObject go3 = SingtonMgr.effectFactory.createEffect(url);
        go3.name = url;
        go3.transform.parent = dian.transform;
        go3.transform.localRotation = Quaternion.Euler(0, 0, 72);
        go3.transform.localPosition = new Vector3(-0.43f, .15f, 0);
        lines.Add(go3);

        GameObject go4 = SingtonMgr.effectFactory.createEffect(url);
        go4.name = url;
        go4.transform.parent = dian.transform;
        go4.transform.localRotation = Quaternion.Euler(0, 0, -72);
        go4.transform.localPosition = new Vector3(0.43f, .15f, 0);
        lines.Add(go4);

        GameObject go5 = SingtonMgr.effectFactory.createEffect(url);
        go5.name = url;
        go5.transform.parent = dian.transform;
        go5.transform.localRotation = Quaternion.Euler(0, 0, -36);
        go5.transform.localPosition = new Vector3(-0.25f, -0.38f, 0);
        lines.Add(go5);
    }

    /// <summary>
    /// 六条线
    /// </summary>
    public void initShape6() {
        string url = "effect_gzz_line_102";
        if (owner.SkinId == 104) {
            url = "effect_gzz_line_104";
        }
        GameObject go1 = SingtonMgr.effectFactory.createEffect(url);
        go1.name = url;
        go1.transform.parent = dian.transform;
        go1.transform.localRotation = Quaternion.Euler(0, 0, 0);
        go1.transform.localPosition = new Vector3(0, 0.75f, 0);
        lines.Add(go1);

        GameObject go2 = SingtonMgr.effectFactory.createEffect(url);
        go2.name = url;
        go2.transform.parent = dian.transform;
        go2.transform.localRotation = Quaternion.Euler(0, 0, 0);
        go2.transform.localPosition = new Vector3(0, -0.83f, 0);
        lines.Add(go2);

        GameObject go3 = SingtonMgr.effectFactory.createEffect(url);
        go3.name = url;
        go3.transform.parent = dian.transform;
        go3.transform.localRotation = Quaternion.Euler(0, 0, -60);
        go3.transform.localPosition = new Vector3(-0.685f, -0.45f, 0);
        lines.Add(go3);

        GameObject go4 = SingtonMgr.effectFactory.createEffect(url);
        go4.name = url;
        go4.transform.parent = dian.transform;
        go4.transform.localRotation = Quaternion.Euler(0, 0, 60);
        go4.transform.localPosition = new Vector3(0.685f, -0.45f, 0);
        lines.Add(go4);

        GameObject go5 = SingtonMgr.effectFactory.createEffect(url);
        go5.name = url;
        go5.transform.parent = dian.transform;
        go5.transform.localRotation = Quaternion.Euler(0, 0, 60);
        go5.transform.localPosition = new Vector3(-0.69f, .39f, 0);
        lines.Add(go5);

        GameObject go6 = SingtonMgr.effectFactory.createEffect(url);
        go6.name = url;
        go6.transform.parent = dian.transform;
        go6.transform.localRotation = Quaternion.Euler(0, 0, -60);
        go6.transform.localPosition = new Vector3(0.69f, .39f, 0);
        lines.Add(go6);
        //给友方加buff;
        foreach (var item in HeroManger.Instance.heroMaps.Values) {
            if (item.TeamId == owner.TeamId && item.Alive == true) {
                // Buff 10049 is created per hero with BuffParam(10049, 1, 3f) and handed to that
                // hero's buffManager.
                item.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10049, 1, 3f), item));
            }
        }
    }
    /// <summary>
    /// 六条线
    /// </summary>
    public void initShape7() {
        string url = "effect_gzz_line_102";
        if (owner.SkinId == 104) {
            url = "effect_gzz_line_104";
        }
        GameObject go1 = SingtonMgr.effectFactory.createEffect(url);
        go1.name = url;
        go1.transform.parent = dian.transform;
        go1.transform.localRotation = Quaternion.Euler(0, 0, 0);
        go1.transform.localPosition = new Vector3(0, 0.75f, 0);
        lines.Add(go1);

        GameObject go2 = SingtonMgr.effectFactory.createEffect(url);
        go2.name = url;
        go2.transform.parent = dian.transform;
        go2.transform.localRotation = Quaternion.Euler(0, 0, 0);
        go2.transform.localPosition = new Vector3(0, -0.83f, 0);
        lines.Add(go2);

        GameObject go3 = SingtonMgr.effectFactory.createEffect(url);
        go3.name = url;
        go3.transform.parent = dian.transform;
        go3.transform.localRotation = Quaternion.Euler(0, 0, -60);
        go3.transform.localPosition = new Vector3(-0.685f, -0.45f, 0);
        lines.Add(go3);

        GameObject go4 = SingtonMgr.effectFactory.createEffect(url);
        go4.name = url;
        go4.transform.parent = dian.transform;
        go4.transform.localRotation = Quaternion.Euler(0, 0, 60);
        go4.transform.localPosition = new Vector3(0.685f, -0.45f, 0);
        lines.Add(go4);

        GameObject go5 = SingtonMgr.effectFactory.createEffect(url);
        go5.name = url;
        go5.transform.parent = dian.transform;
        go5.transform.localRotation = Quaternion.Euler(0, 0, 60);
        go5.transform.localPosition = new Vector3(-0.69f, .39f, 0);
        lines.Add(go5);

        GameObject go6 = SingtonMgr.effectFactory.createEffect(url);
        go6.name = url;
        go6.transform.parent = dian.transform;
        go6.transform.localRotation = Quaternion.Euler(0, 0, -60);
        go6.transform.localPosition = new Vector3(0.69f, .39f, 0);
        lines.Add(go6);
    }

    /// <summary>
    /// 更新电光交互
    /// </summary>
    public void mUpdate(float deltTime) {
        if (alive) {
            // Beams are updated before lockEnemy can add or remove any this frame, so a beam fired
            // now first updates on the next call.
            for (int i = 0; i < shexianCtrlArr.Count; i++) {
                shexianCtrlArr[i].mUpdate(deltTime);
            }
            // The > 0 guard matters because the timer is reset right after the scan and so never
            // stays at or below zero while alive.
            if (degUpdateTime > 0) {
                degUpdateTime -= deltTime;
                if (degUpdateTime <= 0) {
                    lockEnemy();
                    degUpdateTime = 0.1f;
                }
            }
            if (aliveTime > 0) {
                aliveTime -= deltTime;
                // dead only flips alive and starts the grace timer; the actual cleanup waits for
                // realDead on a later frame.
                if (aliveTime <= 0) {
                    dead();
                }
            }
        }
        //dead
        else {
            // If dead was never called, preDeadTime stays 0 and this branch does nothing.
            if (preDeadTime > 0) {
                preDeadTime -= deltTime;
                if (preDeadTime <= 0) {
                    realDead();
                }
            }
        }
    }

    /// <summary>
    /// 锁定敌人 开电射线
    /// </summary>
    public void lockEnemy() {
        for (int i = targetMonsterArr.Count - 1; i >= 0; i--) {
            if (targetMonsterArr[i].Alive && !targetMonsterArr[i].Hide) {
                Vector2 pos = targetMonsterArr[i].getRPosition();
                float dis = Mathf.Sqrt(Mathf.Pow((posX - pos.x), 2) + Mathf.Pow((posY - pos.y), 2));
                // Negative only when dis is greater than atkDis, e.g. 8.2 units away with atkDis
                // 8.
                if (atkDis - dis < 0) {
                    closeShexian(targetMonsterArr[i]);
                    targetMonsterArr.RemoveAt(i);
                }
            }
            else {
                closeShexian(targetMonsterArr[i]);
                targetMonsterArr.RemoveAt(i);
            }
        }
        // Towers and ores are dropped only for dying or leaving range; they have no Hide check.
        for (int i = targetTowerArr.Count - 1; i >= 0; i--) {
            if (targetTowerArr[i].Alive) {
                Vector2 pos = targetTowerArr[i].getRPosition();
                float dis = Mathf.Sqrt(Mathf.Pow((posX - pos.x), 2) + Mathf.Pow((posY - pos.y), 2));
                if (atkDis - dis < 0) {
                    closeShexian(targetTowerArr[i]);
                    targetTowerArr.RemoveAt(i);
                }
            }
            else {
                closeShexian(targetTowerArr[i]);
                targetTowerArr.RemoveAt(i);
            }
        }
        for (int i = targetOreArr.Count - 1; i >= 0; i--) {
            if (targetOreArr[i].Alive) {
                Vector2 pos = targetOreArr[i].getRPosition();
                float dis = Mathf.Sqrt(Mathf.Pow((posX - pos.x), 2) + Mathf.Pow((posY - pos.y), 2));
                if (atkDis - dis < 0) {
                    closeShexian(targetOreArr[i]);
                    targetOreArr.RemoveAt(i);
                }
            }
            else {
                closeShexian(targetOreArr[i]);
                targetOreArr.RemoveAt(i);
            }
        }
        //判断敌人
        protocol.BATTLE_TYPE battleType = SingtonMgr.gameManager.BattleType;
        if (battleType == protocol.BATTLE_TYPE.PROTECT || battleType == protocol.BATTLE_TYPE.SPECIAL_TASK) {
            foreach (var item in HeroManger.Instance.monsterMap.Values) {
                // Rechecked on every item because each fireShexian call grows shexianCtrlArr, so
                // the loop stops adding once the cap is reached even mid-iteration.
                if (shexianCtrlArr.Count < _nMaxShexianNum) {
                    //null or dead
                    if (item.Uid != owner.Uid && item.TeamId != owner.TeamId && item.Alive && !item.Hide && !targetMonsterArr.Contains(item)) {
                        Vector2 pos = item.getRPosition();
                        float dis = Mathf.Sqrt(Mathf.Pow((posX - pos.x), 2) + Mathf.Pow((posY - pos.y), 2));
                        if (atkDis - dis >= 0.00001f) {
                            ShexianController2 tempShexian = fireShexian(item.gameObject, item.Uid);
                            tempShexian.setTarget(item);
                            // Monsters and enemy heroes share targetMonsterArr, which is what the
                            // pruning pass and the Contains check rely on.
                            targetMonsterArr.Add(item);
                        }
                    }
                }
            }
            foreach (var item in HeroManger.Instance.enemyHeroMap.Values) {
                if (shexianCtrlArr.Count < _nMaxShexianNum) {
                    //null or dead
                    if (item.Uid != owner.Uid && item.TeamId != owner.TeamId && item.Alive && !item.Hide && !targetMonsterArr.Contains(item)) {
                        Vector2 pos = item.getRPosition();
                        float dis = Mathf.Sqrt(Mathf.Pow((posX - pos.x), 2) + Mathf.Pow((posY - pos.y), 2));
                        if (atkDis - dis >= 0.00001f) {
                            ShexianController2 tempShexian = fireShexian(item.gameObject, item.Uid);
                            tempShexian.setTarget(item);
                            targetMonsterArr.Add(item);
                        }
                    }
                }
            }
        }
        else {
            foreach (var item in HeroManger.Instance.heroMaps.Values) {
                if (shexianCtrlArr.Count < _nMaxShexianNum) {
                    //null or dead
                    if (item.Uid != owner.Uid && item.TeamId != owner.TeamId && item.Alive && !item.Hide && !targetMonsterArr.Contains(item)) {
                        Vector2 pos = item.getRPosition();
                        float dis = Mathf.Sqrt(Mathf.Pow((posX - pos.x), 2) + Mathf.Pow((posY - pos.y), 2));
                        if (atkDis - dis >= 0.00001f) {
                            ShexianController2 tempShexian = fireShexian(item.gameObject, item.Uid);
                            tempShexian.setTarget(item);
                            targetMonsterArr.Add(item);
                        }
                    }
                }
            }
            if (battleType == protocol.BATTLE_TYPE.RANK_BATTLE) {
                //判断敌人水晶
                int enemyTeamId = owner.TeamId == 1 ? 2 : 1;
                //塔
                foreach (Tower tower in SingtonMgr.gameManager.GameMap.towerDic[enemyTeamId].Values) {
                    if (shexianCtrlArr.Count < _nMaxShexianNum) {
                        //null or dead
                        if (tower.Alive && !targetTowerArr.Contains(tower)) {
                            Vector2 pos = tower.getRPosition();
                            float dis = Mathf.Sqrt(Mathf.Pow((posX - pos.x), 2) + Mathf.Pow((posY - pos.y), 2));
                            if (atkDis - dis >= 0.00001f) {
                                ShexianController2 tempShexian = fireShexian(tower.gameObject, tower.Uid);
                                tempShexian.setTarget(tower);
                                targetTowerArr.Add(tower);
                            }
                        }
                    }
                }
                //中间电塔
                foreach (Tower tower in SingtonMgr.gameManager.GameMap.towerDic[3].Values) {
                    if (shexianCtrlArr.Count < _nMaxShexianNum) {
                        //null or dead
                        if (tower.Alive && !targetTowerArr.Contains(tower)) {
                            Vector2 pos = tower.getRPosition();
                            float dis = Mathf.Sqrt(Mathf.Pow((posX - pos.x), 2) + Mathf.Pow((posY - pos.y), 2));
                            if (atkDis - dis >= 0.00001f) {
                                ShexianController2 tempShexian = fireShexian(tower.gameObject, tower.Uid);
                                tempShexian.setTarget(tower);
                                targetTowerArr.Add(tower);
                            }
                        }
                    }
                }
            }
            else if (battleType == protocol.BATTLE_TYPE.ORE_CAR) {
                // On this map a team-1 owner skips all ore targeting; heroes were already handled
                // above, so only ores are affected.
                if (Model.battleVo.battleMap == "battle16" && owner.TeamId == 1) {
                    return;
                }
                int enemyTeamId = owner.TeamId == 1 ? 2 : 1;
                //晶矿2
                if (shexianCtrlArr.Count < _nMaxShexianNum) {
                    //null or dead
                    //晶矿2
                    Ore ore = SingtonMgr.gameManager.GameMap.OreDic[enemyTeamId][1];
                    if (ore.Alive && !targetOreArr.Contains(ore)) {
                        Vector2 pos = ore.getRPosition();
                        float dis = Mathf.Sqrt(Mathf.Pow((posX - pos.x), 2) + Mathf.Pow((posY - pos.y), 2));
                        if (atkDis - dis >= 0.00001f) {
                            ShexianController2 tempShexian = fireShexian(ore.gameObject, ore.Uid);
                            tempShexian.setTarget(ore);
                            targetOreArr.Add(ore);
                        }
                    }
                }
                // Key 3 ores are scanned only on maps other than battle16.
                if (Model.battleVo.battleMap != "battle16") {
                    //晶矿
                    foreach (Ore ore in SingtonMgr.gameManager.GameMap.OreDic[3].Values) {
                        if (shexianCtrlArr.Count < _nMaxShexianNum) {
                            //null or dead
                            if (ore.Alive && !targetOreArr.Contains(ore)) {
                                Vector2 pos = ore.getRPosition();
                                float dis = Mathf.Sqrt(Mathf.Pow((posX - pos.x), 2) + Mathf.Pow((posY - pos.y), 2));
                                if (atkDis - dis >= 0.00001f) {
                                    ShexianController2 tempShexian = fireShexian(ore.gameObject, ore.Uid);
                                    tempShexian.setTarget(ore);
                                    targetOreArr.Add(ore);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 发射电射线
    /// </summary>
    /// <param name="target"></param>
    /// <param name="uid"></param>
    /// <returns></returns>
    public ShexianController2 fireShexian(GameObject target, string uid) {
        string url = "effect_gzz_atk_102";
        if (owner.SkinId == 104) {
            url = "effect_gzz_atk_104";
        }
        GameObject go = SingtonMgr.bulletFactory.createBullet(url);
        go.name = url;
        go.transform.position = dian.transform.position;
        Vector3 dir = target.transform.position - go.transform.position;
        // Vector3.Angle is unsigned (0 to 180). Negating it when the target is lower gives a
        // signed z rotation: a target straight below yields 90, then -90.
        float degree = Vector3.Angle(dir, Vector3.right);
        if ((go.transform.position.y - target.transform.position.y) > 0.00001f) {
            degree = -degree;
        }
        go.transform.rotation = Quaternion.Euler(new Vector3(0, 0, degree));
        ShexianController2 tempShexian = go.GetComponent<ShexianController2>();
        tempShexian.setOwner(this);
        // Damage multiplier grows 0.15 per level: type 1 gives 1.85, type 4 gives 2.30 and the
        // boss type 5 gives 2.45.
        tempShexian.dmgMult = 1.85f + (type - 1) * 0.15f;
        if (type == 5) {
            tempShexian.dmgPer = tempVal;
        }
        // Adding to the list is what counts against _nMaxShexianNum and lets closeShexian and
        // realDead reach the beam later.
        shexianCtrlArr.Add(tempShexian);
        return tempShexian;
    }
    /// <summary>
    /// 关闭射线
    /// </summary>
    /// <param name="heroBase"></param>
    public void closeShexian(HeroBase heroBase) {
        for (int i = 0; i < shexianCtrlArr.Count; i++) {
            if (shexianCtrlArr[i].targetHero != null && shexianCtrlArr[i].targetHero.Uid == heroBase.Uid) {
                shexianCtrlArr[i].dead();
                shexianCtrlArr.RemoveAt(i);
                break;
            }
        }
    }
    /// <summary>
    /// Tower counterpart of the hero overload, matching on targetTower Uid.
    /// </summary>
    public void closeShexian(Tower tower) {
        for (int i = 0; i < shexianCtrlArr.Count; i++) {
            if (shexianCtrlArr[i].targetTower != null && shexianCtrlArr[i].targetTower.Uid == tower.Uid) {
                shexianCtrlArr[i].dead();
                shexianCtrlArr.RemoveAt(i);
                break;
            }
        }
    }
    /// <summary>
    /// Ore counterpart, matching on targetOre Uid.
    /// </summary>
    public void closeShexian(Ore ore) {
        for (int i = 0; i < shexianCtrlArr.Count; i++) {
            if (shexianCtrlArr[i].targetOre != null && shexianCtrlArr[i].targetOre.Uid == ore.Uid) {
                shexianCtrlArr[i].dead();
                shexianCtrlArr.RemoveAt(i);
                break;
            }
        }
    }
    /// <summary>
    /// Called from mUpdate when lifetime ends. It starts the two-phase shutdown: mUpdate stops
    /// scanning and updating beams and counts preDeadTime down to realDead.
    /// </summary>
    public void dead() {
        alive = false;
        preDeadTime = 0.2f;
    }
    /// <summary>
    /// Returns every line effect and the centre effect to PoolManager, clears the owner's reference
    /// to this node, and ends every beam still in shexianCtrlArr.
    /// </summary>
    public void realDead() {
        for (int i = lines.Count - 1; i >= 0; i--) {
            PoolManager.Instance.RecoveryObj(lines[i]);
        }
        lines.Clear();
        PoolManager.Instance.RecoveryObj(dian);
        // After this, the owner no longer points at this node, so calls on it have to come from
        // elsewhere.
        this.owner.guangCtrl = null;
        for (int i = 0; i < shexianCtrlArr.Count; i++) {
            shexianCtrlArr[i].dead();
        }
    }
}
