/*
 * Holds the state for the hero star upgrade tip: the hero id, the last read star level, and the
 * stored universal-material choice. init registers handlers for the single and quick upgrade
 * responses and loads the stored flag. Each handler first applies the server updates to
 * Model.userVo and only then redraws. The redraws read the hero's StarLevel back through
 * getStarNum.
 */
using UnityEngine;

public class HeroStarTipProxy : UIProxy<HeroStarTipView>
{
    public const string keyUseUniversal = "useUniversal";
    public bool isUseUniversal;

    public int heroId;
    public int star;
    private bool isInit = false;

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(protocol.MSG.HeroUpgradeStar, new VelvitroEvent(onHeroUpgradeStar), 0);
        MsgManager.Instance.addEventListener(protocol.MSG.HeroUpgradeStarQuick, new VelvitroEvent(onHeroUpgradeStarQuick), 0);
        initFullscreen();
    }

    private void initFullscreen()
    {
        // A missing key counts as false. Only a stored 1 turns the flag on.
        isUseUniversal = PlayerPrefs.HasKey(keyUseUniversal) ? PlayerPrefs.GetInt(keyUseUniversal) == 1 : false;
    }

    public void saveFullscreen()
    {
        // Stores the flag as 1 or 0, matching the check in initFullscreen.
        PlayerPrefs.SetInt(keyUseUniversal,isUseUniversal?1:0);
    }

    private void onHeroUpgradeStarQuick(GameEventArgs e)
    {
        protocol.HeroUpgradeStarQuickResponse rsp = (e.data as protocol.Message).response.heroUpgradeStarQuickResponse;
        Model.userVo.update(rsp.commonUpdate);
        // The model is updated before the redraw, because HeroStarTop reads the new StarLevel from
        // it.
        Model.userVo.update(rsp.HeroListUpdate);
        // The quick path animates through every level gained. The single path uses redrawCoro.
        this.view.heroStarTop.redrawCoroMax();
        this.view.heroStarBottom.redraw();

        //buy
        if(Proxy.heroInfoProxy.view != null && Proxy.heroInfoProxy.view.gameObject.activeInHierarchy)
        {
            Proxy.heroInfoProxy.view.redrawHeroBuyInfo();
        }
    }

    private void onHeroUpgradeStar(GameEventArgs e)
    {
        protocol.HeroUpgradeStarResponse rsp = (e.data as protocol.Message).response.heroUpgradeStarResponse;
        Model.userVo.update(rsp.commonUpdate);
        Model.userVo.update(rsp.HeroListUpdate);
        this.view.heroStarTop.redrawCoro();
        this.view.heroStarBottom.redraw();

        //buy
        if (Proxy.heroInfoProxy.view != null && Proxy.heroInfoProxy.view.gameObject.activeInHierarchy)
        {
            Proxy.heroInfoProxy.view.redrawHeroBuyInfo();
        }
    }

    public int getStarNum()
    {
        // Reads the level fresh from the model on every call and caches it in star.
        star = Model.userVo.getCommonHero(heroId).StarLevel;
        return star;
    }
}
