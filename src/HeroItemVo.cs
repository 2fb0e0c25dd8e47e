/*
 * Builds the display state of one hero cell from a skin id. It resolves the hero, fetches the
 * player's CommonHero record, and sets ownership state, free-week and trial flags and the
 * remaining trial time. The constructors differ in which of these they compute; the three-argument
 * and VIP ones mark the hero as owned without checking.
 */
using System;
using protocol;

public class HeroItemVo : BaseHeroShowItemVo
{
    private int heroId;
    private CommonHero commonHero; 

    public HeroItemState currentState;
    public bool Ext = false; //是否有该英雄体验卡
    public bool freeWeek = false;
    public bool isVip = false;
    public TimeSpan testTime;

    public HeroItemVo(int skinId) : base(skinId)
    {
        heroId = BaseData.SkinIdBaseMap[skinId].HeroId;
        commonHero = Model.userVo.getCommonHero(heroId);

        if (Model.userVo.isSkinExist(skinId))
        {
            currentState = HeroItemState.heroHad;
        }
        else
        {
            currentState = HeroItemState.notHad;
        }
        freeWeek = isFreeWeekHero(heroId);
        Ext = isSkinExperience(skinId);

        // Ext can only be true when commonHero is non-null, because isSkinExperience returns false
        // otherwise, so TestTimeUnix is read only in that case.
        if (Ext)
        {
            testTime = Proxy.timeProxy.getTimeSpan(commonHero.TestTimeUnix);
        }

        isVip = false;
    }

    public HeroItemVo(int skinId, int starLevel) : base(skinId, starLevel)
    {
        heroId = BaseData.SkinIdBaseMap[skinId].HeroId;
        commonHero = Model.userVo.getCommonHero(heroId);

        if (Model.userVo.isSkinExist(skinId))
        {
            currentState = HeroItemState.heroHad;
        }
        else
        {
            currentState = HeroItemState.notHad;
        }
        freeWeek = isFreeWeekHero(heroId);
        Ext = isSkinExperience(skinId);

        if (Ext)
        {
            testTime = Proxy.timeProxy.getTimeSpan(commonHero.TestTimeUnix);
        }

        isVip = false;
    }

    /// <summary>
    /// Marks the hero as owned and leaves Ext, freeWeek and testTime at their defaults; z is not
    /// read.
    /// </summary>
    public HeroItemVo(int skinId, int starLevel,int z) : base(skinId, starLevel)
    {
        heroId = BaseData.SkinIdBaseMap[skinId].HeroId;
        commonHero = Model.userVo.getCommonHero(heroId);
        currentState = HeroItemState.heroHad;
        isVip = false;
    }

    /// <summary>
    /// Ext mirrors isVip here while testTime stays zero; HeroItem hides the timer for VIP entries
    /// anyway.
    /// </summary>
    public HeroItemVo(int skinId, bool isVip) : base(skinId)
    {
        heroId = BaseData.SkinIdBaseMap[skinId].HeroId;
        commonHero = Model.userVo.getCommonHero(heroId);

        this.isVip = isVip;
        currentState = HeroItemState.heroHad;
        Ext = isVip;
    }

    public HeroItemVo(int skinId, int startLevel, bool isVip) : base(skinId, startLevel)
    {
        heroId = BaseData.SkinIdBaseMap[skinId].HeroId;
        commonHero = Model.userVo.getCommonHero(heroId);
        this.isVip = isVip;
        currentState = HeroItemState.heroHad;
        Ext = isVip;
    }

    /// <summary>
    /// A positive remaining free-time span means free week; a missing hero record gives false.
    /// </summary>
    private bool isFreeWeekHero(int i)
    {
        if (Model.userVo.getCommonHero(heroId) != null)
        {
            if (Proxy.timeProxy.getTimeSpan(Model.userVo.getCommonHero(heroId).FreeTimeUnix).TotalSeconds > 0)
                return true;
            return false;
        }
        else
        {
            return false;
        }
    }

    public bool isSkinExperience(int skinId)
    {
        if (commonHero == null)
            return false;
        // A trial counts only while the hero is not bought and its trial time has not run out.
        if (commonHero.IsBuy == false && Proxy.timeProxy.getSpan(commonHero.TestTimeUnix) > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
