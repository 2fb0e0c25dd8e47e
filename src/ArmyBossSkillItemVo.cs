/*
 * Display data for one boss skill slot, with its level label and lock state precomputed.
 */
using protocol;

public class ArmyBossSkillItemVo : BaseSkillItemVo
{
	public string labLocked;

	public string labLevel;

	public bool locked;

	public ArmyBossSkillItemVo(int skillId, int skillLevel, int bossLevel, int unlockBossLevel) : base(skillId, false)
	{
		this.labLevel = string.Format("LV.{0}", skillLevel);
		// Locked while the boss is below the unlock level. For example, boss 3 with unlock 5 is
		// locked and shows "LV.5解锁".
		this.locked = (bossLevel < unlockBossLevel);
		this.labLocked = string.Format("LV.{0}解锁", unlockBossLevel);
	}
}
