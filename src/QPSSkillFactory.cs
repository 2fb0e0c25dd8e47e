/*
 * Makes a buff with Time -1 and EffectTime 0.1. Its start resets the hero's skill timer when a
 * skill manager exists and skillTimes is non-zero, then adds one new PaotaiController to the
 * hero's list, creating the list on first use. Each start adds another controller.
 */
using CodeStage.AntiCheat.ObscuredTypes;

//枪爆师
class QPSSkillFactory
{
    public static BuffBase createBuff61(HeroBase hc_, BuffBaseVo buffData)
    {
        //枪爆师泡泡
        return new BuffBase(buffData)
        {
            EffectTime = 0.1f,
            Time = -1,
            startFunc = () =>
            {
                if (null != hc_.getSkillManager() && hc_.getSkillManager().skillTimes != 0)
                {
                    hc_.getSkillManager().resetSkillTime();
                }

                if (hc_.paotaiCtrls == null)
                {
                    hc_.paotaiCtrls = new System.Collections.Generic.List<PaotaiController>();
                }

                var paotaiCtrl = new PaotaiController(hc_);
                hc_.paotaiCtrls.Add(paotaiCtrl);
                return true;
            }
        };
    }
}
