/// <summary>
/// Model for one skin cell in the battle hero list. The constructor reads the current selection
/// from battleSelectProxy once, so the flags go stale when the selection changes, and SkinIdBaseMap
/// must contain skinId. On the hero tab a cell counts as selected when its hero matches the
/// selected skin's hero, so every skin of that hero counts. There, experience and freelimit need an
/// owned but unbought hero whose TestTimeUnix or FreeTimeUnix span is still positive. On the skin
/// tab only the exact skin is selected and both flags stay false. gray marks skins the user lacks,
/// on either tab.
/// </summary>
public class BattleSelectHeroItemVo : BaseHeroItemVo
{
    #region 字段

    public bool freelimit;
    public bool selected;
    public bool gray;
    public bool experience;
    public int HeroId;

    #endregion

    #region 函数

    public BattleSelectHeroItemVo(int skinId)
        : base(skinId)
    {
        int heroId = BaseData.SkinIdBaseMap[skinId].HeroId;
        HeroId = heroId;
        int selectedSkinId = Proxy.battleSelectProxy.selectedSkinId;
        switch (Proxy.battleSelectProxy.selectedHeroTab)
        {
            case BattleSelectHeroTabEnum.hero:
                protocol.CommonHero commonHero = Model.userVo.getCommonHero(heroId);
                int selectedHeroId = BaseData.SkinIdBaseMap.ContainsKey(selectedSkinId) ? BaseData.SkinIdBaseMap[selectedSkinId].HeroId : 0;
                experience = commonHero != null && !commonHero.IsBuy && Proxy.timeProxy.getSpan(commonHero.TestTimeUnix) > 0;
                freelimit = commonHero != null && !commonHero.IsBuy && Proxy.timeProxy.getSpan(commonHero.FreeTimeUnix) > 0;
                selected = heroId == selectedHeroId;
                break;
            case BattleSelectHeroTabEnum.skin:
                experience = false;
                freelimit = false;
                selected = skinId == selectedSkinId;
                break;
        }

        gray = !Model.userVo.isSkinExist(skinId);
    }

    #endregion
}
