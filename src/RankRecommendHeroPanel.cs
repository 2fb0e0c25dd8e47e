/*
 * Popup of heroes to pick for a ranking. show refreshes heroList from the hero-battle list when
 * rankType is HERO_BATTLE, otherwise from Proxy.heroProxy's hero list, and flushes it to heroGrid,
 * whose items handle the pick.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class RankRecommendHeroPanel : MonoBehaviour
{
    public DataGroup heroGrid;

    public GameObject btnClose;

    public List<RankRecommendHeroItemVo> heroList = new List<RankRecommendHeroItemVo>();

    private bool isInit;

    /// <summary>
    /// Awake and show both call this, so isInit keeps the binding and close handler from being set
    /// twice.
    /// </summary>
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "heroGrid" }, "heroItems");
        Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, string.Empty);

        heroGrid.init(heroList, typeof(RankRecommendHeroItem));

        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }

    private void Awake()
    {
        init();
    }

    /// <summary>
    /// Redrawing on every show matters because each vo's selected flag is fixed when it is created
    /// from the current heroId.
    /// </summary>
    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        if (Proxy.rankProxy.rankType == RANK_TYPE.HERO_BATTLE)
        {
            redrawHeroBattleGrid();
        }
        else
        {
            redrawHeroGrid();
        }
    }

    private void redrawHeroBattleGrid()
    {
        heroList.Clear();
        for (int i = 0; i < Model.heroPkVo.commonHeroBattleList.Count; i++)
        {
            // Stores base skin ids, so RankRecommendHeroItem can match them back to the battle
            // entry with the same conversion.
            heroList.Add(new RankRecommendHeroItemVo(Model.userVo.getBaseSkinId(Model.heroPkVo.commonHeroBattleList[i].HeroId)));
        }
        heroGrid.flushData();
    }

    private void redrawHeroGrid()
    {
        heroList.Clear();
        List<int> allHero = Proxy.heroProxy.getHeroList();
        for (int i = 0; i < allHero.Count; i++)
        {
            heroList.Add(new RankRecommendHeroItemVo(allHero[i]));
        }
        heroGrid.flushData();
    }
}
