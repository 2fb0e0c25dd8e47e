/*
 * Builds the buffs for a two-stage hero skill, and uses the hero's UseSkillStep to decide which
 * stage to build. Stage one opens a timed IceHunterSkillSec window and starts a loading countdown.
 * Stage two ends that window when it starts. UseSkillStep becomes 1 on stage one and returns to 0
 * on stage two, when the window expires, or in the countdown's callback.
 */
using CodeStage.AntiCheat.ObscuredTypes;


public class IceHunterSkillFactory
{

    public IceHunterSkillFactory()
    {
    }

    /// <summary>
    /// A step of 0 becomes 1 and builds stage one; any other value is reset to 0 and builds stage
    /// two.
    /// </summary>
    public static BuffBase createIceHunterSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buffBase = new BuffBase();

        //第一段技能
        if (toHero.UseSkillStep == 0)
        {
            toHero.UseSkillStep++;
            buffBase = createIceHunterSkillBuff1(buffParam, toHero, fromHero, val);
        }
        else
        {
            toHero.UseSkillStep = 0;
            buffBase = createIceHunterSkillBuff2(buffParam, toHero, fromHero, val);
        }

        return buffBase;
    }

    //第一段技能
    private static BuffBase createIceHunterSkillBuff1(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buffBase = new BuffBase();

        buffBase.Time=(BaseData.SubBuffBaseMap[(int)BuffType.wait2PlayerUseSkill][(int)BuffType.IceHunterSkillSec].Time);
        buffBase.Type=(int)BuffType.IceHunterSkillSec;//使用上技能时身上有下面这个buff类型才可以使用下技能
        buffBase.DelayTime=(0.3f);

        // The animation starts when the buff is built, before the 0.3 second delay has passed.
        toHero.SetAnimation("rifleshoot2_1", false);
        // This is null for heroes that are not a HeroController, and then the steps below are
        // skipped.
        HeroController tmpHero = toHero as HeroController;

        buffBase.startFunc = () =>
        {
            if(tmpHero)
            {
                tmpHero.bIceHunterHadUseSecondSkill = false;
                tmpHero.createIceHunterHeroEddy();

                //控制第二个技能的动画  
                tmpHero.setSecondSkillLoadingTime(BaseData.SubBuffBaseMap[(int)BuffType.wait2PlayerUseSkill][(int)BuffType.IceHunterSkillSec].Time, ()=>{
                    // Runs when the countdown, set to the window's Time, finishes, so the next
                    // cast starts at stage one again.
                    toHero.UseSkillStep = 0;
                });
            }

            return true;
        };

        buffBase.endFunc = () =>
        {
            if (tmpHero)
            {
                tmpHero.removeSecondSkillLoadingTime();
            }

            // The step is reset only if the window ran out; if the window ended with time left,
            // for example because stage two ended it, the step keeps its current value.
            if (buffBase.Time <= 0)
            {
                toHero.UseSkillStep = 0;
            }


            return true;
        };

        return buffBase;
    }

    //上一段技能播放结束后才能实现
    private static BuffBase createIceHunterSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        BuffBase buffBase = new BuffBase();

        buffBase.Time=(1f);
        buffBase.Type=((int)BuffType.IceHunterSkillFrag);
        buffBase.DelayTime=(0.3f);

        toHero.SetAnimation("rifleshoot2_3", false);

        buffBase.startFunc = () =>
        {
            toHero.buffManager.endBuffByType((int)BuffType.IceHunterSkillSec);

            AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[(int)HeroType.HeroType_IceHunter][(int)HeroSound.Run]));
            // The flash value is a table percentage: Effect 80 gives 0.8.
            toHero.flash((float)BaseData.SubBuffBaseMap[(int)BuffType.wait2PlayerUseSkill][(int)BuffType.IceHunterSkillFlash].Effect / 100.0f, "effect_flash", true);

            // The flag turns true and the ice hand appears only 0.1 seconds after stage two
            // starts.
            SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.1f, () => {
                AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[(int)HeroType.HeroType_IceHunter][(int)HeroSound.Jump]));
                HeroController tmpHero = toHero as HeroController;
                if (tmpHero)
                {
                    tmpHero.bIceHunterHadUseSecondSkill = true;
                    tmpHero.createIceHunterHeroIceHand();
                }

                toHero.SetAnimation("rifleshoot2_4", false);
            }, 1); 

            return true;
        };

        return buffBase;

    }

    //标记被作为第二段技能，第二段播放之前还在的话则继续播放攻击动作
    public static BuffBase createIceHunterSkillBeBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0)
    {
        // A marker buff with only its type and an Effect of 1 set, and no functions.
        BuffBase buffBase = new BuffBase();

        buffBase.Effect = (1.0f);
        buffBase.Type=((int)BuffType.IceHunterSkillFragBe);

        return buffBase;
    }
}
