/*
 * Shows one ranking table in a scroll view and asks the server for more rows when the user scrolls
 * to the bottom. The shared selection state lives in Proxy.rankProxy: the rank type, the selected
 * tier, the upper row bound scrollInt and whether to reset the scroll. The rows themselves come
 * from the lists in Model.rankVo. show sets up the header area, and redraw picks the column titles
 * and one of the redraw… builders. Each builder refills rankList, calls rankInfoGrid.flushData and
 * resets the scroll only when isResetPosition is set. init must run before any of this, so Awake
 * and both show overloads call it.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using System.Linq;

public class RankInfoPanel : MonoBehaviour
{
    public DataGroup rankInfoGrid;
    public UIScrollView rankInfoItems;
    /// <summary>
    /// Guards init so that Awake and every show call can call it, but the wiring and click handlers
    /// are attached only once.
    /// </summary>
    private bool isInit = false;
    public UILabel label;
    public UILabel label1;
    public UILabel label2;
    public UILabel label3;
    public UILabel label4;
    public UILabel scoreLabel2;
    public UILabel scoreLabel3;
    /// <summary>
    /// Copied from Proxy.rankProxy.rankType in both show overloads. Until then it holds the enum's
    /// default, which is what Awake's redraw sees.
    /// </summary>
    RANK_TYPE rankType;
    public GameObject rankReturnBtn;
    public GameObject hero;
    public GameObject heroSelectBtn;
    public GameObject personalInfo;
    public GameObject rankSelected;
    public GameObject title;
    public GameObject playerInfo1;
    public GameObject rankShowBtn;
    public UILabel rankReturnBtnLabel;
    public UILabel herolName;
    public UILabel rankInfoPanelName;
    public UILabel rankShoBtnLabel;
    public UILabel nullLabel;
    public PlayerInfo playerInfo;
    public UISprite rankIcon;
    public UISprite heroIcon;
    UIWrapContent WrapContent;
    UIWrapContentHelper WrapContentHelper;
    public RankSwitchMode rankSwitchMode;
    /// <summary>
    /// This same list instance is handed to rankInfoGrid in init. The redraw builders clear and
    /// refill it in place, so reassigning the field would leave the grid bound to a stale list.
    /// </summary>
    public List<RankInfoItemVo> rankList = new List<RankInfoItemVo>();

    void init()
    {
        if (isInit) return;
        isInit = true;

        // The string arrays are this class's own field names, each paired with a child path such
        // as rankSelected/personalInfo. This wiring must finish before rankInfoGrid, the buttons
        // and rankInfoItems are used further down.
        Utils.setUiItemWithSameName(this, new string[] { "hero", "personalInfo" }, "rankSelected");
        Utils.setUiItemWithSameName(this, new string[] { "rankInfoGrid" }, "rankInfoItems");
        Utils.setUiItemWithSameName(this, new string[] { "rankInfoItems", "rankSelected", "title", "playerInfo1" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "nullLabel" }, "playerInfo1");
        Utils.setUiItemWithSameName(this, new string[] { "label3", "label4", "label", "label1", "label2" }, "title"); 
        Utils.setUiItemWithSameName(this, new string[] { "rankReturnBtn", "rankIcon", "rankInfoPanelName", "rankShowBtn" }, "rankSelected/personalInfo");
        Utils.setUiItemWithSameName(this, new string[] { "heroSelectBtn", "herolName", "heroIcon" }, "rankSelected/hero");
        Utils.setUiItemWithSameName(this, new string[] { "rankReturnBtnLabel" }, "rankSelected/personalInfo/rankReturnBtn");
        Utils.setUiItemWithSameName(this, new string[] { "rankShoBtnLabel" }, "rankSelected/personalInfo/rankShowBtn");
        Utils.addUIItemComponent(this, new string[] { "playerInfo" }, string.Empty);
        Utils.addUIItemComponent(this, new string[] { "rankSwitchMode" }, "title");

        // Binds the grid to rankList with RankInfoItem as the row type. Later flushData calls only
        // re-read the list.
        rankInfoGrid.init(rankList, typeof(RankInfoItem));
        UIEventListener.Get(rankReturnBtn).onClick = OnClickReturnBtn;
        UIEventListener.Get(heroSelectBtn).onClick = OnClickShow;
        UIEventListener.Get(rankShowBtn).onClick = OnClickShowBtn;
        // The scroll view's bottom event drives paging through onMovingBottom.
        rankInfoItems.onMovingBottom = onMovingBottom;
    }
    /// <summary>
    /// Loads the next page of 20 rows for the current rank type. Example: with scrollInt 20 and 20
    /// rows loaded, it sets scrollInt to 40 and requests rows 21..40.
    /// </summary>
    private void onMovingBottom()
    {
        // Paging stops once the loaded list for this type holds fewer rows than scrollInt, meaning
        // the last reply came back short. For example, 17 rows against a bound of 20 returns
        // early.
        if (Proxy.rankProxy.rankType == RANK_TYPE.ARMY)
        {
            if (Model.rankVo.commonArmyRankList.Count < Proxy.rankProxy.scrollInt)
            {
                return;
            }
        }
        else if (Proxy.rankProxy.rankType == RANK_TYPE.HERO_BATTLE)
        {
            if (Model.rankVo.commonHeroBattleRankList.Count < Proxy.rankProxy.scrollInt)
            {
                return;
            }
        }
        else
        {
            if (Model.rankVo.commonArenRankList.Count < Proxy.rankProxy.scrollInt)
            {
                return;
            }
        }
        // Cleared so that the redraw after this page arrives keeps the current scroll offset
        // instead of jumping back to the top.
        Proxy.rankProxy.isResetPosition = false;
        // The new range starts one past the old bound and ends 20 rows later.
        int startIndex = Proxy.rankProxy.scrollInt + 1;
        Proxy.rankProxy.scrollInt += 20;
        // Each rank type has its own request. Score tiers pass the selected tier and whether the
        // list is centred on the user. Hero proficiency sends the HeroId of the skin in heroId.
        // Army and hero battle send their own sub keys, and all other types send the sub type and
        // WeekRankType.
        if (Proxy.rankProxy.rankType == RANK_TYPE.SCORE || Proxy.rankProxy.rankType == RANK_TYPE.MAXSCORE)
        {
            if (Proxy.rankProxy.userRankSelected)
            {
                new ArenaSubRankListRqst(Proxy.rankProxy.rankType, Proxy.rankProxy.rankSelectID, true, startIndex, Proxy.rankProxy.scrollInt).send();
            }
            else
            {
                new ArenaSubRankListRqst(Proxy.rankProxy.rankType, Proxy.rankProxy.rankSelectID, false, startIndex, Proxy.rankProxy.scrollInt).send();
            }
        }
        else if (Proxy.rankProxy.rankType == RANK_TYPE.HERO_PROFICIENCY)
        {
            new RankListRqst(Proxy.rankProxy.rankType, BaseData.SkinIdBaseMap[Proxy.rankProxy.heroId].HeroId, startIndex, Proxy.rankProxy.scrollInt, false).send();
        }
        else if(Proxy.rankProxy.rankType == RANK_TYPE.ARMY)
        {
            new ArmyRankListRqst(Proxy.rankProxy.armyRankType, startIndex, Proxy.rankProxy.scrollInt).send();
        }
        else if(Proxy.rankProxy.rankType == RANK_TYPE.HERO_BATTLE)
        {
            new HeroBattleRankListRqst(Proxy.rankProxy.heroBattleIndex, startIndex, Proxy.rankProxy.scrollInt).send();
        }
        else
        {
            new RankListRqst(Proxy.rankProxy.rankType, Proxy.rankProxy.rankListRankSubType, startIndex, Proxy.rankProxy.scrollInt, Proxy.rankProxy.WeekRankType).send();
        }
    }
    /// <summary>
    /// Flips between the user-centred list and the full list of the selected tier. In both cases it
    /// restarts from rows 1..10 with a scroll reset.
    /// </summary>
    private void OnClickShowBtn(GameObject go)
    {
        Proxy.rankProxy.userRankSelected = !Proxy.rankProxy.userRankSelected;
        // The button label always names the mode the next click will switch to.
        rankShoBtnLabel.text = Proxy.rankProxy.userRankSelected ? "显示全部" : "显示自己";
        if (Proxy.rankProxy.userRankSelected)
        {
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 10;
            new ArenaSubRankListRqst(Proxy.rankProxy.rankType, Proxy.rankProxy.rankSelectID, true, 1, Proxy.rankProxy.scrollInt).send();
        }
        else
        {
            Proxy.rankProxy.isResetPosition = true;
            Proxy.rankProxy.scrollInt = 10;
            new ArenaSubRankListRqst(Proxy.rankProxy.rankType, Proxy.rankProxy.rankSelectID, false, 1, Proxy.rankProxy.scrollInt).send();
        }
        // redraw runs right after the request is sent, using whatever Model.rankVo holds at that
        // moment.
        redraw();
    }
    private void OnClickShow(GameObject go)
    {
        Proxy.rankProxy.view.rankRecommendHeroPanel.show();
    }
    /// <summary>
    /// Hides this panel and asks again for the tier overview of the current rank type.
    /// </summary>
    private void OnClickReturnBtn(GameObject go)
    {
		hide ();
        new ArenaSubRankRqst(Proxy.rankProxy.rankType).send();
    }

    /// <summary>
    /// rankType has not been copied from the proxy yet, so this first redraw follows whichever
    /// branch the enum's default value selects.
    /// </summary>
    void Awake()
    {
        init();
        redraw();
    }

    /// <summary>
    /// Entry point for the lists without tiers. It copies the rank type, redraws, and then, for
    /// hero proficiency and hero battle, swaps the personal header for the hero header.
    /// </summary>
    public void show()
    {
        init();
        gameObject.SetActive(true);
        rankType = Proxy.rankProxy.rankType;
        redraw();

        // These column titles are written after redraw, so they are the ones that stay. redraw
        // sets no titles for HERO_BATTLE, and its fallback branch sets none for HERO_PROFICIENCY.
        if (rankType == RANK_TYPE.HERO_PROFICIENCY)
        {
            hero.SetActive(true);
            personalInfo.SetActive(false);
            // heroId is a skin id. It picks the icon and is the key into SkinIdBaseMap for the
            // name.
            heroIcon.spriteName = Proxy.userProxy.getItemIcon(ITEM_TYPE.SKIN, Proxy.rankProxy.heroId, false);
            herolName.text = BaseData.SkinIdBaseMap[Proxy.rankProxy.heroId].Name;
            label3.text = "场次";
            label4.text = "熟练度";
        }
        if (rankType == RANK_TYPE.HERO_BATTLE)
        {
            hero.SetActive(true);
            personalInfo.SetActive(false);
            heroIcon.spriteName = Proxy.userProxy.getItemIcon(ITEM_TYPE.SKIN, Proxy.rankProxy.heroId, false);
            herolName.text = BaseData.SkinIdBaseMap[Proxy.rankProxy.heroId].Name;
            label3.text = "服务器";
            label4.text = "积分";
        }
    }
    /// <summary>
    /// Entry point for a single score tier. The title is the tier name plus a fixed suffix, and the
    /// icon sprite is passed in by the caller.
    /// </summary>
    public void show(string rankInfoPanelNameInput, int rankId, string rankSprite)
    {
        init();
        rankInfoPanelName.text = rankInfoPanelNameInput + "榜单排行";
        gameObject.SetActive(true);
        rankType = Proxy.rankProxy.rankType;
        rankIcon.spriteName = rankSprite;
        if (Proxy.rankProxy.rankType == RANK_TYPE.SCORE)
        {
            // Score tier icons use a fixed 70x74 size.
            rankIcon.width = 70;
            rankIcon.height = 74;
        }

        else if (Proxy.rankProxy.rankType == RANK_TYPE.MAXSCORE)
        {
            // Max-score icons are first set to their native sprite size and then scaled to 26
            // percent, truncated. A 200x180 sprite becomes 52x46.
            rankIcon.MakePixelPerfect();
            rankIcon.width = (int)(rankIcon.width * 0.26);
            rankIcon.height = (int)(rankIcon.height * 0.26);
        }
        // Tier lists always show the personal header with the return and toggle buttons, never the
        // hero header.
        hero.SetActive(false);
        personalInfo.SetActive(true);
        redraw();
    }
    public void hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets the four column titles and rebuilds the rows with the builder that matches rankType.
    /// </summary>
    void redraw()
    {
        // Reset on every call because the ARMY branch overwrites label1 and label2. Without this,
        // army titles would stay after switching to another type.
        label1.text = "名称";
        label2.text = "等级";
        if (rankType == RANK_TYPE.SCORE)
        {
            label3.text = "军功";
            label4.text = "军衔";
            rankReturnBtnLabel.text = "全部军衔";
            redrawRankInfoGrid();
            // Only the two tier types hide both player info blocks. The other branches leave their
            // visibility unchanged.
            playerInfo.gameObject.SetActive(false);
            playerInfo1.SetActive(false);
        }
        else if(rankType == RANK_TYPE.MAXSCORE)
        {
            label3.text = "积分";
            label4.text = "段位";
            rankReturnBtnLabel.text = "全部段位";
            redrawMaxRankInfoGrid();
            playerInfo.gameObject.SetActive(false);
            playerInfo1.SetActive(false);
        }
        else if (rankType == RANK_TYPE.MVP)
        {
            label3.text = "场次";
            label4.text = "MVP次数";
            redrawRankGrid();
        }
        else if (rankType == RANK_TYPE.LEGENDARY)
        {
            label3.text = "场次";
            label4.text = "超神次数";
            redrawRankGrid();
        }
        else if (rankType == RANK_TYPE.RATE_SUB)
        {
            label3.text = "场次";
            // Sub type 15 gets a time-in-seconds header in the fourth column instead of a score
            // header.
            if (Proxy.rankProxy.rankListRankSubType == 15) {
				label4.text = "时间(秒)";
			} else {
				label4.text = "成绩";
			}
            redrawRankGrid();
        }
        else if (rankType == protocol.RANK_TYPE.PVE)
        {
            label3.text = "波数";
            label4.text = "时间(秒)";
            redrawRankGrid();
        }
        else if (rankType == protocol.RANK_TYPE.ARMY)
        {
            label1.text = "军队名称";
            label2.text = "司令";
            label3.text = "人数";
            label4.text = "贡献";
            redrawArmyRankGrid();
        }
        else if (rankType == protocol.RANK_TYPE.REDBAG)
        {
            label3.text = "发红包次数";
            label4.text = "红包额度";
            redrawRankGrid();
        }
        else if (rankType == protocol.RANK_TYPE.HERO_BATTLE)
        {
            // The column titles for this type come from show, not from here.
            redrawHeroBattleRank();
        }
        else if(rankType == protocol.RANK_TYPE.FRIEND_INTIMACY)
        {
            label3.text = "军衔";
            label4.text = "亲密度";
            redrawIntimateRankGrid();
        }
        else
        {
            redrawRankGrid();
        }
    }
    /// <summary>
    /// Builds rows from commonHeroBattleRankList, with value1 and value2 shown as plain numbers.
    /// </summary>
    void redrawHeroBattleRank()
    {
        rankList.Clear();
        for (var i = 0; i < Model.rankVo.commonHeroBattleRankList.Count; i++)
        {
            rankList.Add(new RankInfoItemVo(Model.rankVo.commonHeroBattleRankList[i].rank.ToString(),
                Model.rankVo.commonHeroBattleRankList[i].name, Model.rankVo.commonHeroBattleRankList[i].level.ToString(),
                Model.rankVo.commonHeroBattleRankList[i].value1.ToString(),
                Model.rankVo.commonHeroBattleRankList[i].value2.ToString(), Model.rankVo.commonHeroBattleRankList[i].uid,
                Model.rankVo.commonHeroBattleRankList[i].vipLevel, Model.rankVo.commonHeroBattleRankList[i].blueVipType,
                Model.rankVo.commonHeroBattleRankList[i].blueVipLevel,
                Model.rankVo.commonHeroBattleRankList[i].isBlueYearVip));
        }
        rankInfoGrid.flushData();
        // The scroll jumps to the top only for a fresh list (isResetPosition true). Pages appended
        // by onMovingBottom keep the view where it was.
        if (Proxy.rankProxy == null)
        {
            rankInfoItems.ResetPosition();
        }
        else if(Proxy.rankProxy.isResetPosition)
        {
            rankInfoItems.ResetPosition();
        }
    }
    /// <summary>
    /// Builds score-tier rows from commonArenRankList. value2 is a tier id turned into its name
    /// through RankBaseMap, and 0 gives an empty name.
    /// </summary>
    void redrawRankInfoGrid()
    {
        rankList.Clear();
        for (var i = 0; i < Model.rankVo.commonArenRankList.Count; i++)
        {
            // In user-centred mode, the entry at position 3 is added twice. The first copy is
            // built with an extra false argument and the second in the normal form, so five source
            // rows yield six list entries.
            if (Proxy.rankProxy.userRankSelected && i == 3)
            {

                rankList.Add(new RankInfoItemVo(Model.rankVo.commonArenRankList[i].rank.ToString(), Model.rankVo.commonArenRankList[i].name, Model.rankVo.commonArenRankList[i].level.ToString(), Model.rankVo.commonArenRankList[i].value1.ToString(), Model.rankVo.commonArenRankList[i].value2 != 0 ? BaseData.RankBaseMap[Model.rankVo.commonArenRankList[i].value2].Name : string.Empty, false, Model.rankVo.commonArenRankList[i].uid, Model.rankVo.commonArenRankList[i].vipLevel, Model.rankVo.commonArenRankList[i].blueVipType, Model.rankVo.commonArenRankList[i].blueVipLevel, Model.rankVo.commonArenRankList[i].isBlueYearVip));
                rankList.Add(new RankInfoItemVo(Model.rankVo.commonArenRankList[i].rank.ToString(), Model.rankVo.commonArenRankList[i].name, Model.rankVo.commonArenRankList[i].level.ToString(), Model.rankVo.commonArenRankList[i].value1.ToString(), Model.rankVo.commonArenRankList[i].value2 != 0 ? BaseData.RankBaseMap[Model.rankVo.commonArenRankList[i].value2].Name : string.Empty, Model.rankVo.commonArenRankList[i].uid, Model.rankVo.commonArenRankList[i].vipLevel, Model.rankVo.commonArenRankList[i].blueVipType, Model.rankVo.commonArenRankList[i].blueVipLevel, Model.rankVo.commonArenRankList[i].isBlueYearVip));
                // Keeps the toggle label in step with the user-centred mode whenever such a list
                // is drawn.
                rankShoBtnLabel.text = "显示全部";
            }
            else
            {
                rankList.Add(new RankInfoItemVo(Model.rankVo.commonArenRankList[i].rank.ToString(), Model.rankVo.commonArenRankList[i].name, Model.rankVo.commonArenRankList[i].level.ToString(), Model.rankVo.commonArenRankList[i].value1.ToString(), Model.rankVo.commonArenRankList[i].value2 != 0 ? BaseData.RankBaseMap[Model.rankVo.commonArenRankList[i].value2].Name : string.Empty, Model.rankVo.commonArenRankList[i].uid, Model.rankVo.commonArenRankList[i].vipLevel, Model.rankVo.commonArenRankList[i].blueVipType, Model.rankVo.commonArenRankList[i].blueVipLevel, Model.rankVo.commonArenRankList[i].isBlueYearVip));
            }
        }
        rankInfoGrid.flushData();
        if (Proxy.rankProxy == null)
        {
            rankInfoItems.ResetPosition();
        }
        else if (Proxy.rankProxy.isResetPosition)
        {
            rankInfoItems.ResetPosition();
        }
    }
    /// <summary>
    /// Generic builder for the numeric lists. value1 and value2 go into the third and fourth
    /// columns as plain numbers.
    /// </summary>
    void redrawRankGrid()
    {
        rankList.Clear();
        for (var i = 0; i < Model.rankVo.commonArenRankList.Count; i++)
        {
            rankList.Add(new RankInfoItemVo(Model.rankVo.commonArenRankList[i].rank.ToString(), Model.rankVo.commonArenRankList[i].name, Model.rankVo.commonArenRankList[i].level.ToString(), Model.rankVo.commonArenRankList[i].value1.ToString(), Model.rankVo.commonArenRankList[i].value2.ToString(), Model.rankVo.commonArenRankList[i].uid, Model.rankVo.commonArenRankList[i].vipLevel, Model.rankVo.commonArenRankList[i].blueVipType, Model.rankVo.commonArenRankList[i].blueVipLevel, Model.rankVo.commonArenRankList[i].isBlueYearVip));
        }
        rankInfoGrid.flushData();
        if (Proxy.rankProxy == null)
        {
            rankInfoItems.ResetPosition();
        }
        else if (Proxy.rankProxy.isResetPosition)
        {
            rankInfoItems.ResetPosition();
        }
    }
    /// <summary>
    /// value1 here is a rank id rather than a count. An unknown or 0 id, missing from RankBaseMap,
    /// shows blank.
    /// </summary>
    void redrawIntimateRankGrid()
    {
        rankList.Clear();
        for (var i = 0; i < Model.rankVo.commonArenRankList.Count; i++)
        {
            rankList.Add(new RankInfoItemVo(Model.rankVo.commonArenRankList[i].rank.ToString(), Model.rankVo.commonArenRankList[i].name, Model.rankVo.commonArenRankList[i].level.ToString(), BaseData.RankBaseMap.ContainsKey(Model.rankVo.commonArenRankList[i].value1) ? BaseData.RankBaseMap[Model.rankVo.commonArenRankList[i].value1].Name : string.Empty, Model.rankVo.commonArenRankList[i].value2.ToString(), Model.rankVo.commonArenRankList[i].uid, Model.rankVo.commonArenRankList[i].vipLevel, Model.rankVo.commonArenRankList[i].blueVipType, Model.rankVo.commonArenRankList[i].blueVipLevel, Model.rankVo.commonArenRankList[i].isBlueYearVip));
        }
        rankInfoGrid.flushData();
        if (Proxy.rankProxy == null)
        {
            rankInfoItems.ResetPosition();
        }
        else if (Proxy.rankProxy.isResetPosition)
        {
            rankInfoItems.ResetPosition();
        }
    }
    /// <summary>
    /// Army rows put the commander name in the second column and pass the army icon and its text.
    /// The commander uid stands in for the player uid.
    /// </summary>
    void redrawArmyRankGrid()
    {
        rankList.Clear();
        for (var i = 0; i < Model.rankVo.commonArmyRankList.Count; i++)
        {
            rankList.Add(new RankInfoItemVo(Model.rankVo.commonArmyRankList[i].rank.ToString(), Model.rankVo.commonArmyRankList[i].name, Model.rankVo.commonArmyRankList[i].commanderName, Model.rankVo.commonArmyRankList[i].value1.ToString(), Model.rankVo.commonArmyRankList[i].value2.ToString(), Model.rankVo.commonArmyRankList[i].icon.ToString(), Model.rankVo.commonArmyRankList[i].iconText, Model.rankVo.commonArmyRankList[i].commanderUid, Model.rankVo.commonArmyRankList[i].vipLevel, Model.rankVo.commonArmyRankList[i].blueVipType, Model.rankVo.commonArmyRankList[i].blueVipLevel, Model.rankVo.commonArmyRankList[i].isBlueYearVip));
        }
        rankInfoGrid.flushData();
        if (Proxy.rankProxy == null)
        {
            rankInfoItems.ResetPosition();
        }
        else if (Proxy.rankProxy.isResetPosition)
        {
            rankInfoItems.ResetPosition();
        }
    }
    /// <summary>
    /// Same layout as redrawRankInfoGrid, but tier names come from MAxRankBaseMap. A value2 of 0,
    /// or an id missing from that map, gives an empty name.
    /// </summary>
    void redrawMaxRankInfoGrid()
    {
        rankList.Clear();
        for (var i = 0; i < Model.rankVo.commonArenRankList.Count; i++)
        {
            // As in the score list, the entry at position 3 is added twice while the user-centred
            // mode is on.
            if (Proxy.rankProxy.userRankSelected && i == 3)
            {
                rankList.Add(new RankInfoItemVo(Model.rankVo.commonArenRankList[i].rank.ToString(), Model.rankVo.commonArenRankList[i].name, Model.rankVo.commonArenRankList[i].level.ToString(), Model.rankVo.commonArenRankList[i].value1.ToString(), Model.rankVo.commonArenRankList[i].value2 != 0 ? (BaseData.MAxRankBaseMap.ContainsKey(Model.rankVo.commonArenRankList[i].value2) ? BaseData.MAxRankBaseMap[Model.rankVo.commonArenRankList[i].value2].Name : string.Empty) : string.Empty, false, Model.rankVo.commonArenRankList[i].uid, Model.rankVo.commonArenRankList[i].vipLevel, Model.rankVo.commonArenRankList[i].blueVipType, Model.rankVo.commonArenRankList[i].blueVipLevel, Model.rankVo.commonArenRankList[i].isBlueYearVip));
                rankList.Add(new RankInfoItemVo(Model.rankVo.commonArenRankList[i].rank.ToString(), Model.rankVo.commonArenRankList[i].name, Model.rankVo.commonArenRankList[i].level.ToString(), Model.rankVo.commonArenRankList[i].value1.ToString(), Model.rankVo.commonArenRankList[i].value2 != 0 ? (BaseData.MAxRankBaseMap.ContainsKey(Model.rankVo.commonArenRankList[i].value2) ? BaseData.MAxRankBaseMap[Model.rankVo.commonArenRankList[i].value2].Name : string.Empty) : string.Empty, Model.rankVo.commonArenRankList[i].uid, Model.rankVo.commonArenRankList[i].vipLevel, Model.rankVo.commonArenRankList[i].blueVipType, Model.rankVo.commonArenRankList[i].blueVipLevel, Model.rankVo.commonArenRankList[i].isBlueYearVip));
                rankShoBtnLabel.text = "显示全部";
            }
            else
            {
                rankList.Add(new RankInfoItemVo(Model.rankVo.commonArenRankList[i].rank.ToString(), Model.rankVo.commonArenRankList[i].name, Model.rankVo.commonArenRankList[i].level.ToString(), Model.rankVo.commonArenRankList[i].value1.ToString(), Model.rankVo.commonArenRankList[i].value2 != 0 ? (BaseData.MAxRankBaseMap.ContainsKey(Model.rankVo.commonArenRankList[i].value2) ? BaseData.MAxRankBaseMap[Model.rankVo.commonArenRankList[i].value2].Name :string.Empty) : string.Empty, Model.rankVo.commonArenRankList[i].uid, Model.rankVo.commonArenRankList[i].vipLevel, Model.rankVo.commonArenRankList[i].blueVipType, Model.rankVo.commonArenRankList[i].blueVipLevel, Model.rankVo.commonArenRankList[i].isBlueYearVip));
            }
        }
        rankInfoGrid.flushData();
        if (Proxy.rankProxy == null)
        {
            rankInfoItems.ResetPosition();
        }
        else if (Proxy.rankProxy.isResetPosition)
        {
            rankInfoItems.ResetPosition();
        }
    }
}
