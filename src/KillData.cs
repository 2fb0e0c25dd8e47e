/*
 * Per-player battle statistics: integer counters, float damage totals and flags for three, four
 * and five kills, all stored in ObscuredTypes wrappers.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class KillData {
    public ObscuredInt killNum;
    public ObscuredInt deadNum;
    public ObscuredInt assistNum;
    public ObscuredInt maxLsKillNum;
    public ObscuredInt lsKillNum;
    public ObscuredInt sldKillNum;
    public ObscuredFloat damageNum;
    public ObscuredFloat defenNum;
    public ObscuredInt dqNum;
    public ObscuredInt jdNum;
    public ObscuredInt towerNum;
    public ObscuredFloat towerDmg;
    public ObscuredFloat oreDmg;
    public ObscuredBool threeKill;
    public ObscuredBool fourKill;
    public ObscuredBool fiveKill;

}
