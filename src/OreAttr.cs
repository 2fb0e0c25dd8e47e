/*
 * Holds one ore's combat attributes, loaded from an OreCarBaseVo: health, a shield pool, defences,
 * speed and regeneration. The constructor stores the owning Ore and then calls init. init sets max
 * health equal to the starting health and records the starting defences as the RAdDef/RApDef
 * baselines. Damage goes through subHp, which drains the shield before health. Heals go through
 * addHp, which turns into shield for ore type 4. Writing CurHp raises OreHpUpdate and refreshes
 * the owner's blood bar, while shield changes call the owner's shield alpha and shield bar updates
 * directly.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 所有矿都将初始化OreAttr类，它将负责管理本类所有单位属性
/// 该类从数据层初始化（OreCarBaseVo）
/// 所有对角色的修改都应该通过该类进行（除了buff会修改的属性外，buff直接调用set，get方法）
/// 所有计算式应该用这里的get方法计算应有的攻击力和防御力，防止计算错误
/// </summary>
public class OreAttr
{
    /// <summary>
    /// Ore passed to the constructor; it is used for bar and shield visuals, oreType checks, score
    /// weighting and heal forwarding.
    /// </summary>
    private Ore owner;
    public ObscuredInt Id;
    public ObscuredString Name;

    public ObscuredInt AtcType;  //普通攻击类型、0物理、1能量

    /// <summary>
    /// The defaults of 100 apply only until init overwrites both values from the data.
    /// </summary>
    private ObscuredFloat curhp = 100, maxhp = 100;
    public ObscuredBool isAddHp = false;
    /// <summary>
    /// Shield pool that subHp consumes before health. addHuDunHp can push it above maxHuDunHp,
    /// while the Limit variants cannot.
    /// </summary>
    private ObscuredFloat huDunHp = 0; //只有能量矿有
    /// <summary>
    /// Cap for the Limit methods, 100% base for the percent methods, and the denominator of the
    /// shield alpha ratio.
    /// </summary>
    public ObscuredFloat maxHuDunHp = 250000; //只有能量矿有


    /// <summary>
    /// rAdDef and rApDef keep the values from init; addAdDef/addApDef cap against them and the
    /// reset methods restore them.
    /// </summary>
    private ObscuredInt adDef, apDef, rAdDef, rApDef, critDef, speed;
    /// <summary>
    /// Copied from data.ReLive by init; nothing in this class applies it.
    /// </summary>
    private ObscuredInt recoveryHp;             //每3秒回复生命
    private ObscuredFloat time;
    
    public OreCarBaseVo heroBaseVo;
    public ObscuredFloat subHpNum;

    public OreAttr(Ore ore, OreCarBaseVo data) :
        base()
    {
        this.owner = ore;
        // Owner is assigned before init, so later setter calls can reach the owner.
        init(data);
    }

    /** 该类所属的矿*/
    public Ore Owner
    {
        get { return owner; }
    }

    /** 当前生命*/

    public ObscuredFloat CurHp
    {
        get { return curhp; }
        set
        {
            curhp = value;
            // Every write, including reset and each damage or heal, fires the event and the bar
            // refresh.
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.OreHpUpdate, this));
            owner.updateBloodBar();
           
        }
    }

    public ObscuredFloat HuDunHp
    {
        get { return huDunHp; }
        set { huDunHp = value; }
    }
    /** 最大生命*/
    public ObscuredFloat MaxHp { get { return maxhp; } }

    /** 生命恢复值*/
    public ObscuredInt RecoveryHp { get { return recoveryHp; } set { recoveryHp = value; } }


    /** 物理防御*/
    public ObscuredInt AdDef {
        get{ return adDef; }
        set{ adDef = value; }
    }

    /** 法术防御*/
    public ObscuredInt ApDef {
        get{ return apDef; }
        set{ apDef = value; }
    }

    /** 原始物理防御*/
    public ObscuredInt RAdDef {
        get{ return rAdDef; }
        set{ rAdDef = value; }
    }

    /** 原始法术防御*/
    public ObscuredInt RApDef {
        get{ return rApDef; }
        set{ rApDef = value; }
    }

    /** 暴击防御*/
    public ObscuredInt CritDef {
        get{ return critDef; }
        set{ critDef = value; }
    }

    /** 原始移动速度*/
    public ObscuredInt Speed {
        get{ return speed; }
        set{ speed = value; }
    }

    

    /** 属性持续时间*/
    public ObscuredFloat Time {
        get{ return time; }
        set{ time = value; }
    }


    /**
     * 初始化矿
     */
    public void init(OreCarBaseVo data)
    {
        this.heroBaseVo = data;

        this.Id = data.Id;
        this.Name = data.Name;

        this.AdDef = data.AdDef;
        this.RAdDef = this.AdDef;
        this.ApDef = data.MagDef;
        this.RApDef = this.ApDef;
        this.CritDef = data.Res;
        this.Speed = data.Speed;
        // Writes the field rather than CurHp, so no OreHpUpdate event or bar refresh happens
        // during init.
        this.curhp = data.Live;
        this.Time = data.Time;

        // Max health is simply the starting Live value, so a new ore starts at full health.
        this.maxhp = this.CurHp;
        this.RecoveryHp = data.ReLive;
        
    }

    /**
     * 重置属性
     */
    public void reset()
    {
        // Refills health through the setter, so the event fires; shield and defences are left
        // unchanged.
        CurHp = maxhp;
    }

    /** 获得当前生命百分比*/
    public float getHpPercent()
    {
        // Returns 0–100; for example, 250 of 1000 gives 25.
        return curhp / maxhp * 100;
    }

    public void addHuDunHpPer(float per)
    {
        // per is a percentage of maxHuDunHp with no cap: 10 on 250000 adds 25000.
        this.addHuDunHp((per / 100) * (float)maxHuDunHp);
    }
    public void addHuDunHpPerLimit(float per)
    {
        this.addHuDunHpLimit((per / 100) * (float)maxHuDunHp);
    }
    /** 为角色增加护盾，不超过上限*/
    public void addHuDunHpLimit(float aHp)
    {
        // A full shield returns early, with no visual update and no floating number.
        if ((float)huDunHp >= (float)maxHuDunHp)
        {
            return;
        }
        // For example, 240000 + 20000 is clamped to 250000, but the event below still reports the
        // requested 20000.
        this.huDunHp = Mathf.Min((float)huDunHp + aHp, (float)maxHuDunHp);
        owner.changeDunObjAlpha((float)huDunHp / (float)maxHuDunHp);
        owner.updateHDBloodBar();
        DmgDetail dmg = new DmgDetail(string.Empty, string.Empty, (int)DMG_TYPE.HUDUN_VALUE, aHp, string.Empty);
        dmg.Pos = owner.transform.position;
        dmg.needShow = true;
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, dmg));
    }
       
    /** 为角色增加护盾*/
    public void addHuDunHp(float aHp)
    {
        // Uncapped, so the alpha ratio passed to the owner can exceed 1.
        this.huDunHp = huDunHp + aHp;
        owner.changeDunObjAlpha((float)huDunHp / (float)maxHuDunHp);
        owner.updateHDBloodBar();
        DmgDetail dmg = new DmgDetail(string.Empty, string.Empty, (int)DMG_TYPE.HUDUN_VALUE, aHp, string.Empty);
        dmg.Pos = owner.transform.position;
        dmg.needShow = true;
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, dmg));
    }

    /** 为角色减少血量*/
    public float subHp(float sHp)
    {
        //sHp抵消护盾
        if (huDunHp > 0)
        {
            // The shield absorbs first. With shield 300 and a 500 hit, the shield goes to -200,
            // then 200 flows on to health.
            huDunHp = this.huDunHp - sHp;
            if (huDunHp > 0)
            {
                owner.changeDunObjAlpha((float)huDunHp / (float)maxHuDunHp);
                owner.updateHDBloodBar();
                // Fully absorbed hits leave health, isAddHp and the score untouched and return the
                // current health.
                return curhp;
            }
            else
            {
                // Only the overflow beyond the shield reaches the health and score code below.
                sHp = -huDunHp;
                huDunHp = 0;
                owner.changeDunObjAlpha(0);
                owner.updateHDBloodBar();
            }
        }
        this.isAddHp = false;
        //分数统计
        if (owner.oreType == 4)
        {
            // Type-4 ores award score for the damage after the shield, floored: 200 × a hurtScore
            // of 1.5 gives 300.
            int add = Mathf.FloorToInt(sHp * owner.hurtScore);
            SingtonMgr.gameManager.addScore(2, add);
        }
        // Health is clamped at 0 and set through the setter, so the event and bar refresh fire.
        CurHp = Mathf.Max(curhp - sHp, 0);
        return curhp;
    }

    /** 为角色减少血量按百分比*/
    public float subHpPer(float sPer)
    {
        this.isAddHp = false;
        // Percentage of max health: 10 on 1000 gives 100, which still hits the shield first.
        return this.subHp(maxhp * sPer / 100);

    }

    /// <summary>
    /// 为角色增加血量
    /// </summary>
    /// <param name="aHp"></param>
    /// <returns></returns>
    public float addHp(float aHp)
    {
        this.isAddHp = true;

        if (owner.oreType == 4)
        {
            // Type-4 ores take heals as capped shield instead of health, so the returned health is
            // unchanged.
            this.addHuDunHpLimit(aHp);

        }
        else
        {
            CurHp = Mathf.Min(curhp + aHp, maxhp);
        }
        // Positive heals are forwarded in the same amount to the linked unit's attribute manager.
        if (owner.beAngelLinkWith && aHp > 0)
        {
            owner.beAngelLinkWith.getAttrManager().addHp(aHp);
         }
        return curhp;
    }

    /// <summary>
    /// Plain capped heal: no shield redirect for type 4 and no forwarding to a linked unit.
    /// </summary>
    public float addHpWithNoRepeat(float aHp)
    {
        this.isAddHp = true;

        CurHp = Mathf.Min(curhp + aHp, maxhp);
            
        return curhp;
    }

    /** 为角色增加防御*/
    public void addAdDef(int addDef)
    {
        // Capped at baseline plus bonus, so repeats do not stack: with base 100 and +50 the value
        // is 150, and again gives min(200, 150) = 150.
        AdDef = Mathf.Min(AdDef + addDef, RAdDef + addDef);
    }

    /** 为角色增加防御*/
    public void addApDef(int addDef)
    {
        ApDef = Mathf.Min(ApDef + addDef, RApDef + addDef);
    }

    /** 重置防御*/
    public void resetAdDef()
    {
        // Drops every defence bonus back to the value recorded by init.
        AdDef = RAdDef;
    }

    /** 重置防御*/
    public void resetApDef()
    {
        ApDef = RApDef;
    }
}
