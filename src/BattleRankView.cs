/*
 * Main season ranking screen. Awake binds widgets by name, attaches a BattleRankShopPanel to a
 * child object, binds the reward grid to rewardList and wires the buttons. show closes the shop,
 * sets the currency bar and redraws the rank, info, score and reward sections from
 * BattleRankProxy.response. Each section returns early while that response is null, and the reward
 * grid is emptied in that case. The currency bar's item set depends on whether the shop panel is
 * open.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class BattleRankView : ModuleBaseView
{
    public GameObject btnBack;
    public GameObject btnMaxRank;
    public GameObject btnStart;

    public UISprite rankIcon;
    public UISprite bgSeason;
    public UISprite bgPeople;
    public UISlider rankSlider;
    public UILabel labVectory;
    public UILabel labTip;
    public UILabel labCount;
    public UILabel labRankSlider;
    public UILabel labMaxVectory;
    public UILabel labRank;

    //reward
    public DataGroup rewardGrid;

    //shop
    public BattleRankShopPanel battleRankShopPanel;

    //reward
    public List<BattleRankRewardItemVo> rewardList = new List<BattleRankRewardItemVo>();

    //shop
    List<CommonItem> showItems = new List<CommonItem>();

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { 
		                "labVectory"
                    }, "score/vectory");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "labMaxVectory"
                    }, "score/maxVectory");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "labCount"
                    }, "score/count");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "rewardGrid"
                    }, "reward");

        Utils.setUiItemWithSameName(this, new string[] { 
                        "labRank",
                        "labRankSlider",
                        "rankSlider",
                        "rankIcon"
                    }, "rank");

        Utils.setUiItemWithSameName(this, new string[] { 
                        "btnStart",
                        "btnMaxRank",
                        "labTip",
                        "btnBack",
                        "bgSeason",
                        "bgPeople"
                    }, string.Empty);

        // The shop component is added at runtime to the child named "BattleRankShopPanel". Its own
        // widget setup runs on its first show.
        battleRankShopPanel = Utils.FindChild(transform, "BattleRankShopPanel").gameObject.AddComponent<BattleRankShopPanel>();

        // redrawRewardGrid clears and refills this same list instance before flushData.
        rewardGrid.init(rewardList, typeof(BattleRankRewardItem));

        UIEventListener.Get(btnStart).onClick = onClickStart;
        UIEventListener.Get(btnMaxRank).onClick = onClickMaxRank;
        UIEventListener.Get(btnBack).onClick = onClickBack;

        UIButton shop = Utils.FindChildByType<UIButton>(transform, "Btn_shop");
        UIEventListener.Get(shop.gameObject).onClick = delegate(GameObject gameObject)
        {
            showBattleRankShopPanel();
            return;
        };
    }

    void onClickStart(GameObject go)
    {
        // Does nothing unless enough heroes are available for the normal team.
        if (!Proxy.battleBanProxy.isHeroEnough(TEAM_TYPE.NORMAL__, true))
            return;

        // The battle type is set to MAX_RANK before the preparation screen opens.
        Model.battleVo.setTheBattleType(BATTLE_TYPE.MAX_RANK, TEAM_TYPE.NORMAL__, true);
        Proxy.battlePrepareProxy.show();
    }

    void onClickMaxRank(GameObject go)
    {
        Proxy.rankProxy.OnClickMaxRank();
    }

    void onClickBack(GameObject go)
    {
        Proxy.battleRankProxy.hide();
    }

    public void showBattleRankShopPanel()
    {
        battleRankShopPanel.show();
        // Switches the currency bar to the shop set, which adds the gem item.
        ShowMoeny(true);
    }

    public override void show()
    {
        base.show();
        ShowMoeny(false);
        // show always closes the shop. BattleRankProxy reopens it after show when ShowShopWhenOpen
        // is set.
        battleRankShopPanel.hide();
        redraw();
    }

    /// <summary>
    /// Builds the currency bar list: DIAM, GOLD and COIN first, then item 201 in the shop (4
    /// entries) or items 37 and 204 outside it (5 entries).
    /// </summary>
    public void ShowMoeny(bool bInShopPanel)
    {
        ITEM_TYPE[] itemTypes = new ITEM_TYPE[] { ITEM_TYPE.DIAM, ITEM_TYPE.GOLD, ITEM_TYPE.COIN };
        // showItems is reused, so it is cleared on every call.
        showItems.Clear();

        CommonItem commonItem = null;

        for (int i = 0; i < itemTypes.Length; i++)
        {
            commonItem = new CommonItem();
            commonItem.ItemType = itemTypes[i];
            showItems.Add(commonItem);
        }

        if (bInShopPanel)
        {
            commonItem = new CommonItem();
            commonItem.ItemType = ITEM_TYPE.ITEM;
            commonItem.ItemId = 201;//宝石
            showItems.Add(commonItem);
        }
        else
        {
            commonItem = new CommonItem();
            commonItem.ItemType = ITEM_TYPE.ITEM;
            commonItem.ItemId = 37;//新增武将石
            showItems.Add(commonItem);

            commonItem = new CommonItem();
            commonItem.ItemType = ITEM_TYPE.ITEM;
            commonItem.ItemId = 204;//新增将印
            showItems.Add(commonItem);
        }

        Proxy.userMoneyProxy.show(showItems);
    }

    public override void hide()
    {
        base.hide();
        // Hiding the view also hides the currency bar it set up.
        Proxy.userMoneyProxy.hide();
    }

    public void redraw()
    {
        redrawRank();
        redrawInfo();
        redrawScore();
        redrawRewardGrid();
    }

    void redrawRank()
    {
        SeasonInfoResponse response = Proxy.battleRankProxy.response;
        if (response == null)
            return;

        int curMaxRankScore = response.curMaxRankScore;
        int targetMaxRankScore = response.targetMaxRankScore;
        MAxRankBaseVo mAxRankBaseVo = BaseData.MAxRankBaseMap[response.curMaxRankId];

        // Float division gives the fill ratio, for example 300 of 1000 gives 0.3.
        rankSlider.value = (float)curMaxRankScore / targetMaxRankScore;

        labRankSlider.text = string.Format("{0}/{1}分", curMaxRankScore, targetMaxRankScore);
        // The icon name comes from the rank type, for example type 3 gives "maxrank_3".
        rankIcon.spriteName = string.Format("maxrank_{0}", mAxRankBaseVo.Type);
        labRank.text = mAxRankBaseVo.Name;
    }

    void redrawInfo()
    {
        SeasonInfoResponse response = Proxy.battleRankProxy.response;
        if (response == null)
            return;

        DateTime dateTime = Proxy.timeProxy.getDateTime(response.seasonEndUnix);

        labTip.text = string.Format("赛季结束时间{0}月{1}日{2}点{3}分", dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute);
        // The end time is always formatted, but the label shows only when the response sets
        // seasonEndIsShow.
        labTip.gameObject.SetActive(response.seasonEndIsShow);

        // Season artwork is chosen by id, so season 5 uses "season_5" and "season_bg_5".
        bgSeason.spriteName = string.Format("season_{0}", response.seasonId);
        bgPeople.spriteName = string.Format("season_bg_{0}", response.seasonId);
        // Resizes the background to its sprite's native size, since the sprite changes with the
        // season.
        bgPeople.MakePixelPerfect();
    }

    void redrawScore()
    {
        SeasonInfoResponse response = Proxy.battleRankProxy.response;
        if (response == null)
            return;

        labCount.text = response.seasonFightNum.ToString();
        labVectory.text = response.seasonWinNum.ToString();
        labMaxVectory.text = response.seasonMaxMultiWinNum.ToString();
    }

    void redrawRewardGrid()
    {
        rewardList.Clear();

        SeasonInfoResponse response = Proxy.battleRankProxy.response;
        if (response != null)
        {
            // First reward: score progress and win count progress, each as a current/target pair.
            rewardList.Add(new BattleRankRewardItemVo(response.award1, response.award1CurMaxRankScore,
                response.award1TargetMaxRankScore, response.award1CurWinNum, response.award1TargetWinNum));

            // Second reward: the score pair is fixed at 1/1 and so always reads reached. The
            // condition counts as reached once curMaxRankId is at least award2TargetMaxRankId.
            rewardList.Add(new BattleRankRewardItemVo(response.award2, 1, 1, response.curMaxRankId, response.award2TargetMaxRankId));
        }

        // Flushed even without a response, so the grid is left empty.
        rewardGrid.flushData();
    }
}
