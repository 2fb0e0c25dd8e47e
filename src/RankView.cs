/*
 * Ranking screen with a scrollable column of tab buttons. Three tabs (titleBtn, rankBattleBtn,
 * scoreBtn) expand or collapse a sub-list of RankTitleItemVo entries, and the others select one
 * ranking directly. Each handler writes the selection into Proxy.rankProxy (rankType, selectedTab,
 * rankTitleItemId, paging fields), collapses the other sub-lists, sends the matching rank request
 * and redraws. redrawRankTab rebuilds whichever sub-lists are open and highlights the tab whose
 * enum equals selectedTab. Child references and click handlers are wired once, by name, from
 * Awake.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class RankView : ModuleBaseView
{
    public RankRecommendHeroPanel rankRecommendHeroPanel;
    public RankPanel rankPanel;
    public RankInfoPanel rankInfoPanel;
    public GameObject btnBack;
    public UIScrollView titleScrollView;
    public UITable titleGroup;
    public GameObject titleBtn;
    public GameObject rankBattleBtn;
    public GameObject heroProficiencyBtn;
    public GameObject armyRankBtn;
    public GameObject luckyBagRankBtn;
    public GameObject heroBattleBtn;
    public GameObject scoreBtn;
    public GameObject intimateBtn;
    public DataGroup titleGrid;
    public DataGroup rankTitleGrid;
    public DataGroup scoreTitleGrid;
    /// <summary>
    /// Expansion state of titleGrid, rankTitleGrid and scoreTitleGrid. Every handler and show leave
    /// at most one of them true.
    /// </summary>
    private bool showBtnRank = false;
    private bool showBtnRankBattle = false;
    private bool showScore = false;
    /// <summary>
    /// Guards init so the lookups and listener setup run at most once.
    /// </summary>
    private bool isInit = false;

    /// <summary>
    /// Backing lists handed to the three DataGroups in init. redrawRankTab clears and refills these
    /// same list objects before flushData instead of assigning new ones.
    /// </summary>
    public List<RankTitleItemVo> rankTitleList = new List<RankTitleItemVo>();
    public List<RankTitleItemVo> rankTitleBattleList = new List<RankTitleItemVo>();
    public List<RankTitleItemVo> scoreList = new List<RankTitleItemVo>();

    public UISprite titleSprite;
    public UISprite heroSprite;
    public UISprite rankSprite;
    public UISprite armySprite;
    public UISprite luckyBagSprite;
    public UISprite heroBattleSprite;
    public UISprite scoreSprite;
    public UISprite intimateSprite;

    public UILabel titleLabel;
    public UILabel titleLabel1;
    public UILabel heroLabel;
    public UILabel rankLabel;
    public UILabel rankLabel1;
    public UILabel armyLabel;
    public UILabel luckyBagLabel;
    public UILabel heroBattleLabel;
    public UILabel scoreLabel;
    public UILabel scoreLabel1;
    public UILabel intimateLabel;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new[] { "btnBack", "titleScrollView" }, "");
        Utils.setUiItemWithSameName(this, new[] { "titleBtn", "titleGrid", "rankTitleGrid", "heroProficiencyBtn", "rankBattleBtn", "armyRankBtn", "luckyBagRankBtn", "heroBattleBtn", "scoreBtn", "intimateBtn", "scoreTitleGrid" }, "titleScrollView/titleGroup");
        // titleGroup is bound here, before the showRankListTab calls below, which call
        // titleGroup.Reposition.
        Utils.setUiItemWithSameName(this, new[] { "titleGroup" }, "titleScrollView");
        Utils.addUIItemComponent(this, new[] { "rankPanel", "rankInfoPanel", "rankRecommendHeroPanel" }, "");
        Utils.setUiItemWithSameName(this, new[] { "titleSprite", "titleLabel", "titleLabel1" }, "titleScrollView/titleGroup/titleBtn");
        Utils.setUiItemWithSameName(this, new[] { "heroSprite", "heroLabel" }, "titleScrollView/titleGroup/heroProficiencyBtn");
        Utils.setUiItemWithSameName(this, new[] { "armySprite", "armyLabel" }, "titleScrollView/titleGroup/armyRankBtn");
        Utils.setUiItemWithSameName(this, new[] { "rankSprite", "rankLabel", "rankLabel1" }, "titleScrollView/titleGroup/rankBattleBtn");
        Utils.setUiItemWithSameName(this, new[] { "luckyBagSprite", "luckyBagLabel" }, "titleScrollView/titleGroup/luckyBagRankBtn");
        Utils.setUiItemWithSameName(this, new[] { "heroBattleSprite", "heroBattleLabel" }, "titleScrollView/titleGroup/heroBattleBtn");
        Utils.setUiItemWithSameName(this, new[] { "scoreSprite", "scoreLabel", "scoreLabel1" }, "titleScrollView/titleGroup/scoreBtn");
        Utils.setUiItemWithSameName(this, new[] { "intimateSprite", "intimateLabel" }, "titleScrollView/titleGroup/intimateBtn");

        // Each grid gets its backing list and RanKTitleItem as its item type. The lists are still
        // empty here and are filled by redrawRankTab.
        titleGrid.init(rankTitleList, typeof(RanKTitleItem));
        rankTitleGrid.init(rankTitleBattleList, typeof(RanKTitleItem));
        scoreTitleGrid.init(scoreList, typeof(RanKTitleItem));


        // All sub-lists start collapsed; show later expands titleGrid.
        showBtnRank = false;
        showBtnRankBattle = false;
        showScore = false;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        showRankListTab(titleGrid.gameObject, showBtnRank);
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        UIEventListener.Get(titleBtn).onClick = OnClickRank;
        UIEventListener.Get(rankBattleBtn).onClick = OnClickRankBattle;
        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(heroProficiencyBtn).onClick = OnClickHeroProficiency;
        UIEventListener.Get(armyRankBtn).onClick = OnClickArmyRank;
        UIEventListener.Get(luckyBagRankBtn).onClick = OnClickLuckyBagRank;
        UIEventListener.Get(heroBattleBtn).onClick = OnClickHeroBattleRank;
        UIEventListener.Get(scoreBtn).onClick = onClickScore;
        UIEventListener.Get(intimateBtn).onClick = onClickIntimate;
    }

    /// <summary>
    /// Toggles the score sub-list and collapses the other two. rankTitleItemId 5 is the first id
    /// that redrawRankTab puts into scoreList (5 through 12). The sub type 2 and weekly flag true
    /// stored in the proxy are the same values passed in the RATE_SUB request. isResetPosition
    /// makes RankVo replace its stored list rather than append to it.
    /// </summary>
    void onClickScore(GameObject go)
    {
        Proxy.rankProxy.selectedTab = RankTabEnum.Score;
        showScore = !showScore;
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        if (showBtnRank)
        {
            showBtnRank = !showBtnRank;
            showRankListTab(titleGrid.gameObject, showBtnRank);
        }
        if (showBtnRankBattle)
        {
            showBtnRankBattle = !showBtnRankBattle;
            showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        }
        Proxy.rankProxy.rankTitleItemId = 5;
        Proxy.rankProxy.rankType = RANK_TYPE.RATE_SUB;
        Proxy.rankProxy.selectedTab = RankTabEnum.Score;
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 10;
        Proxy.rankProxy.rankListRankSubType = 2;
        Proxy.rankProxy.WeekRankType = true;
        new RankListRqst(RANK_TYPE.RATE_SUB, 2, 1, Proxy.rankProxy.scrollInt, true).send();
        View.rankView.redraw();
        redrawRankTab();
    }

    /// <summary>
    /// Selects the hero-battle ranking with every sub-list collapsed. The hero comes from the first
    /// entry of Model.heroPkVo.commonHeroBattleList, mapped through getBaseSkinId, so that list
    /// needs at least one entry here.
    /// </summary>
    void OnClickHeroBattleRank(GameObject go)
    {
        Proxy.rankProxy.rankType = RANK_TYPE.HERO_BATTLE;
        Proxy.rankProxy.selectedTab = RankTabEnum.HeroBattle;
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 10;
        showBtnRankBattle = false;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        showBtnRank = false;
        showRankListTab(titleGrid.gameObject, showBtnRank);
        showScore = false;
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        Proxy.rankProxy.heroId = Model.userVo.getBaseSkinId(Model.heroPkVo.commonHeroBattleList[0].HeroId);
        Proxy.rankProxy.heroBattleIndex = 1;
        new HeroBattleRankListRqst(1, 1, Proxy.rankProxy.scrollInt).send();
        View.rankView.redraw();
    }

    /// <summary>
    /// Army ranking with all sub-lists collapsed. armyRankType is reset to 0, and that value is
    /// sent as the request's first argument together with scrollInt 10.
    /// </summary>
    void OnClickArmyRank(GameObject go)
    {
        Proxy.rankProxy.rankType = RANK_TYPE.ARMY;
        Proxy.rankProxy.selectedTab = RankTabEnum.Army;
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 10;
        showBtnRankBattle = false;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        showBtnRank = false;
        showRankListTab(titleGrid.gameObject, showBtnRank);
        showScore = false;
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        Proxy.rankProxy.armyRankType = 0;
        new ArmyRankListRqst(Proxy.rankProxy.armyRankType, 1, Proxy.rankProxy.scrollInt).send();
        View.rankView.redraw();
    }

    /// <summary>
    /// Red-bag ranking. The proxy gets sub type 0 and weekly flag false, matching the request
    /// arguments. This handler redraws through redrawRankTab directly rather than
    /// View.rankView.redraw.
    /// </summary>
    void OnClickLuckyBagRank(GameObject go)
    {
        Proxy.rankProxy.rankType = RANK_TYPE.REDBAG;
        Proxy.rankProxy.selectedTab = RankTabEnum.LuckyBag;
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 10;
        showBtnRankBattle = false;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        showBtnRank = false;
        showRankListTab(titleGrid.gameObject, showBtnRank);
        showScore = false;
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        Proxy.rankProxy.rankListRankSubType = 0;
        Proxy.rankProxy.WeekRankType = false;
        new RankListRqst(RANK_TYPE.REDBAG, 0, 1, Proxy.rankProxy.scrollInt, false).send();
        redrawRankTab(); 
    }

    /// <summary>
    /// Friend-intimacy ranking. rankTitleItemId 21 matches none of the ids 1 to 12 that
    /// redrawRankTab builds for the sub-lists.
    /// </summary>
    void onClickIntimate(GameObject go)
    {
        Proxy.rankProxy.rankType = RANK_TYPE.FRIEND_INTIMACY;
        Proxy.rankProxy.selectedTab = RankTabEnum.intimate;
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 10;
        showBtnRankBattle = false;
        Proxy.rankProxy.rankTitleItemId = 21;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        showBtnRank = false;
        showRankListTab(titleGrid.gameObject, showBtnRank);
        showScore = false;
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        Proxy.rankProxy.rankListRankSubType = 0;
        Proxy.rankProxy.WeekRankType = false;
        new RankListRqst(RANK_TYPE.FRIEND_INTIMACY, 0, 1, Proxy.rankProxy.scrollInt, false).send();
        redrawRankTab(); 
    }

    /// <summary>
    /// Entry point for opening the hero-battle ranking without a click. It repeats
    /// OnClickHeroBattleRank and also scrolls the tab column back to its start.
    /// </summary>
    public void onCLickHeroBattleRank()
    {
        Proxy.rankProxy.rankType = RANK_TYPE.HERO_BATTLE;
        Proxy.rankProxy.selectedTab = RankTabEnum.HeroBattle;
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 10;
        showBtnRankBattle = false;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        showBtnRank = false;
        showRankListTab(titleGrid.gameObject, showBtnRank);
        showScore = false;
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        Proxy.rankProxy.heroId = Model.userVo.getBaseSkinId(Model.heroPkVo.commonHeroBattleList[0].HeroId);
        Proxy.rankProxy.heroBattleIndex = 1;
        new HeroBattleRankListRqst(1, 1, Proxy.rankProxy.scrollInt).send();
        View.rankView.redraw();
        titleScrollView.ResetPosition();
    }

    /// <summary>
    /// Entry point for opening the army ranking without a click. It repeats the click handler and
    /// also scrolls the tab column back to its start.
    /// </summary>
    public void OnClickArmyRank()
    {
        Proxy.rankProxy.rankType = RANK_TYPE.ARMY;
        Proxy.rankProxy.selectedTab = RankTabEnum.Army;
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 10;
        showBtnRankBattle = false;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        showBtnRank = false;
        showRankListTab(titleGrid.gameObject, showBtnRank);
        showScore = false;
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        Proxy.rankProxy.armyRankType = 0;
        new ArmyRankListRqst(Proxy.rankProxy.armyRankType, 1, Proxy.rankProxy.scrollInt).send();
        View.rankView.redraw();
        titleScrollView.ResetPosition();
    }

    /// <summary>
    /// Closing goes through the proxy rather than hiding this view directly.
    /// </summary>
    void onClickBack(GameObject go)
    {
        Proxy.rankProxy.hide();
    }

    void Awake()
    {
        init();
    }

    /// <summary>
    /// Repositioning after each SetActive makes the UITable lay the buttons out again around the
    /// grid that opened or closed.
    /// </summary>
    private void showRankListTab(GameObject goGrid, bool isShow)
    {
        goGrid.SetActive(isShow);
        titleGroup.Reposition();
    }

    /// <summary>
    /// Toggles the personal-info sub-list and collapses the others. rankTitleItemId 1 is the first
    /// of the ids 1 and 2 built for titleGrid. It requests arena sub-ranks for RANK_TYPE.SCORE and
    /// leaves isResetPosition and scrollInt as they were.
    /// </summary>
    void OnClickRank(GameObject go)
    {
        
        Proxy.rankProxy.selectedTab = RankTabEnum.personInfo;
        showBtnRank = !showBtnRank;
        showRankListTab(titleGrid.gameObject, showBtnRank);
        if (showBtnRankBattle)
        {
            showBtnRankBattle = !showBtnRankBattle;
            showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        }
        if (showScore)
        {
            showScore = !showScore;
            showRankListTab(scoreTitleGrid.gameObject, showScore);
        }


        Proxy.rankProxy.rankTitleItemId = 1;
        Proxy.rankProxy.rankType = RANK_TYPE.SCORE;
        Proxy.rankProxy.selectedTab = RankTabEnum.personInfo;
        new ArenaSubRankRqst(RANK_TYPE.SCORE).send();
        View.rankView.redraw();
        redrawRankTab();
    }

    /// <summary>
    /// Toggles the kill-ranking sub-list. rankTitleItemId 3 is the first of the ids 3 and 4 built
    /// for rankTitleGrid. Sub type 0 and weekly flag true mirror the MVP request arguments.
    /// </summary>
    void OnClickRankBattle(GameObject go)
    {
        Proxy.rankProxy.selectedTab = RankTabEnum.Kill;
        showBtnRankBattle = !showBtnRankBattle;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        if (showBtnRank)
        {
            showBtnRank = !showBtnRank;
            showRankListTab(titleGrid.gameObject, showBtnRank);
        }
        if (showScore)
        {
            showScore = !showScore;
            showRankListTab(scoreTitleGrid.gameObject, showScore);
        }



        Proxy.rankProxy.rankTitleItemId = 3;
        Proxy.rankProxy.rankType = RANK_TYPE.MVP;
        Proxy.rankProxy.selectedTab = RankTabEnum.Kill;
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 10; 
        Proxy.rankProxy.rankListRankSubType = 0;
        Proxy.rankProxy.WeekRankType = true;
        new RankListRqst(RANK_TYPE.MVP, 0, 1, Proxy.rankProxy.scrollInt, true).send();
        View.rankView.redraw();
        redrawRankTab();
    }

    /// <summary>
    /// Hero proficiency ranking with all sub-lists collapsed. heroId is used as a key into
    /// BaseData.SkinIdBaseMap, and the request sends that entry's HeroId.
    /// </summary>
    void OnClickHeroProficiency(GameObject go)
    {
        Proxy.rankProxy.rankTitleItemId = 0;
        Proxy.rankProxy.selectedTab = RankTabEnum.heroLen;
        Proxy.rankProxy.rankType = RANK_TYPE.HERO_PROFICIENCY;
        showBtnRankBattle = false;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        showBtnRank = false;
        showRankListTab(titleGrid.gameObject, showBtnRank);
        showScore = false;
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        Model.rankVo.clear();
        //查看第一英雄熟练度数据
        if (Proxy.rankProxy.heroId > 10 || Proxy.rankProxy.heroId == 0)
        {
            // A heroId above 10 or equal to 0 falls back to 1. For example, 15 becomes 1, while 7
            // is kept and looked up as is.
            Proxy.rankProxy.heroId = 1;
        }
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 10;
        new RankListRqst(RANK_TYPE.HERO_PROFICIENCY, BaseData.SkinIdBaseMap[Proxy.rankProxy.heroId].HeroId, 1, Proxy.rankProxy.scrollInt, false).send();
        redrawRankTab();
    }

    /// <summary>
    /// Same as the proficiency tab but for a given id, which becomes the SkinIdBaseMap key without
    /// the range check above. It also scrolls the tab column back to its start.
    /// </summary>
    public void OnClickHeroProfiviency(int id)
    {
        Proxy.rankProxy.rankTitleItemId = 0;
        Proxy.rankProxy.selectedTab = RankTabEnum.heroLen;
        Proxy.rankProxy.rankType = RANK_TYPE.HERO_PROFICIENCY;
        showBtnRankBattle = false;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        showBtnRank = false;
        showRankListTab(titleGrid.gameObject, showBtnRank);
        showScore = false;
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        Model.rankVo.clear();
        Proxy.rankProxy.heroId = id;
        Proxy.rankProxy.isResetPosition = true;
        Proxy.rankProxy.scrollInt = 10;
        new RankListRqst(RANK_TYPE.HERO_PROFICIENCY, BaseData.SkinIdBaseMap[Proxy.rankProxy.heroId].HeroId, 1, Proxy.rankProxy.scrollInt, false).send();
        redrawRankTab();
        titleScrollView.ResetPosition();
    }

    public override void show()
    {

        // isUser is consumed once: when it is set, the proxy's rank state is reset before the view
        // opens.
        if (Proxy.rankProxy.isUser)
        {
            Proxy.rankProxy.isUser = false;
            Proxy.rankProxy.ResetRankView();
        }

        base.show();
        // Each opening expands the personal-info sub-list and collapses the other two, so the
        // redraw below fills titleGrid.
        showBtnRankBattle = false;
        showRankListTab(rankTitleGrid.gameObject, showBtnRankBattle);
        showBtnRank = true;
        showRankListTab(titleGrid.gameObject, showBtnRank);
        showScore = false;
        showRankListTab(scoreTitleGrid.gameObject, showScore);
        Proxy.rankProxy.selectedTab = RankTabEnum.personInfo;
        redraw();
        // The detail panel starts hidden and the list panel shown. RankVo shows rankInfoPanel
        // again when ranking lists arrive while this view is active.
        rankInfoPanel.hide();
        rankPanel.show();
        // The currency bar opens with this view and is hidden again in hide.
        Proxy.userMoneyProxy.show();
        Proxy.rankProxy.selectedTab = RankTabEnum.personInfo;
        titleScrollView.ResetPosition();
    }

    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.hide();
    }

    public void redraw()
    {
        redrawRankTab();
    }

    /// <summary>
    /// Rebuilds only the expanded sub-lists, then highlights the tabs. Ids run 1–2 for titleGrid,
    /// 3–4 for rankTitleGrid and 5–12 for scoreTitleGrid. Collapsed lists keep their previous
    /// entries.
    /// </summary>
    private void redrawRankTab()
    {
        if (showBtnRank)
        {
            rankTitleList.Clear();
            for (int i = 0; i < 2; i++)
            {
                rankTitleList.Add(new RankTitleItemVo(i + 1));
            }
            titleGrid.flushData();
        }
        if (showBtnRankBattle)
        {
            rankTitleBattleList.Clear();
            for (int i = 0; i < 2; i++)
            {
                rankTitleBattleList.Add(new RankTitleItemVo(i + 3));
            }
            rankTitleGrid.flushData();
        }
        if (showScore)
        {
            scoreList.Clear();
            // i from 0 to 7 gives ids 5, 6, … 12.
            for (int i = 0; i < 8; i++)
            {
                scoreList.Add(new RankTitleItemVo(5 + i));
            }
            scoreTitleGrid.flushData();
        }
        
        // A tab sprite is lit only when selectedTab equals that tab's enum; all other tabs use the
        // dark sprite.
        titleSprite.spriteName = Proxy.rankProxy.selectedTab == RankTabEnum.personInfo ? "tab_light" : "tab_black";
        heroSprite.spriteName = Proxy.rankProxy.selectedTab == RankTabEnum.heroLen ? "tab_light" : "tab_black";
        rankSprite.spriteName = Proxy.rankProxy.selectedTab == RankTabEnum.Kill ? "tab_light" : "tab_black";
        
        armySprite.spriteName = Proxy.rankProxy.selectedTab == RankTabEnum.Army ? "tab_light" : "tab_black";
        luckyBagSprite.spriteName = Proxy.rankProxy.selectedTab == RankTabEnum.LuckyBag ? "tab_light" : "tab_black";
        heroBattleSprite.spriteName = Proxy.rankProxy.selectedTab == RankTabEnum.HeroBattle ? "tab_light" : "tab_black";
        scoreSprite.spriteName = Proxy.rankProxy.selectedTab == RankTabEnum.Score ? "tab_light" : "tab_black";
        intimateSprite.spriteName = Proxy.rankProxy.selectedTab == RankTabEnum.intimate ? "tab_light" : "tab_black";

        // Labels follow the same test: one colour for the selected tab's labels and another for
        // the rest. Tabs with two labels change both.
        titleLabel.color = Proxy.rankProxy.selectedTab == RankTabEnum.personInfo ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");
        titleLabel1.color = Proxy.rankProxy.selectedTab == RankTabEnum.personInfo ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");
        heroLabel.color = Proxy.rankProxy.selectedTab == RankTabEnum.heroLen ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");
        rankLabel.color = Proxy.rankProxy.selectedTab == RankTabEnum.Kill ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");
        rankLabel1.color = Proxy.rankProxy.selectedTab == RankTabEnum.Kill ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");

        armyLabel.color = Proxy.rankProxy.selectedTab == RankTabEnum.Army ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");
        luckyBagLabel.color = Proxy.rankProxy.selectedTab == RankTabEnum.LuckyBag ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");
        heroBattleLabel.color = Proxy.rankProxy.selectedTab == RankTabEnum.HeroBattle ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");
        scoreLabel.color = Proxy.rankProxy.selectedTab == RankTabEnum.Score ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");
        scoreLabel1.color = Proxy.rankProxy.selectedTab == RankTabEnum.Score ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");
        intimateLabel.color = Proxy.rankProxy.selectedTab == RankTabEnum.intimate ? Utils.hexToColor("ab6900") : Utils.hexToColor("206eb2");
    }

}
