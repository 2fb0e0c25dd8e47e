/*
 * Holds a tower's combat stats and health, loaded from a FortBaseVo by init. Writing CurHp
 * dispatches TowerHpUpdate and refreshes the owner's blood bar, and reset, subHp and addHp all go
 * through it. init writes curhp directly, so loading stats fires no event. subHp clamps health at
 * 0 and addHp caps it at maxhp. For tower types 2 and 3, subHp also resets the owner's sheXianTime
 * each time accumulated damage reaches 20% of max health.
 */
using protocol;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class TowerAttr
{
    private Tower owner;

    public Tower Owner
    {
        get { return owner; }
    }

    /**当前血量 */
    private ObscuredFloat curhp = 100.0f;

    public ObscuredFloat CurHp
    {
        get { return curhp; }
        // owner must be non-null here, because updateBloodBar is called right after the event.
        set
        {
            curhp = value;
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.TowerHpUpdate, this));

            owner.updateBloodBar();
        }
    }

    /// <summary>
    /// True after a heal through addHp; false after damage through subHp or subHpPer.
    /// </summary>
    public ObscuredBool isAddHp = false;

    /** 最大血量 */
    private ObscuredFloat maxhp = 100.0f;

    public ObscuredFloat MaxHp
    {
        get { return maxhp; }
    }

    /** 回血 */
    private ObscuredInt recoveryHp = 0;

    public ObscuredInt RecoveryHp
    {
        get { return recoveryHp; }
        set { recoveryHp = value; }
    }

    /** ID */
    public ObscuredInt Id;

    /** 名称 */
    public ObscuredString Name;

    /** ATC类型（*防御塔类型）*/
    public ObscuredInt AtcType;

    /** 攻击力 */
    private ObscuredInt damage;

    public ObscuredInt Damage
    {
        get { return damage; }
        set { damage = value; }
    }

    /** 物理攻击力 */
    private ObscuredInt adDamage;

    public ObscuredInt AdDamage
    {
        get { return adDamage; }
        set { adDamage = value; }
    }

    /** 魔法攻击力 */
    private ObscuredInt apDamage;

    public ObscuredInt ApDamage
    {
        get { return apDamage; }
        set { apDamage = value; }
    }

    /** 物理穿透 */
    private ObscuredInt adPen;

    public ObscuredInt AdPen
    {
        get { return adPen; }
        set { adPen = value; }
    }

    /** 魔法穿透 */
    private ObscuredInt apPen;

    public ObscuredInt ApPen
    {
        get { return apPen; }
        set { apPen = value; }
    }

    /** 物理防御 */
    private ObscuredInt adDef;

    public ObscuredInt AdDef
    {
        get { return adDef; }
        set { adDef = value; }
    }

    /** 魔法防御 */
    private ObscuredInt apDef;

    public ObscuredInt ApDef
    {
        get { return apDef; }
        set { apDef = value; }
    }

    /** 暴击率 */
    private ObscuredInt crit;

    public ObscuredInt Crit
    {
        get { return crit; }
        set { crit = value; }
    }

    /** 抗暴击率 */
    private ObscuredInt critDef;

    public ObscuredInt CritDef
    {
        get { return critDef; }
        set { critDef = value; }
    }

    /** 命中率 */
    private ObscuredInt accuracy;

    public ObscuredInt Accuracy
    {
        get { return accuracy; }
        set { accuracy = value; }
    }


    /** 攻击速度 */
    private ObscuredFloat shootDelay = 0.5f;

    public ObscuredFloat ShootDelay
    {
        get { return shootDelay; }
        set { shootDelay = value; }
    }

    /** 子弹速度 */
    private ObscuredFloat bulletSpeed;

    public ObscuredFloat BulletSpeed
    {
        get { return bulletSpeed; }
        set { bulletSpeed = value; }
    }

    /** 子弹时间 */
    private ObscuredFloat bulletTime;

    public ObscuredFloat BulletTime
    {
        get { return bulletTime; }
        set { bulletTime = value; }
    }

    private ObscuredFloat shootDis;

    public ObscuredFloat ShootDis
    {
        get { return shootDis; }
        set { shootDis = value; }
    }

    /// <summary>
    /// subHp adds to this for tower types 2 and 3 and clears it once it reaches 20% of MaxHp.
    /// </summary>
    public ObscuredFloat subHpNum = 0.0f;

    public FortBaseVo heroBaseVo;

    //构造
    public TowerAttr(Tower hc, FortBaseVo data)
    {
        // owner is set before init; init reads CurHp but never writes it, so no event fires during
        // setup.
        this.owner = hc;
        this.init(data);
    }

    public void init(FortBaseVo data)
    {
        this.heroBaseVo = data;

        this.Id = data.Id;
        this.Name = data.Name;

        this.Damage = data.Att;
        this.AdDamage = data.AdAtt;
        this.ApDamage = data.MagAtt;

        this.AdPen = data.AdPen;
        this.ApPen = data.MagPen;
        this.AdDef = data.AdDef;
        this.ApDef = data.MagDef;
        this.Crit = data.Crit;
        this.CritDef = data.Res;
        this.Accuracy = data.Acc;
        // Turns shots per unit time into a delay between shots: a ShootSpeed of 2 gives 0.5, and 0
        // would give infinity.
        this.ShootDelay = 1.0f / data.ShootSpeed;
        // Stored as a hundredth of the config value, e.g. 800 becomes 8.
        this.BulletSpeed = data.BulletSpeed / 100.0f;
        this.BulletTime = data.BulletTime; //子弹时间
        if (Model.battleVo.battleMap == "battle14") //逃生地图炮塔子弹时间*
        {
            this.BulletTime = BulletTime * 1.5f;
        }

        this.curhp = data.Live;
        this.maxhp = CurHp;
        this.RecoveryHp = data.ReLive;
        // Range is speed times lifetime, taken after the map multiplier: speed 8 and time 0.5 give
        // 4, or 6 with the 1.5 factor.
        this.ShootDis = BulletSpeed * BulletTime; //射击范围
    }

    //恢复
    public void reset()
    {
        // Goes through the setter, so a reset fires the update event and redraws the bar.
        this.CurHp = maxhp;
    }

    public float getHpPercent()
    {
        return (curhp / maxhp) * 100f;
    }

    public float subHp(float sHp)
    {
        this.isAddHp = false;
        // Clamped at zero: 30 health minus 50 damage leaves 0.
        this.CurHp = Mathf.Max(this.curhp - sHp, 0f);

        if (owner.towerType == 2 || owner.towerType == 3)
        {
            // Adds the requested damage, not the amount actually removed after clamping.
            this.subHpNum += sHp;
            // With a MaxHp of 1000 the threshold is 200; reaching it restores sheXianTime to its
            // initial value and restarts the count, dropping any excess.
            if (this.subHpNum >= this.MaxHp * 0.2f)
            {
                owner.sheXianTime = owner.sheXianInitTime;
                this.subHpNum = 0;
            }
        }

        return this.curhp;
    }

    /// <summary>
    //  受到伤害(百分比)
    /// </summary>
    public float subHpPer(float sPer)
    {
        this.isAddHp = false;
        // sPer is a percentage of max health: 10 on a maxhp of 500 deals 50, passed on to subHp.
        return this.subHp(maxhp * sPer / 100f);
    }

    public float addHp(float aHp)
    {
        this.isAddHp = true;
        // Capped at maxhp: 90 plus 30 on a max of 100 gives 100.
        this.CurHp = Mathf.Min(this.curhp + aHp, maxhp);

        DmgDetail dt = new DmgDetail(string.Empty, string.Empty, (int) DmgType.HP, aHp, string.Empty);
        dt.Pos = owner.transform.position;

        return this.curhp;
    }

    public float addHpPer(float aPer)
    {
        // Heals by a percentage of max health, e.g. 20 on 500 heals 100.
        return this.addHp(maxhp * aPer / 100f);
    }
}
