/*
 * Holds one hero's combat stats, mostly as ObscuredInt and ObscuredFloat values, and applies
 * damage, healing and buff-adjusted stat reads to them during a battle. One of the init overloads
 * or initBoss must run first, because they set owner and nearly every other method goes through
 * owner and its buffManager. subHp drains shield pools in a fixed order before touching HP, and
 * the addHp family heals; both can recompute medal stats through resetAttrMedal. Writing CurHp,
 * BulletBox or MaxBulletBox goes through setters that fire Model.eventManager events, while
 * writing curhp or maxhp directly does not, and the code picks between the two on purpose. The
 * first init overload also stores RDamage and eight similar fields as the final value plus one,
 * and checkZB uses them to roll back any stat above 100000.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;

/// <summary>
/// Unity component that holds stats only; it is filled by init or initBoss rather than by Awake or
/// Start.
/// </summary>
public class HeroAttr : MonoBehaviour {
        /// <summary>
        /// Typed as HeroBase but assigned the HeroController passed to init; it stays null until
        /// then, and the HP, speed and penetration methods all dereference it.
        /// </summary>
        protected HeroBase owner;
        public ObscuredInt Id;
        public ObscuredString Name;
        /// <summary>
        /// In the first init, AtcType 2 drops medal AD attack and AD penetration, and AtcType 1
        /// drops medal magic attack and magic penetration; initBoss always sets 1.
        /// </summary>
        public ObscuredInt AtcType;
        public ObscuredFloat Min;
        public ObscuredFloat Max;
        public ObscuredInt HeroType;
        protected ObscuredInt damage;
        /// <summary>
        /// Set at the end of the first init to the final Damage plus one; checkZB restores Damage
        /// to RDamage - 1, so a final Damage of 350 gives RDamage 351.
        /// </summary>
        public ObscuredInt RDamage;
        protected ObscuredInt adDamage;
        public ObscuredInt RAdDamage;
        protected ObscuredInt apDamage;
        public ObscuredInt RApDamage;
        protected ObscuredInt adPen;
        public ObscuredInt RAdPen;
        protected ObscuredInt apPen;
        public ObscuredInt RApPen;
        protected ObscuredInt adDef;
        public ObscuredInt RAdDef;
        protected ObscuredInt apDef;
        public ObscuredInt RApDef;
        protected ObscuredInt crit;
        public ObscuredInt RCrit;
        protected ObscuredInt critDef;
        protected ObscuredInt accuracy;
        protected ObscuredFloat bulletSpeed;
        protected ObscuredFloat bulletTime;
        /// <summary>
        /// Set equal to bulletTime by each init, after which BulletTime can change independently.
        /// </summary>
        protected ObscuredFloat rBulletTime;
        protected ObscuredInt bulletBox;
        /// <summary>
        /// Each init copies bulletBox into this, so a hero starts with a full box.
        /// </summary>
        protected ObscuredInt maxBulletBox;
        protected ObscuredFloat kreloadTime;
        /// <summary>
        /// Worked example: shootDelay 0.5 gives 0.5 / 0.017 = 29.41, then / 2.1 = 14.006, and
        /// CeilToInt makes it 15 frames.
        /// </summary>
        public int checkShootDelayFrame;//每一帧的时间是0.017秒，数值要乘以2.1是为了兼容攻速buff，限制的是快攻速而不是攻速buff
        //********************reset******************************
        protected ObscuredFloat shootDelay = 0.5f;
        protected ObscuredFloat moveSpeed = 3f;
        /// <summary>
        /// Copy of the shootDelay worked out by init; subHp's buff 110 branch sets ShootDelay back
        /// from it.
        /// </summary>
        protected ObscuredFloat realShootDelay = 0.5f;
        /// <summary>
        /// Copy of the initial MoveSpeed, kept apart from moveSpeed, which other code may change
        /// through the MoveSpeed setter.
        /// </summary>
        protected ObscuredFloat rMoveSpeed = 3f;
        protected ObscuredFloat curhp = 100f;
        protected ObscuredFloat maxhp = 100f;
        /// <summary>
        /// Captured in the first init straight after maxhp = data.Live, before the escape, fetter,
        /// medal, star, AI and copy changes. addMaxHp uses it as its cap and resetMaxHp returns
        /// maxhp to it.
        /// </summary>
        protected ObscuredFloat rMaxhp = 100f;
        /// <summary>
        /// Written by init and by resetAttrMedal; checkZB compares it against RRecoveryHp.
        /// </summary>
        protected ObscuredInt recoveryHp = 0;
        public ObscuredInt RRecoveryHp;
        /// <summary>
        /// Second pool in subHp's order, drained after the energy shield and before the Feiji
        /// shield.
        /// </summary>
        private ObscuredFloat huDunHp = 0;
        /// <summary>
        /// First pool in subHp's order; when it runs out, subHp ends the ENERGY_LID buff.
        /// </summary>
        private ObscuredFloat _nengYuanDunHp = 0;
        private ObscuredFloat huDunHpFeiji = 0;
        /// <summary>
        /// Read from BaseData when the component is constructed, so SubBuffBaseMap must already
        /// hold this key by then. It is the divisor for the Feiji shield alpha ratio and the cap in
        /// addHpFeiji.
        /// </summary>
        public ObscuredFloat maxHuDunHpFeiji = BaseData.SubBuffBaseMap[70][107002].Effect;//护盾最大值
        private ObscuredFloat huDunHpZhouYu = 0;
        /// <summary>
        /// Starts at 0 and is only set through MaxHuDunHpZhouYu; it divides huDunHpZhouYu for the
        /// shield alpha, so it needs setting before that shield is given a value.
        /// </summary>
        private ObscuredFloat maxHuDunHpZhouYu = 0;
        private ObscuredFloat carHuDunHp = 0;
        /// <summary>
        /// Also read from BaseData when the component is constructed, like maxHuDunHpFeiji.
        /// </summary>
        public ObscuredFloat maxCarHuDunHp = BaseData.SubBuffBaseMap[3002][1300010].Effect;//玛丽安战车护盾
        /// <summary>
        /// Worked out in each init as bulletSpeed * bulletTime; for example 12 * 0.5 gives a range
        /// of 6.
        /// </summary>
        protected ObscuredFloat shootDis;//攻击时射击距离

        /// <summary>
        /// Damage that reaches HP while the ANGELADDHP buff is active is added here; addPreAddHp
        /// heals it back in one call and then clears it.
        /// </summary>
        private ObscuredFloat preAddHp = 0;
        /// <summary>
        /// Last multiplier tier applied by resetAttrMedal: 0, 0.2 or 0.4. Starting at 0 means the
        /// first call above 80% HP changes nothing.
        /// </summary>
        public ObscuredFloat curMedalMult = 0;
        /// <summary>
        /// Total of all HP damage taken while buff 71 is active; nothing in this class ever clears
        /// it.
        /// </summary>
        public ObscuredFloat xiXueHp = 0;       //累计吸血量
        /// <summary>
        /// Medal bonuses summed in the first init when bData.medalInfo is present, and null
        /// otherwise; resetAttrMedal dereferences it, which is why every caller first checks
        /// addAttr != null.
        /// </summary>
        public MedalBaseVo addAttr;
        /// <summary>
        /// Shared counter for buffs 96 and 98; each branch clears it when its own threshold is
        /// reached, so with both buffs active they reset each other's progress.
        /// </summary>
        public ObscuredFloat subHpAdd=0;

        /// <summary>
        /// Set only by the first init overload; resetAttrMedal rebuilds stats from its base values.
        /// </summary>
        private HeroBaseVo heroBaseVo;

        #region get/set
        //***********************get/set**************************
        public HeroBase Owner {
                get {
                        return owner;
                }
        }
        /// <summary>
        /// sex is only written at the end of the first init overload, so heroes set up by the
        /// challenge overload or initBoss report 0.
        /// </summary>
        public int Sex {
                get {
                        return sex;
                }
        }
        public ObscuredInt Damage {
                get {
                        return damage;
                }
                set {
                        damage = value;
                }
        }
        public ObscuredInt AdDamage {
                get {
                        return adDamage;
                }
                set {
                        adDamage = value;
                }
        }
        public ObscuredInt ApDamage {
                get {
                        return apDamage;
                }
                set {
                        apDamage = value;
                }
        }
        public ObscuredInt AdPen {
                get {
                        return adPen;
                }
                set {
                        adPen = value;
                }
        }
        public ObscuredInt ApPen {
                get {
                        return apPen;
                }
                set {
                        apPen = value;
                }
        }
        public ObscuredInt AdDef {
                get {
                        return adDef;
                }
                set {
                        adDef = value;
                }
        }
        public ObscuredInt ApDef {
                get {
                        return apDef;
                }
                set {
                        apDef = value;
                }
        }
        public ObscuredInt Crit {
                get {
                        return crit;
                }
                set {
                        crit = value;
                }
        }
        public ObscuredInt CritDef {
                get {
                        return critDef;
                }
                set {
                        critDef = value;
                }
        }
        public ObscuredInt Accuracy {
                get {
                        return accuracy;
                }
                set {
                        accuracy = value;
                }
        }
        public ObscuredFloat ShootDelay {
                get {
                        return shootDelay;
                }
                set {
                        shootDelay = value;
                }
        }
        public ObscuredFloat BulletSpeed {
                get {
                        return bulletSpeed;
                }
                set {
                        bulletSpeed = value;
                }
        }
        public ObscuredFloat BulletTime {
                get {
                        return bulletTime;
                }
                set {
                        bulletTime = value;
                }
        }
        public ObscuredFloat RBulletTime {
                get {
                        return rBulletTime;
                }
                set {
                        rBulletTime = value;
                }
        }
        public ObscuredFloat MoveSpeed {
                get {
                        return moveSpeed;
                }
                set {
                        moveSpeed = value;
                }
        }
        /// <summary>
        /// Every write fires HeroBullet, including the one inside init, so listeners have to be
        /// ready before init runs.
        /// </summary>
        public ObscuredInt BulletBox {
                get {
                        return bulletBox;
                }
                set {
                        bulletBox = value;
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroBullet,this));
                }
        }
        public ObscuredInt MaxBulletBox {
                get {
                        return maxBulletBox;
                }
                set {
                        maxBulletBox = value;
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroBullet, this));
                }
        }
        public ObscuredFloat KreloadTime {
                get {
                        return kreloadTime;
                }
                set {
                        kreloadTime = value;
                }
        }
        public ObscuredFloat RealShootDelay {
                get {
                        return realShootDelay;
                }
                set {
                        realShootDelay = value;
                }
        }
        public ObscuredFloat RMoveSpeed {
                get {
                        return rMoveSpeed;
                }
                set {
                        rMoveSpeed = value;
                }
        }

        /// <summary>
        /// The setter only fires events or updates visuals when owner.heroType is 1 or 2; for other
        /// types it just stores the value. Code that writes curhp directly skips all of this.
        /// </summary>
        public ObscuredFloat CurHp {
                get {
                        return curhp;
                }
                set {
                        curhp = value;
                        if (owner.heroType == 1) {
                                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HpUpdate, this));
                                // The effect is shown when HP is at or above 80%, so 80 of 100
                                // shows it and 79 hides it.
                                if(owner.buffManager.getBuffEffect(14) != 0) {//谢尔：每当自身生命值低于80%，获得20%麻痹，不低于80%，解除麻痹，闭上眼睛，同理30，50的时候
                                        if(getHpPercent() >= 80f) {
                                                owner.rotateNode.Find("effect_mianshang").gameObject.SetActive(true);
                                        }
                                        else {
                                                owner.rotateNode.Find("effect_mianshang").gameObject.SetActive(false);
                                        }
                                }

                                // For heroType 1 only skin 2005 refreshes the blood bar here,
                                // while heroType 2 refreshes it on every write.
                                if(owner.SkinId == 2005) {
                                        owner.updateBloodBar();
                                }
                        }
                        else if(owner.heroType == 2) {
                                owner.updateBloodBar();
                        }
                }
        }
        public ObscuredFloat MaxHp {
                get {
                        return maxhp;
                }
                set {
                        maxhp = value;
                }
        }
        public ObscuredFloat RMaxHp {
                get {
                        return rMaxhp;
                }
                set {
                        rMaxhp = value;
                }
        }
        public ObscuredInt RecoveryHp {
                get {
                        return recoveryHp;
                }
                set {
                        recoveryHp = value;
                }
        }
        //********************护盾********** *************************
        public ObscuredFloat HuDunHp {
                get { return huDunHp; }
                set { huDunHp = value; }
        }
        //用来处理无限缴的能量护盾上限
        public ObscuredFloat NengYuanDunHp {
                get { return _nengYuanDunHp; }
                set { _nengYuanDunHp = value; }
        }
        public ObscuredFloat HuDunHpFeiji {
                get { return huDunHpFeiji; }
                set { huDunHpFeiji = value; }
        }
        public ObscuredFloat HuDunHpZhouYu {
                get { return huDunHpZhouYu; }
                set { huDunHpZhouYu = value; }
        }
        public ObscuredFloat MaxHuDunHpZhouYu {
                get { return maxHuDunHpZhouYu; }
                set { maxHuDunHpZhouYu = value; }
        }
        public ObscuredFloat CarHuDunHp {
                get { return carHuDunHp; }
                set { carHuDunHp = value; }
        }
        //*********************护盾End*************************

        public ObscuredFloat ShootDis {
                get {
                        return shootDis;
                }
                set {
                        shootDis = value;
                }
        }
        //****************额外效果，谢尔战神之眼用来每次回血时，附加效果值**start*************
        public ObscuredFloat PreAddHp {
                get { return preAddHp; }
                set { preAddHp = value; }
        }
        #endregion

        protected int sex;

        /// <summary>
        /// Fills stats from a HeroBaseVo and then changes them in a fixed order: escape boost,
        /// fetter bonus, medals, star level, AI scaling, range and frame limit, copy halving, and
        /// finally the R snapshots. Each step works on the result of the one before, so the order
        /// decides the final numbers, and the snapshots have to come last so checkZB sees the
        /// adjusted values.
        /// </summary>
        public void init(HeroController hc,HeroBaseVo data, BattleData bData,bool isCopy=false) {
                owner = hc;
                this.heroBaseVo = data;
                Id = data.Id;
                Name = data.Name;
                //******************basevo***********************
                AtcType = data.AttType;
                Damage = data.Att;
                AdDamage= data.AdAtt;
                ApDamage= data.MagAtt;
                AdPen= data.AdPen;
                ApPen= data.MagPen;
                AdDef= data.AdDef;
                ApDef= data.MagDef;
                Crit= data.Crit;
                CritDef= data.Res;
                Accuracy= data.Acc;
                // Turns shots per second into seconds per shot, so a ShootSpeed of 2 gives 0.5.
                ShootDelay =  1f / data.ShootSpeed;
                realShootDelay = ShootDelay;
                // Config speed is stored in hundredths, so 1200 becomes 12.
                BulletSpeed= data.BulletSpeed/100f;
                BulletTime= data.BulletTime;
                RBulletTime = BulletTime;
                // Only this overload multiplies by Constant.nSpeedRate; the challenge overload and
                // initBoss use Speed / 100 as it is.
                MoveSpeed= Constant.nSpeedRate * data.Speed/100f;
                rMoveSpeed = MoveSpeed;
                BulletBox= data.BulletBox;
                // Reads the bulletBox field that was just set; both setters fire HeroBullet, so
                // init dispatches that event twice.
                MaxBulletBox = bulletBox;
                KreloadTime = data.KreloadTime;
                Min = data.Min;
                Max = data.Max;
                HeroType = data.HeroType;

                // curhp is written directly, so init fires no HpUpdate and touches no blood bar.
                // maxhp then reads the value back through the CurHp getter.
                curhp= data.Live;
                maxhp = CurHp;
                rMaxhp=maxhp;
                RecoveryHp = data.ReLive;

                // In ESCAPE battles team 2 moves 1.5 times faster, takes attack from data times 3
                // (so it replaces the value rather than compounding it) and has 5 times HP. rMaxhp
                // was captured earlier and stays unscaled.
                if (owner.TeamId == 2 && SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE) {
                        MoveSpeed = MoveSpeed * 1.5f;
                        Damage = data.Att * 3;
                        AdDamage = data.AdAtt * 3;
                        ApDamage = data.MagAtt * 3;
                        curhp = curhp * 5;
                        maxhp = maxhp * 5;
                }

                // The fetter bonus needs a battle user on the owner's team whose heroId equals
                // data.FetHero. The break applies it only once even if several users match, and it
                // is never applied in ONE_VS_ALL.
                if(SingtonMgr.gameManager.BattleType != BATTLE_TYPE.ONE_VS_ALL) {
                        if(data.FetHero != 0) {
                                foreach (BattleUserVo vo in Model.battleVo.uid2BattleUserVo.Values) {
                                        if(vo.battleData.heroId == data.FetHero && vo.tId == owner.TeamId) {
                                                FettersBaseVo fv = BaseData.FettersBaseMap[data.Fetters];
                                                curhp += fv.Live;
                                                maxhp += fv.Live;
                                                recoveryHp += fv.ReLive;
                                                damage += fv.Att;
                                                adDamage += fv.AdAtt;
                                                apDamage += fv.MagAtt;
                                                break;
                                        }
                                }
                        }	
                }

                //*********************BattleData赋值*******************
                if(bData!=null && bData.medalInfo != null){//战争模式的成员修改值是基于等级属性值高的,普通模式的成员不需要考虑这个问题
                        // A fresh MedalBaseVo collects the bonuses, so calling init again does not
                        // stack medals from an earlier call.
                        addAttr = new MedalBaseVo();
                        foreach (MedalInfo.MapMedalEntry entry in bData.medalInfo.mapMedal) {
                                // Entries with value 0 are skipped. Each other value is looked up
                                // in MedalBaseMap, so two entries with the same medal both count,
                                // and only the parts above 0.00001 are added.
                                if (entry.value != 0) {//勋章类型相加
                                        MedalBaseVo mv = BaseData.MedalBaseMap[entry.value];
                                        if (mv.Live > 0.00001f) {
                                                        addAttr.Live += mv.Live;
                                                }
                                        if (mv.ReLive > 0.00001f) {
                                                addAttr.ReLive += mv.ReLive;
                                        }
                                        if (mv.Att > 0.00001f) {
                                                addAttr.Att += mv.Att;
                                        }
                                        // The attack-type filter applies only to attack and
                                        // penetration; defence, crit, Res, Live and ReLive are
                                        // added for every type.
                                        if (mv.AdAtt > 0.00001f && AtcType!=2) {
                                                addAttr.AdAtt += mv.AdAtt;
                                        }
                                        if (mv.MagAtt > 0.00001f && AtcType!=1) {
                                                addAttr.MagAtt += mv.MagAtt;
                                        }
                                        if (mv.AdPen > 0.00001f && AtcType!=2) {
                                                addAttr.AdPen += mv.AdPen;
                                        }
                                        if (mv.MagPen > 0.00001f && AtcType!=1) {
                                                addAttr.MagPen += mv.MagPen;
                                        }
                                        if (mv.AdDef > 0.00001f) {
                                                addAttr.AdDef += mv.AdDef;
                                        }
                                        if (mv.MagDef > 0.00001f) {
                                                addAttr.MagDef += mv.MagDef;
                                        }
                                        if (mv.Crit > 0.00001f) {
                                                addAttr.Crit += mv.Crit;
                                        }
                                        if (mv.Res > 0.00001f) {
                                                addAttr.Res += mv.Res;
                                        }
                                }
                        }

                        // Live stays unfloored, and maxhp is then set equal to curhp. Every other
                        // bonus is floored, so an addAttr.Att of 12.7 adds 12.
                        if (addAttr.Live > 0.00001f) {
                                curhp += addAttr.Live;
                                maxhp = CurHp;
                        }
                        if (addAttr.ReLive > 0.00001f) {
                                RecoveryHp += Mathf.FloorToInt(addAttr.ReLive);
                        }
                        if (addAttr.Att > 0.00001f) {
                                Damage += Mathf.FloorToInt(addAttr.Att);
                        }
                        if (addAttr.AdAtt > 0.00001f) {
                                AdDamage += Mathf.FloorToInt(addAttr.AdAtt);
                        }
                        if (addAttr.MagAtt > 0.00001f) {
                                ApDamage += Mathf.FloorToInt(addAttr.MagAtt);
                        }
                        if (addAttr.AdPen > 0.00001f) {
                                AdPen += Mathf.FloorToInt(addAttr.AdPen);
                        }
                        if (addAttr.MagPen > 0.00001f) {
                                ApPen += Mathf.FloorToInt(addAttr.MagPen);
                        }
                        if (addAttr.AdDef > 0.00001f) {
                                AdDef += Mathf.FloorToInt(addAttr.AdDef);
                        }
                        if (addAttr.MagDef > 0.00001f) {
                                ApDef += Mathf.FloorToInt(addAttr.MagDef);
                        }
                        if (addAttr.Crit > 0.00001f) {
                                Crit += Mathf.FloorToInt(addAttr.Crit);
                        }
                        if (addAttr.Res > 0.00001f) {
                                CritDef += Mathf.FloorToInt(addAttr.Res);
                        }
                }
                //星级
                if (bData!=null && bData.starLevel > 0) {
                        // Star level adds one percent per star and rounds up. For example curhp
                        // 1000 at star 3 becomes 1000 + 30 = 1030, and maxhp is scaled the same
                        // way.
                        Damage = Mathf.CeilToInt(Damage + Damage / 100 * bData.starLevel);
                        AdDamage = Mathf.CeilToInt(AdDamage + AdDamage / 100 * bData.starLevel); ;
                        ApDamage = Mathf.CeilToInt(ApDamage + ApDamage / 100 * bData.starLevel);
                        curhp = Mathf.CeilToInt(curhp+curhp/100f*bData.starLevel);
                        maxhp = Mathf.CeilToInt(maxhp + maxhp / 100f * bData.starLevel);
                        RecoveryHp = Mathf.CeilToInt(RecoveryHp + RecoveryHp / 100 * bData.starLevel);
                }

                //*********************AiBattleData赋值*******************
                if (owner.aiModel) {
                        // AI heroes have attack, penetration, defence, HP and recovery multiplied
                        // by IsBei and rounded up, while Crit and CritDef are left alone.
                        // shootDelay is divided by ShitSpeed and rounded up to 0.01, so 0.5 / 1.2
                        // = 0.4167 becomes 0.42.
                        AiIsBaseVo aiData = owner.aiParam;

                        Damage = Mathf.CeilToInt(Damage * aiData.IsBei);
                        AdDamage = Mathf.CeilToInt(AdDamage * aiData.IsBei);
                        ApDamage = Mathf.CeilToInt(ApDamage * aiData.IsBei);
                        AdPen = Mathf.CeilToInt(AdPen * aiData.IsBei);
                        ApPen = Mathf.CeilToInt(ApPen * aiData.IsBei);
                        AdDef = Mathf.CeilToInt(AdDef * aiData.IsBei);
                        ApDef = Mathf.CeilToInt(ApDef * aiData.IsBei);
                        curhp = Mathf.CeilToInt(curhp * aiData.IsBei);
                        maxhp = Mathf.CeilToInt(maxhp * aiData.IsBei);
                        RecoveryHp = Mathf.CeilToInt(RecoveryHp * aiData.IsBei);
                        shootDelay = Mathf.Ceil(shootDelay/aiData.ShitSpeed*100) / 100;
                        realShootDelay = shootDelay;
                }
                // Worked out after AI scaling, but that scaling changes neither bulletSpeed nor
                // bulletTime, so the range comes from config values only.
                ShootDis = bulletSpeed * bulletTime;

                // Uses shootDelay after any AI change, so an AI delay of 0.42 gives ceil(0.42 /
                // 0.017 / 2.1) = 12 frames.
                checkShootDelayFrame = Mathf.CeilToInt(shootDelay / 0.017f / 2.1f);
                // Copies get half stats through Convert.ToInt32, which rounds to the nearest value
                // and sends .5 to the even neighbour, so 251 becomes 126 and 1001 HP becomes 500.
                // This runs after checkShootDelayFrame, so a copy keeps its fire rate.
                if (isCopy) {
                        Damage = Convert.ToInt32(Damage * 0.5f);
                        AdDamage = Convert.ToInt32(AdDamage * 0.5f);
                        ApDamage = Convert.ToInt32(ApDamage * 0.5f);
                        AdPen = Convert.ToInt32(AdPen * 0.5f);
                        ApPen = Convert.ToInt32(ApPen * 0.5f);
                        AdDef = Convert.ToInt32(AdDef * 0.5f);
                        ApDef = Convert.ToInt32(ApDef * 0.5f);
                        curhp = Convert.ToInt32(curhp * 0.5f);
                        maxhp = Convert.ToInt32(maxhp * 0.5f);
                }

                // These snapshots are the reference values checkZB restores to, stored plus one
                // and read back minus one.
                RDamage = Damage + 1;
                RAdDamage = AdDamage + 1;
                RApDamage = ApDamage + 1;
                RRecoveryHp = RecoveryHp + 1;
                RAdDef = AdDef + 1;
                RApDef = ApDef + 1;
                RAdPen = AdPen + 1;
                RApPen = ApPen + 1;
                RCrit = Crit + 1;

                sex = data.Sex;
        }

        /// <summary>
        /// Sets stats straight from a HeroChallengeBaseVo with no team, fetter, medal, star, AI or
        /// copy change. It leaves heroBaseVo, addAttr, sex and the R snapshots as they were.
        /// </summary>
        public void init(HeroController hc, HeroChallengeBaseVo data, BattleData bData, bool isCopy = false) {
                owner = hc;

                Id = data.Id;
                Name = data.Name;
                //******************basevo***********************
                AtcType = data.AttType;
                Damage = data.Att;
                AdDamage = data.AdAtt;
                ApDamage = data.MagAtt;
                AdPen = data.AdPen;
                ApPen = data.MagPen;
                AdDef = data.AdDef;
                ApDef = data.MagDef;
                Crit = data.Crit;
                CritDef = data.Res;
                Accuracy = data.Acc;
                ShootDelay = 1f / data.ShootSpeed;
                realShootDelay = ShootDelay;
                BulletSpeed = data.BulletSpeed / 100f;
                BulletTime = data.BulletTime;
                RBulletTime = BulletTime;
                // Unlike the first overload, no Constant.nSpeedRate factor is applied here.
                MoveSpeed = data.Speed / 100f;
                rMoveSpeed = MoveSpeed;
                BulletBox = data.BulletBox;
                MaxBulletBox = bulletBox;
                KreloadTime = data.KreloadTime;
                Min = data.Min;
                Max = data.Max;
                HeroType = data.HeroType;

                curhp = data.Live;
                maxhp = CurHp;
                rMaxhp = maxhp;
                RecoveryHp = data.ReLive;

                ShootDis = bulletSpeed * bulletTime;
                checkShootDelayFrame = Mathf.CeilToInt(shootDelay / 0.017f / 2.1f);
        }

        /// <summary>
        /// Sets a boss up from an ArmyBossBaseVo with attack type and hero type both fixed at 1, so
        /// later CurHp writes take the heroType 1 event path. Copies are scaled to 40% instead of
        /// 50%.
        /// </summary>
        public void initBoss(HeroController hc, ArmyBossBaseVo data, BattleData bData, bool isCopy = false)
        {
            owner = hc;
            Id = data.Id;
            Name = data.Name;
            //******************basevo***********************
            AtcType = 1;
            Damage = data.Att;
            AdDamage = data.AdAtt;
            ApDamage = data.MagAtt;
            AdPen = data.AdPen;
            ApPen = data.MagPen;
            AdDef = data.AdDef;
            ApDef = data.MagDef;
            Crit = data.Crit;
            CritDef = data.Res;
            Accuracy = data.Acc;
            ShootDelay = 1f / data.ShootSpeed;
            realShootDelay = ShootDelay;
            BulletSpeed = data.BulletSpeed / 100f;
            BulletTime = data.BulletTime;
            RBulletTime = BulletTime;
            MoveSpeed = data.Speed / 100f;
            rMoveSpeed = MoveSpeed;
            BulletBox = data.BulletBox;
            MaxBulletBox = bulletBox;

            KreloadTime = data.KreloadTime;
            Min = data.Min;
            Max = data.Max;
            HeroType = 1;

            curhp = data.Live;
            maxhp = CurHp;
            rMaxhp = maxhp;
            RecoveryHp = data.ReLive;

            ShootDis = bulletSpeed * bulletTime;

            // For example, a copy of a boss with Damage 1000 and 5000 HP gets 400 and 2000.
            if (isCopy)
            {
                Damage = Convert.ToInt32(Damage * 0.4f);
                AdDamage = Convert.ToInt32(AdDamage * 0.4f);
                ApDamage = Convert.ToInt32(ApDamage * 0.4f);
                AdPen = Convert.ToInt32(AdPen * 0.4f);
                ApPen = Convert.ToInt32(ApPen * 0.4f);
                AdDef = Convert.ToInt32(AdDef * 0.4f);
                ApDef = Convert.ToInt32(ApDef * 0.4f);
                curhp = Convert.ToInt32(curhp * 0.4f);
                maxhp = Convert.ToInt32(maxhp * 0.4f);
            }
            // Worked out after the copy scaling, which does not touch shootDelay, so a copy fires
            // at the same rate.
            checkShootDelayFrame = Mathf.CeilToInt(shootDelay / 0.017f / 2.1f);
        }

        /// <summary>
        /// 最简陋的反防作弊原则之装备校验
        /// </summary>
        /// <returns>是否作弊</returns>
        public bool checkZB()
        {


                // Checks nine stats against a fixed limit of 100000; CritDef and the HP values are
                // not checked. Each stat over the limit is put back to its snapshot, and the old
                // and restored values are added to the log. The report is sent only while
                // AppDelegate.hasSendZB is false, while AppDelegate.isZuobi is set on every
                // detection.
                bool isZuobi = false;
                string logStr = string.Empty;
                // Example: with Damage 150000 and RDamage 351, Damage goes back to 350 and the log
                // gains "|RDamage:350|Damage:150000".
                if (Damage > 100000)
                {
                        logStr += "|RDamage:" + (RDamage-1) + "|Damage:" + Damage;
                        Damage = RDamage - 1;
                        isZuobi = true;
                }
                if (AdDamage > 100000)
                {
                        logStr += "|RAdDamage:" + (RAdDamage-1) + "|AdDamage:" + AdDamage;
                        AdDamage = RAdDamage - 1;
                        isZuobi = true;
                }
                if (ApDamage > 100000)
                {
                        logStr += "|RApDamage:" + (RApDamage-1) + "|ApDamage:" + ApDamage;
                        ApDamage = RApDamage - 1;
                        isZuobi = true;
                }
                if (AdDef > 100000)
                {
                        logStr += "|RAdDef:" + (RAdDef-1) + "|AdDef:" + AdDef;
                        AdDef = RAdDef - 1;
                        isZuobi = true;
                }
                if (ApDef > 100000)
                {
                        logStr += "|RApDef:" + (RApDef-1) + "|ApDef:" + ApDef;
                        ApDef = RApDef - 1;
                        isZuobi = true;
                }
                if (AdPen > 100000)
                {
                        logStr += "|RAdPen:" + (RAdPen-1) + "|AdPen:" + AdPen;
                        AdPen = RAdPen - 1;
                        isZuobi = true;
                }
                if (ApPen > 100000)
                {
                        logStr += "|RApPen:" + (RApPen-1) + "|ApPen:" + ApPen;
                        ApPen = RApPen - 1;
                        isZuobi = true;
                }
                if (Crit > 100000)
                {
                        logStr += "|RCrit:" + (RCrit-1) + "|Crit:" + Crit;
                        Crit = RCrit - 1;
                        isZuobi = true;
                }
                if (RecoveryHp > 100000)
                {
                        logStr += "|RRecoveryHp:" + (RRecoveryHp-1) + "|RecoveryHp:" + RecoveryHp;
                        RecoveryHp = RRecoveryHp - 1;
                        isZuobi = true;
                }
                if (isZuobi)
                {
                        // Once hasSendZB is set, later detections still roll values back and
                        // return true but send no more requests.
                        if (!AppDelegate.hasSendZB)
                        {
                                logStr = "作弊: 数值异常 | " + logStr;
                                new ClientErrorRqst(logStr, 0).send();
                                AppDelegate.hasSendZB = true;
                        }
                        AppDelegate.isZuobi = true;
                        return true;
                }
             

                return false;
        }

        //地主开始竞速时，重置数值
        public void resetAttrMedal() {
                // Picks a tier from current HP: 30% or less gives 0.4, 80% or less gives 0.2,
                // anything higher gives 0. For example 25% HP gives 0.4, and with base Att 200 and
                // medal Att 50 Damage becomes 200 + floor(70) = 270. It needs heroBaseVo and
                // addAttr from the first init.
                float tmpCurMedalMult = 0;
                float tmpHpPercent = getHpPercent();
                if(tmpHpPercent <= 30) {
                        tmpCurMedalMult = 0.4f;
                }
                else if(tmpHpPercent <= 80) {
                        tmpCurMedalMult = 0.2f;
                }

                // Stats are rebuilt only when the tier changes, and the base comes from
                // heroBaseVo, so escape, fetter, star, AI and copy changes to those stats are lost
                // after a rebuild.
                if(curMedalMult != tmpCurMedalMult) {
                        curMedalMult = tmpCurMedalMult;
                        if(addAttr.Live > 0.00001f) {
                                // Only maxhp changes and curhp stays as it is, so the HP percent
                                // moves. Base Live 1000 with medal Live 100 at tier 0.4 gives
                                // 1140.
                                maxhp = (heroBaseVo.Live + addAttr.Live * (1 + tmpCurMedalMult));
                        }
                        if(addAttr.ReLive > 0.00001f) {
                                RecoveryHp = (heroBaseVo.ReLive + Mathf.FloorToInt(addAttr.ReLive * (1 + tmpCurMedalMult)));
                        }
                        if(addAttr.Att > 0.00001f) {
                                Damage = (heroBaseVo.Att + Mathf.FloorToInt(addAttr.Att * (1 + tmpCurMedalMult)));
                        }
                        if(addAttr.AdAtt > 0.00001f) {
                                AdDamage = (heroBaseVo.AdAtt + Mathf.FloorToInt(addAttr.AdAtt * (1 + tmpCurMedalMult)));
                        }
                        if(addAttr.MagAtt > 0.00001f) {
                                ApDamage = (heroBaseVo.MagAtt + Mathf.FloorToInt(addAttr.MagAtt * (1 + tmpCurMedalMult)));
                        }
                        if(addAttr.AdPen > 0.00001f) {
                                AdPen = (heroBaseVo.AdPen + Mathf.FloorToInt(addAttr.AdPen * (1 + tmpCurMedalMult)));
                        }
                        if(addAttr.MagPen > 0.00001f) {
                                ApPen = (heroBaseVo.MagPen + Mathf.FloorToInt(addAttr.MagPen * (1 + tmpCurMedalMult)));
                        }
                        if(addAttr.AdDef > 0.00001f) {
                                AdDef = (heroBaseVo.AdDef + Mathf.FloorToInt(addAttr.AdDef * (1 + tmpCurMedalMult)));
                        }
                        if(addAttr.MagDef > 0.00001f) {
                                ApDef = (heroBaseVo.MagDef + Mathf.FloorToInt(addAttr.MagDef * (1 + tmpCurMedalMult)));
                        }
                        if(addAttr.Crit > 0.00001f) {
                                Crit = (heroBaseVo.Crit + Mathf.FloorToInt(addAttr.Crit * (1 + tmpCurMedalMult)));
                        }
                        if(addAttr.Res > 0.00001f) {
                                CritDef = (heroBaseVo.Res + Mathf.FloorToInt(addAttr.Res * (1 + tmpCurMedalMult)));
                        }
                }
        }

        /// <summary>
        /// Goes through the CurHp setter, so a full heal fires HpUpdate and updates visuals like
        /// any other HP write.
        /// </summary>
        public void reset() {
                CurHp = maxhp;
        }
        /// <summary>
        /// Returns 0 to 100 from the current maxhp, so 250 of 1000 gives 25.
        /// </summary>
        public float getHpPercent()
        {
                return curhp / maxhp * 100f;
        }

        /// <summary>
        /// Adds the amount to the car shield and then redraws the shield bar.
        /// </summary>
        public void addCarHuDunHp(float aHp) {
                carHuDunHp += aHp;
                owner.updateHDBloodBar();
        }

        /// <summary>
        /// 用于更新护盾的透明度
        /// </summary>
        public void updateHudunAlpha() {
                // The Feiji shield has priority, then ZhouYu, and with neither active the alpha is
                // 0; the alpha is the current-to-max ratio, so 50 of 200 gives 0.25.
                if(huDunHpFeiji > 0) {
                        owner.changeSkillObjAlpha(HuDunHpFeiji / maxHuDunHpFeiji);
                }
                else {
                        if(huDunHpZhouYu > 0) {
                                owner.changeSkillObjAlpha(huDunHpZhouYu / maxHuDunHpZhouYu);
                        }
                        else {
                                owner.changeSkillObjAlpha(0);
                        }
                }
        }

        /// <summary>
        /// Damage runs through six pools in order: energy shield, huDunHp, Feiji, ZhouYu, car
        /// shield, then TSSurplusBlood. A pool that stays positive ends the call and returns curhp
        /// without any HP-phase hooks. A pool that empties passes on the negated remainder, so
        /// energy 30 hit for 50 leaves 20 for the next pool.
        /// </summary>
        public virtual float subHp(float sHp,string atkUid="") {
                HeroController hc = owner as HeroController;

                // Zeroed damage still goes through every step below, so a positive pool returns
                // early and the HP hooks run with 0.
                if(owner.buffManager.getBuffEffect(30004) != 0) {	//判断理毅技能，目前只有理毅施加的这个buff，所以直接这样判断
                        sHp = 0;
                }

                //扣除能量护盾
                if(_nengYuanDunHp > 0) {
                        // The subtraction comes before the check, so a hit that exactly empties
                        // the pool carries 0 onward while the break effects still fire.
                        _nengYuanDunHp -= sHp;
                        if(_nengYuanDunHp > 0) {
                                return curhp;
                        }
                        else {
                                sHp = -_nengYuanDunHp;
                                _nengYuanDunHp = 0;

                                // The effect_dun node is also recovered when huDunHp breaks, so
                                // whichever pool breaks first returns it to the pool.
                                if(owner.rotateNode.Find("effect_dun") != null) {
                                        PoolManager.Instance.RecoveryObj(owner.rotateNode.Find("effect_dun").gameObject);
                                }
                                owner.buffManager.endBuffByType((int)BuffType.ENERGY_LID);
                        }
                }
                //扣除血量
                if (huDunHp > 0)
                {
                        huDunHp -= sHp;
                        if(huDunHp > 0) {
                                return curhp;
                        }
                        else {
                                sHp = -huDunHp;
                                huDunHp = 0;

                                if(owner.rotateNode.Find("effect_dun") != null) {
                                        PoolManager.Instance.RecoveryObj(owner.rotateNode.Find("effect_dun").gameObject);
                                }

                                // Skins 125 and 180 use their own break-effect names, and every
                                // other skin uses the default one.
                                string effectLXBBDName = "effect_lxb_bd";
                                if(owner.SkinId == 125){
                                        effectLXBBDName = "effect_lxb_bd125";
                                }
                                else if(owner.SkinId == 180) {
                                        effectLXBBDName = "effect_lxb_bd180";
                                }

                                if(owner.rotateNode.Find(effectLXBBDName) != null) {
                                        PoolManager.Instance.RecoveryObj(owner.rotateNode.Find(effectLXBBDName).gameObject);
                                }
                        }
                }
                //扣除飞机血量
                if (huDunHpFeiji > 0)
                {
                        huDunHpFeiji -= sHp;
                        if(huDunHpFeiji > 0) {
                                owner.changeSkillObjAlpha(HuDunHpFeiji / maxHuDunHpFeiji);
                                return curhp;
                        }
                        else {
                                sHp = -huDunHpFeiji;
                                huDunHpFeiji = 0;
                                owner.changeSkillObjAlpha(0);
                        }
                }
                //扣除周瑜护盾值
                if (huDunHpZhouYu > 0)
                {
                        huDunHpZhouYu -= sHp;
                        if (huDunHpZhouYu > 0)
                        {
                                owner.changeSkillObjAlpha(huDunHpZhouYu / maxHuDunHpZhouYu);
                                return curhp;
                        }
                        else
                        {
                                sHp = -huDunHpZhouYu;
                                huDunHpZhouYu = 0;
                                owner.changeSkillObjAlpha(0);
                                // Breaking the ZhouYu shield cancels its scheduled end callback by
                                // id, so that callback does not run later on a shield that is
                                // already gone.
                                ZhouYuHero zyHero = hc as ZhouYuHero;
                                if(zyHero != null) {
                                        SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(zyHero.ZhouYuHunDunEndFuncId);
                                }
                        }
                }
                // Refreshes the shield bar on both outcomes, matching addCarHuDunHp.
                if(carHuDunHp > 0) {
                        carHuDunHp -= sHp;
                        if(carHuDunHp > 0) {
                                owner.updateHDBloodBar();
                                return curhp;
                        }
                        else {
                                sHp = -carHuDunHp;
                                carHuDunHp = 0;
                                owner.updateHDBloodBar();
                        }
                }
                // TSSurplusBlood only exists on HeroController; hc is null for other owner types,
                // and then this pool is skipped.
                if (hc != null && hc.TSSurplusBlood > 0)
                {
                        hc.TSSurplusBlood -= sHp;
                        if (hc.TSSurplusBlood > 0 )
                        {
                                hc.updateTSBloodBallState();
                                return curhp;
                        }
                        else
                        {
                                sHp = -hc.TSSurplusBlood;
                                hc.TSSurplusBlood = 0;
                                hc.updateTSBloodBallState();
                        }
                }

                // Records damage that got through the shields before HP is clamped, so it can be
                // larger than the HP actually lost.
                if(owner.buffManager.getBuffEffect((int)BuffType.ANGELADDHP) != 0) {
                        preAddHp += sHp;
                }

                // Goes through the CurHp setter and stops at 0; dying is left to the buff checks
                // below and to code outside this method.
                CurHp = Mathf.Max(curhp - sHp, 0);

                // The HP change may cross the 30% or 80% thresholds, so the medal tier is checked
                // again.
                if(owner.buffManager.getBuffEffect(56) != 0 && addAttr != null) {
                        resetAttrMedal();
                }

                // With buff 71, HP is kept at no less than 1 by writing curhp directly, so the
                // HpUpdate already fired reported 0.
                if(owner.buffManager.getBuffEffect(71) != 0) {
                        xiXueHp += sHp;
                        if(curhp <= 0) {
                                curhp = 1;
                        }
                }

                // Every 10% of maxhp of damage taken triggers one HongBao buff. The counter resets
                // to 0 and drops the excess, so with maxhp 1000, hits of 60 and 50 give one buff
                // and lose 10.
                if(owner.buffManager.getBuffEffect(96) != 0) {
                        subHpAdd += sHp;
                        if(subHpAdd >= maxhp * 0.1f) {
                                subHpAdd = 0;
                                owner.getBuffManager().addBuff(SkillFactory.createHongBaoBuff(owner));
                        }
                }
                // Uses a 20% threshold on the same counter as buff 96. At 0 HP, unless buff 30002
                // is active, it adds the YouLin buff, restores full HP through the setter and
                // records the attacker.
                if (owner.buffManager.getBuffEffect(98) != 0)
                {
                        subHpAdd += sHp;
                        if (subHpAdd >= maxhp * 0.2f)
                        {
                                subHpAdd = 0;
                                SkillFactory.createJiuShuBuff(owner);
                        }
                        if(CurHp <= 0 && owner.buffManager.getBuffEffect(30002) == 0) {
                                owner.getBuffManager().addBuff(SkillFactory.createYouLinBuff(owner));
                                CurHp = MaxHp;
                                owner.beKillFlag = atkUid;
                        }
                }

                // The same revive pattern with the KuangBao buff, skipped while buff 30004 is
                // active; if buff 98 has already revived the hero, CurHp is above 0 here and this
                // branch does nothing.
                if (owner.buffManager.getBuffEffect(108) != 0 && CurHp <= 0 && owner.buffManager.getBuffEffect(30004) == 0) {
                        owner.getBuffManager().addBuff(SkillFactory.createKuangBaoBuff(owner));
                        CurHp = MaxHp;
                        owner.beKillFlag = atkUid;
                }
                // At 20% HP or less, a skillVal of 2 is dropped to 1, ShootDelay goes back to
                // RealShootDelay, and the skeleton tint is cleared to white.
                if (owner.buffManager.getBuffEffect(110) != 0 && getHpPercent() <= 20 && owner.skillVal == 2)
                {
                        owner.skillVal = 1;
                        owner.getAttrManager().ShootDelay = owner.getAttrManager().RealShootDelay;
                        owner.skeletonAnimation.Skeleton.SetColor(Color.white);
                }

                // Only the original plunder boss sends HP change events; copies of it do not.
                if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PLUNDER && owner.isBoss && !owner.isCopyBoss)
                {
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ArmyBossHpChange, owner));
                }

                return curhp;
        }

        /// <summary>
        /// Heals through addHp, so the stored amount also spreads to linked heroes. The store is
        /// cleared even when it was 0 or less.
        /// </summary>
        public void addPreAddHp() {
                if(preAddHp > 0) {
                        addHp(preAddHp);
                }
                preAddHp = 0;
        }

        /// <summary>
        /// Bosses always lose 0.5% of MaxHp whatever sPer is; others lose sPer percent. With maxhp
        /// 2000 and sPer 10, a normal hero loses 200 and a boss loses 10.
        /// </summary>
        public float subHpPer(float sPer,string atkUid="") {
            if (owner.isBoss)
            {
                return subHp(0.005f * MaxHp,atkUid);
            }
            return subHp(maxhp * sPer / 100,atkUid);
        }

        /// <summary>
        /// Caps HP at maxhp but reports the full aHp in the HeroState event, so overheal still
        /// shows. Only positive heals spread to linked heroes or ores, and they receive it through
        /// addHpWithNoRepeat so it does not echo back.
        /// </summary>
        public virtual float addHp(float aHp) {
                CurHp = Mathf.Min(curhp + aHp, maxhp);
                DmgDetail hs = new DmgDetail(owner.Uid, owner.Uid, 3, aHp);//回血表现
                hs.Pos = owner.transform.position;
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, hs));

                if(owner.buffManager.getBuffEffect(56) != 0 && addAttr != null) {
                        resetAttrMedal();
                }

                if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PLUNDER && owner.isBoss && !owner.isCopyBoss) {
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ArmyBossHpChange, owner));
                }

                // The link fields are tested with Unity's object truth check, so destroyed links
                // are skipped.
                if(aHp > 0) {
                        if(owner.AngelLinkWithFriend) {
                                owner.AngelLinkWithFriend.getAttrManager().addHpWithNoRepeat(aHp);
                        }

                        if(owner.AngelLinkWithOre) {
                                owner.AngelLinkWithOre.oreAttr.addHpWithNoRepeat(aHp);
                        }

                        if(owner.beAngelLinkWith) {
                                owner.beAngelLinkWith.getAttrManager().addHpWithNoRepeat(aHp);
                        }
                }

                return curhp;
        }

        /// <summary>
        /// Same as addHp except it does not pass the heal on to linked units, which ends the
        /// spreading after one hop.
        /// </summary>
        public float addHpWithNoRepeat(float aHp) {
                CurHp = Mathf.Min(curhp + aHp, maxhp);
                DmgDetail hs = new DmgDetail(owner.Uid, owner.Uid, 3, aHp);//回血表现
                hs.Pos = owner.transform.position;
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, hs));

                if (owner.buffManager.getBuffEffect(56) != 0 && addAttr != null)
                {
                        resetAttrMedal();
                }

                if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PLUNDER && owner.isBoss && !owner.isCopyBoss)
                {
                        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ArmyBossHpChange, owner));
                }

                return curhp;
        }

        /// <summary>
        /// Heal beyond maxhp becomes Feiji shield, up to maxHuDunHpFeiji. With maxhp 1000, curhp
        /// 950 and a heal of 100, HP becomes 1000 and the shield gains 50. The event here sets no
        /// Pos and sends no plunder boss update.
        /// </summary>
        public float addHpFeiji(float aHp) {
                float tmpHp = curhp + aHp;
                if(tmpHp > maxhp) {
                        CurHp = maxhp;
                        HuDunHpFeiji = Mathf.Min(HuDunHpFeiji + (tmpHp - maxhp), maxHuDunHpFeiji);
                        owner.changeSkillObjAlpha(HuDunHpFeiji / maxHuDunHpFeiji);
                }
                else {
                        CurHp = Mathf.Min(curhp + aHp, maxhp);
                }
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, new DmgDetail(owner.Uid, owner.Uid, 3, aHp)));

                if(owner.buffManager.getBuffEffect(56) != 0 && addAttr != null) {
                        resetAttrMedal();
                }
                return curhp;
        }

        /// <summary>
        /// aPer is a percent of maxhp, so 5 on 2000 heals 100.
        /// </summary>
        public float addHpPer(float aPer) {
                return addHp(maxhp * aPer / 100);
        }

        /// <summary>
        /// Dead heroes return 1. Four buffs override the result in fixed order, and the first
        /// active one wins; otherwise slows are subtracted and speed-ups added. The total is
        /// floored at -1, so moveSpeed 3 with a 0.3 slow and a 0.1 boost gives 3 * 0.8 = 2.4, and
        /// slows of 1.5 give 0.
        /// </summary>
        public float getMovingSpeed() {
                if(!owner.Alive)
                        return 1f;

                // Buff 10030 takes its effect as a percent off moveSpeed and also halves defences
                // in getAdDef, getApDef and getCritDef.
                if(owner.buffManager.getBuffEffect(10030) != 0) {
                        return moveSpeed * (1 - owner.buffManager.getBuffEffect(10030) / 100);
                }
                if(owner.buffManager.getBuffEffect(10009) > 0) {
                        return 6f;//沃克：被影响时，移动速度固定变为6m/s
                }
                if(owner.buffManager.getBuffEffect(10015) != 0) {
                        return moveSpeed * Constant.junbeiBuff[4];
                }
                if(owner.buffManager.getBuffEffect(129)!=0&&owner.getSkillManager().attackObjCtrl!=null&&owner.getSkillManager().attackObjCtrl.flag==0)
                {
                        return moveSpeed * 0.7f;
                }
                float addSpeed = 0;                

                for (int i = 0;i < CommonSkillFactory.SpeedComedownBuffTypeTb.Count; i++) {
                        if(owner.buffManager.getBuffEffect(CommonSkillFactory.SpeedComedownBuffTypeTb[i]) != 0) {
                                addSpeed -= owner.buffManager.getBuffEffect(CommonSkillFactory.SpeedComedownBuffTypeTb[i]);
                        }
                }
                for (int i = 0; i < CommonSkillFactory.SpeedComeupBuffTypeTb.Count; i++) {
                        if(owner.buffManager.getBuffEffect(CommonSkillFactory.SpeedComeupBuffTypeTb[i]) != 0) {
                                addSpeed += owner.buffManager.getBuffEffect(CommonSkillFactory.SpeedComeupBuffTypeTb[i]);
                        }
                }

                // The floor stops the multiplier going negative, so the lowest result is 0.
                addSpeed = Mathf.Max(-1, addSpeed);
                return moveSpeed * (1f + addSpeed);
        }
        /// <summary>
        /// Adds 35 flat when buff 82 is active and weaponState is 1. Percent buffs are then applied
        /// one after another, each cut to an int, and flat buffs are added last. AdPen 100 gives
        /// 135, a 0.2 buff makes 162, and a flat 10 makes 172.
        /// </summary>
        public int getAdPen() {
                int ret = AdPen;

                if(owner.buffManager.getBuffEffect(82) != 0) {//弥雅 特质
                        if(owner.weaponState == 1) {
                                ret += 35;
                        }
                }

				// Percent buffs come before flat ones, so flat bonuses are never scaled.
				for(int i = 0; i < CommonSkillFactory.AddAdPenPerBuffTypeTb.Count; i++) {
					BuffBase tmpBB_1 = owner.buffManager.getBuffBase(CommonSkillFactory.AddAdPenPerBuffTypeTb[i]);
                        if(tmpBB_1 != null) {
                            ret = (int)(ret * (1f + tmpBB_1.Effect));
                        }
                }
				for(int i = 0; i < CommonSkillFactory.AddAdPenNumBuffTypeTb.Count; i++) {
					BuffBase tmpBB_2 = owner.buffManager.getBuffBase(CommonSkillFactory.AddAdPenNumBuffTypeTb[i]);
					if(tmpBB_2 != null) {
						ret = (int)(ret + tmpBB_2.Effect);
					}
				}
                return ret;

        }
        /// <summary>
        /// Mirrors getAdPen, except the +35 needs weaponState 2.
        /// </summary>
        public int getApPen() {
                int ret = ApPen;

                if(owner.buffManager.getBuffEffect(82) != 0) {//弥雅 特质
                        if(owner.weaponState == 2) {
                                ret += 35;
                        }
                }

				for(int i = 0; i < CommonSkillFactory.AddApPenPerBuffTypeTb.Count; i++) {
					BuffBase tmpBB_1 = owner.buffManager.getBuffBase(CommonSkillFactory.AddApPenPerBuffTypeTb[i]);
					if(tmpBB_1 != null) {
						ret = (int)(ret * (1f + tmpBB_1.Effect));
					}
				}
				for(int i = 0; i < CommonSkillFactory.AddApPenNumBuffTypeTb.Count; i++) {
					BuffBase tmpBB_2 = owner.buffManager.getBuffBase(CommonSkillFactory.AddApPenNumBuffTypeTb[i]);
					if(tmpBB_2 != null) {
						ret = (int)(ret + tmpBB_2.Effect);
					}
				}
                return ret;
        }
        /// <summary>
        /// Integer halving under buff 10030, so 75 becomes 37.
        /// </summary>
        public int getAdDef() {
                int ret = AdDef;
                if (owner.buffManager.getBuffEffect(10030) != 0) {
                        ret /= 2;
                }
                return ret;
        }
        public int getApDef() {
                int ret = ApDef;
                if (owner.buffManager.getBuffEffect(10030) != 0) {
                        ret /= 2;
                }
                return ret;
        }
        /// <summary>
        /// Halved under buff 10030, then multiplied by each active AddKangxing buff effect cast to
        /// int, so an effect of 2 doubles it.
        /// </summary>
        public int getCritDef() {
                int ret = CritDef;
                if (owner.buffManager.getBuffEffect(10030) != 0) {
                        ret /= 2;
                }

				for(int i = 0; i < CommonSkillFactory.AddKangxingBuffTypeTb.Count; i++) {
					if(owner.getBuffManager().getBuffEffect(CommonSkillFactory.AddKangxingBuffTypeTb[i]) != 0) {
						ret *= (int)owner.getBuffManager().getBuffEffect(CommonSkillFactory.AddKangxingBuffTypeTb[i]);
					}
				}
                return ret;
        }

        /// <summary>
        /// Raises maxhp by addHp but caps it at rMaxhp + addHp, so repeated calls do not stack.
        /// With rMaxhp 1000, adding 200 twice still ends at 1200. curhp rises by the same amount,
        /// is clamped, and no event fires.
        /// </summary>
        public void addMaxHp(int addHp) {
                maxhp += addHp;
                maxhp = Math.Min(maxhp, rMaxhp+ addHp);
                curhp += addHp;
                curhp = Math.Min(curhp, maxhp);
        }

        /// <summary>
        /// Puts maxhp back to rMaxhp and lowers curhp if it is above that. With the first init,
        /// rMaxhp holds the data Live value from before the bonuses.
        /// </summary>
        public void resetMaxHp() {
                maxhp = rMaxhp;
                if(curhp > maxhp) {
                        curhp = maxhp;
                }
        }
}
