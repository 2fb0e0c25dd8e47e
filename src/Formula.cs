using UnityEngine;

/// <summary>
/// 属性公式
/// </summary>
public static class Formula {

    /// <summary>
    /// 计算物理伤害
    /// </summary>
    /// <param name="damage"></param>
    /// <param name="adDamage"></param>
    /// <param name="adPen"></param>
    /// <param name="adDef"></param>
    /// <returns></returns>
    public static int calAdDamage(int damage, int adDamage, int adPen, int adDef) {
        // Penetration raises and defence lowers the bonus part; base damage is added unscaled.
        // E.g. 10 + 100·(1+50/150)·(1−100/200) ≈ 76.7, rounded up to 77.
        return Mathf.CeilToInt(damage + adDamage * (1 + 1f * adPen / (adPen + 100)) * (1 - 1f * adDef / (adDef + 100)));
    }

    /// <summary>
    /// 计算法术伤害
    /// </summary>
    /// <param name="damage"></param>
    /// <param name="apDamage"></param>
    /// <param name="apPen"></param>
    /// <param name="apDef"></param>
    /// <returns></returns>
    public static int calApDamage(int damage, int apDamage, int apPen, int apDef) {
        return Mathf.CeilToInt(damage + apDamage * (1 + 1f * apPen / (apPen + 100)) * (1 - 1f * apDef / (apDef + 100)));
    }

    /// <summary>
    /// 计算暴击伤害
    /// </summary>
    /// <param name="damage"></param>
    /// <param name="critDef"></param>
    /// <param name="critVal"></param>
    /// <returns></returns>
    public static int calCtitDamage(int damage, int critDef, int critVal = 150) {
        // Integer maths that truncates at each step, with critVal in percent. E.g. damage 100,
        // critDef 0: 100·150/10·1000/10000 = 150. The integer division makes CeilToInt have no
        // effect.
        return Mathf.CeilToInt(damage * critVal / 10 *(1000 - 1000*critDef/(critDef+100)) / 10000);
    }

    /// <param name="damage"></param>
    /// <param name="adDamage"></param>
    /// <param name="adPen"></param>
    /// <param name="adDef"></param>
    /// <param name="apDamage"></param>
    /// <param name="apPen"></param>
    /// <param name="apDef"></param>
    /// <returns></returns>
    public static int calDamage(int damage, int adDamage, int adPen, int adDef, int apDamage, int apPen, int apDef) {
        // Base damage is counted once, in the physical part.
        return calAdDamage(damage, adDamage, adPen, adDef) + calApDamage(0, apDamage, apPen, apDef);
    }
}
