/*
 * Defines buff arguments and a timed buff record. BuffParam carries the values used to create a
 * buff. BuffBase keeps id, type, effect, duration and timers in CodeStage AntiCheat obscured types
 * and holds four callbacks that return bool. Its update method advances a timer and calls
 * effectFunc each time effectTime has passed.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BuffParam
{
    public int id;
    public float effect;
    public float time;
    public float effectTime;
    public string resStr;

    /// <summary>
    /// When omitted, effect_ and time_ default to -1, effectTime_ to 0 and resStr_ to null.
    /// </summary>
    public BuffParam(int id_, float effect_ = -1, float time_ = -1, float effectTime_ = 0, string resStr_ = null)
    {
        id = id_;
        effect = effect_;
        time = time_;
        effectTime = effectTime_;
        resStr = resStr_;
    }

    public BuffParam()
    {

    }
}

public class BuffBase
{


    private ObscuredInt id;
    private ObscuredInt type;
    /// <summary>
    /// Defaults to 1; neither constructor changes it.
    /// </summary>
    private ObscuredInt effectType = 1;
    private ObscuredFloat effect;
    private ObscuredFloat time;

    private ObscuredFloat delayTime;
    private ObscuredFloat curTime = 0;
    private ObscuredFloat effectTime = 0;//时间间隔的效果时间
    /// <summary>
    /// Step is kept as a plain int, unlike the obscured fields around it.
    /// </summary>
    private int step;
    private ObscuredFloat curVal = 0;
    private ObscuredFloat curVal2 = 0;

    public delegate bool DReStartFunc();
    public DReStartFunc reStartFunc;

    public delegate bool DStartFunc();
    public DStartFunc startFunc;

    public delegate bool DEndFunc();
    public DEndFunc endFunc;

    public delegate bool DEffectFunc();
    public DEffectFunc effectFunc;

    public HeroBase FromHero;
    public HeroBase ToHero;

    /// <summary>
    /// Copies only Id, Type, Effect and Time from the data object; delay, timers and callbacks keep
    /// their defaults.
    /// </summary>
    public BuffBase(BuffBaseVo data)
    {
        id = data.Id;
        type = data.Type;
        effect = data.Effect;
        time = data.Time;

    }

    public BuffBase()
    {
    }

    public ObscuredInt Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }
    public ObscuredInt Type
    {
        get
        {
            return type;
        }
        set
        {
            type = value;
        }
    }
    //效果
    public ObscuredFloat Effect
    {
        get
        {
            return effect;
        }
        set
        {
            effect = value;
        }
    }
    public ObscuredInt EffectType
    {
        get
        {
            return effectType;
        }
        set
        {
            effectType = value;
        }
    }
    //时间
    public ObscuredFloat Time
    {
        get
        {
            return time;
        }
        set
        {
            time = value;
        }
    }
    public ObscuredFloat DelayTime
    {
        get
        {
            return delayTime;
        }
        set
        {
            delayTime = value;
        }
    }

    //当前时间
    public ObscuredFloat CurTime { get { return curTime; } set { curTime = value; } }
    public ObscuredFloat EffectTime { get { return effectTime; } set { effectTime = value; } }
    //当前参数
    public ObscuredFloat CurVal { get { return curVal; } set { curVal = value; } }
    public ObscuredFloat CurVal2 { get { return curVal2; } set { curVal2 = value; } }

    public int Step { get { return step; } set { step = value; } }

    /// <summary>
    /// Adds deltTime to curTime. Once curTime reaches effectTime, it calls effectFunc and resets
    /// curTime to 0, dropping any overshoot. Example: effectTime 0.5 with steps of 0.2 fires on the
    /// third call, at 0.6. With effectTime 0 it fires on every call. If effectFunc is null the
    /// timer keeps growing and is never reset. The return value of effectFunc is ignored.
    /// </summary>
    public void update(float deltTime)
    {
        curTime += deltTime;
        if (curTime >= effectTime)
        {
            if (null != this.effectFunc)
            {
                this.effectFunc();
                curTime = 0;
            }
        }
    }
}
