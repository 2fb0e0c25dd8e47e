/// <summary>
/// Medal skill ids as HeroSkill.tryUseMedalSkill acts on them: 4 extra damage, 5 stuns the
/// attacker (buff 10007), 6 slows the one hit (buff 10008), 7 blocks the hit with a shield.
/// </summary>
public enum MEDAL_SKILL_TYPE
{
    buttle_attack = 4,
    dizzinessAtkMe = 5,
    reboundAttack = 6,
    decomposition = 7
}
