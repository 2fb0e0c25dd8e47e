/*
 * Hero picker entry. Its vo records at construction whether its skin is the current
 * Proxy.rankProxy.heroId. Clicking the item stores that skin, closes the picker and requests
 * either a hero-battle list or a hero proficiency list, depending on rankType.
 */
using UnityEngine;
using protocol;

public class RankRecommendHeroItemVo : BaseHeroItemVo
{
    public bool selected;

    public RankRecommendHeroItemVo(int skinId) : base(skinId)
    {
        selected = skinId == Proxy.rankProxy.heroId;
    }
}

public class RankRecommendHeroItem : BaseHeroItem
{
    public GameObject selected;

    RankRecommendHeroItemVo rankRecommendHeroItemVo;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "selected" }, string.Empty);
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    protected virtual void onClickItem(GameObject go)
    {
        View.rankView.rankRecommendHeroPanel.hide();
        Proxy.rankProxy.heroId = rankRecommendHeroItemVo.skinId;
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 30;
        if (Proxy.rankProxy.rankType == RANK_TYPE.HERO_BATTLE)
        {
            // Maps each hero-battle entry's HeroId to its base skin and takes the first match. The
            // picker builds its items from this same list, so a clicked skin is expected to match.
            int heroBattleId = Model.heroPkVo.commonHeroBattleList.Find(x => Model.userVo.getBaseSkinId(x.HeroId) == Proxy.rankProxy.heroId).Id;
            Proxy.rankProxy.heroBattleIndex = heroBattleId;
            new HeroBattleRankListRqst(heroBattleId, 1, Proxy.rankProxy.scrollInt).send();
        }
        else
        {
            // Proficiency lists are keyed by hero, so the skin is converted through SkinIdBaseMap.
            new RankListRqst(RANK_TYPE.HERO_PROFICIENCY, BaseData.SkinIdBaseMap[Proxy.rankProxy.heroId].HeroId, 1, Proxy.rankProxy.scrollInt, false).send();
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        rankRecommendHeroItemVo = data as RankRecommendHeroItemVo;
        // Data that is not a RankRecommendHeroItemVo hides the item instead of leaving stale
        // content.
        if (rankRecommendHeroItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        selected.SetActive(rankRecommendHeroItemVo.selected);
    }
}
