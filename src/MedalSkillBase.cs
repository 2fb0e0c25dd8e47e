/*
 * Holds one medal skill's settings taken from a MedalProBaseVo: id, full cooldown RCdTime and Pro,
 * all read-only, plus a writable running cooldown CdTime that starts at 0. Every value is kept in
 * the anti-cheat library's obscured types.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class MedalSkillBase
{
    private ObscuredInt id;
    //冷却时间
    private ObscuredFloat rCdTime;
    private ObscuredFloat cdTime;
    private ObscuredInt pro;

    public MedalSkillBase(MedalProBaseVo data)
    {
        this.id = data.Id;
        this.rCdTime = data.Times;
        this.CdTime = 0;
        this.pro = data.Pro;
    }

    public ObscuredInt Id
    {
        get
        {
            return this.id;
        }
    }
    public ObscuredFloat RCdTime
    {
        get
        {
            return this.rCdTime;
        }
    }

    public ObscuredFloat CdTime
    {
        get
        {
            return this.cdTime;
        }
        set
        {
            this.cdTime = value;
        }
    }
    public ObscuredInt Pro
    {
        get
        {
            return this.pro;
        }
    }
}
