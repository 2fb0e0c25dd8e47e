/*
 * Draws the local player's own row above a ranking list: rank, two name or level labels, two value
 * columns and a vip badge. Each public show method binds widgets, activates the panel and fills
 * the labels from one of the Model.rankVo sources. Every show method except MaxRankShow then
 * passes a BaseVipVo to the embedded BaseVip. Ranks 1 to 3 are drawn as a sprite with the number
 * label hidden; other ranks show the number.
 */
using protocol;
using UnityEngine;

public class PlayerInfo : MonoBehaviour
{
    public UILabel one;
    public UILabel two;
    public UILabel three;
    public UILabel four;
    public UILabel five;

    bool isInit = false;
    public UISprite playerInfoSprite;
    public BaseVip vip;

    protected virtual void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // Labels are bound to children by matching name, while vip goes through a separate helper.
        Utils.setUiItemWithSameName(this, new string[] { "one", "two", "three", "four", "five", "playerInfoSprite" }, string.Empty);
        Utils.addUIItemComponent(this, new string[] { "vip" }, string.Empty);
    }
    private void OnClickItem(GameObject go)
    {
        Debug.Log(string.Empty);
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
        redrawVip();
    }


    /// <summary>
    /// The Army tab reads myCommonArmyRank and anchors the badge to label three, which holds the
    /// commander name. Every other tab reads myCommonArenaRank and anchors the badge to label two.
    /// It runs after the redraw methods because the vo reads that label's current position and
    /// width.
    /// </summary>
    void redrawVip()
    {
        if (Proxy.rankProxy.selectedTab == RankTabEnum.Army)
        {
            vip.updateData(new BaseVipVo(Model.rankVo.myCommonArmyRank.vipLevel, Model.rankVo.myCommonArmyRank.blueVipType, Model.rankVo.myCommonArmyRank.blueVipLevel, Model.rankVo.myCommonArmyRank.isBlueYearVip, three));
        }
        else
        {
            vip.updateData(new BaseVipVo(Model.rankVo.myCommonArenaRank.vipLevel, Model.rankVo.myCommonArenaRank.blueVipType, Model.rankVo.myCommonArenaRank.blueVipLevel, Model.rankVo.myCommonArenaRank.isBlueYearVip, two));
        }

    }

    /// <summary>
    /// Draws the arena rank using tier names from MAxRankBaseMap, and shows no vip badge.
    /// </summary>
    public void MaxRankShow()
    {
        init();
        gameObject.SetActive(true);
        redrawMaxRank();
    }
    public void ListRankShow()
    {
        init();
        gameObject.SetActive(true);
        redrawListRank();
        redrawVip();
    }
    public void ListArmyRankShow()
    {
        init();
        gameObject.SetActive(true);
        redrawArmyListRank();
        redrawVip();
    }
    public void ListHeroBattleRankShow()
    {
        init();
        gameObject.SetActive(true);
        redrawHeroBattleRank();
        redrawVip();
    }



    void redrawArmyListRank()
    {
        if (Model.rankVo.myCommonArmyRank != null)
        {
            one.text = Model.rankVo.myCommonArmyRank.rank.ToString();
            four.text = Model.rankVo.myCommonArmyRank.value1.ToString();
            five.text = Model.rankVo.myCommonArmyRank.value2.ToString();

            // The sprite is chosen from the rank text: "1", "2" and "3" map to the three
            // Text_RankN sprites, and anything else sets null. The number label is hidden only for
            // those three ranks.
            playerInfoSprite.spriteName = one.text == "1" ? "Text_Rank1_RankListLayer" : (one.text == "2" ? "Text_Rank2_RankListLayer" : (one.text == "3" ? "Text_Rank3_RankListLayer" : null));
            if (one.text == "1" || one.text == "2" || one.text == "3")
            {
                one.gameObject.SetActive(false);
            }
            else
            {
                one.gameObject.SetActive(true);
            }

        }
        // Army rows put the army name in two and the commander name in three, instead of the
        // player name and level.
        two.text = Model.rankVo.myCommonArmyRank.name;
       three.text = Model.rankVo.myCommonArmyRank.commanderName;
    }



    public void hide()
    {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Arena view: four shows the score and five the tier name looked up by rankId in RankBaseMap.
    /// When arenaSubRankResponse is null, those labels and the sprite keep their old values, but
    /// name and level are always refreshed.
    /// </summary>
    void redraw()
    {
        if (Model.rankVo.arenaSubRankResponse != null)
        {
            one.text = Model.rankVo.arenaSubRankResponse.rank.ToString();
            four.text = Model.rankVo.arenaSubRankResponse.score.ToString();
            five.text = BaseData.RankBaseMap[Model.rankVo.arenaSubRankResponse.rankId].Name;
            playerInfoSprite.spriteName = one.text == "1" ? "Text_Rank1_RankListLayer" : (one.text == "2" ? "Text_Rank2_RankListLayer" : (one.text == "3" ? "Text_Rank3_RankListLayer" : null));
            if (one.text == "1" || one.text == "2" || one.text == "3")
            {
                one.gameObject.SetActive(false);
            }
            else
            {
                one.gameObject.SetActive(true);
            }
        }
        two.text = Model.userVo.commonUser.name;
        three.text = Model.userVo.commonUser.level.ToString();
    }
    /// <summary>
    /// Same steps as redraw, except the tier name comes from MAxRankBaseMap.
    /// </summary>
    void redrawMaxRank()
    {
        if (Model.rankVo.arenaSubRankResponse != null)
        {
            one.text = Model.rankVo.arenaSubRankResponse.rank.ToString();
            four.text = Model.rankVo.arenaSubRankResponse.score.ToString();
            five.text = BaseData.MAxRankBaseMap[Model.rankVo.arenaSubRankResponse.rankId].Name;
            playerInfoSprite.spriteName = one.text == "1" ? "Text_Rank1_RankListLayer" : (one.text == "2" ? "Text_Rank2_RankListLayer" : (one.text == "3" ? "Text_Rank3_RankListLayer" : null));
            if (one.text == "1" || one.text == "2" || one.text == "3")
            {
                one.gameObject.SetActive(false);
            }
            else
            {
                one.gameObject.SetActive(true);
            }
        }
        two.text = Model.userVo.commonUser.name;
        three.text = Model.userVo.commonUser.level.ToString();
    }
    void redrawListRank()
    {
        if (Model.rankVo.myCommonArenaRank != null)
        {
            one.text = Model.rankVo.myCommonArenaRank.rank.ToString();
            four.text = Model.rankVo.myCommonArenaRank.value1.ToString();
            // For FRIEND_INTIMACY, value1 is used as a RankBaseMap key and the column shows that
            // entry's Name instead of the number.
            if (Proxy.rankProxy.rankType == RANK_TYPE.FRIEND_INTIMACY)
            {
                four.text = BaseData.RankBaseMap[Model.rankVo.myCommonArenaRank.value1].Name;
            }
            five.text = Model.rankVo.myCommonArenaRank.value2.ToString();

            playerInfoSprite.spriteName = one.text == "1" ? "Text_Rank1_RankListLayer" : (one.text == "2" ? "Text_Rank2_RankListLayer" : (one.text == "3" ? "Text_Rank3_RankListLayer" : null));
            if (one.text == "1" || one.text == "2" || one.text == "3")
            {
                one.gameObject.SetActive(false);
            }
            else
            {
                one.gameObject.SetActive(true);
            }

        }
        two.text = Model.userVo.commonUser.name;
        three.text = Model.userVo.commonUser.level.ToString();
    }
    /// <summary>
    /// Hero battle view writes value1 and value2 of myCommonHeroBattleRank into four and five.
    /// </summary>
    void redrawHeroBattleRank()
    {
        if (Model.rankVo.myCommonHeroBattleRank != null)
        {
            one.text = Model.rankVo.myCommonHeroBattleRank.rank.ToString();
            four.text =Model.rankVo.myCommonHeroBattleRank.value1+"";
            five.text = Model.rankVo.myCommonHeroBattleRank.value2.ToString();

            playerInfoSprite.spriteName = one.text == "1" ? "Text_Rank1_RankListLayer" : (one.text == "2" ? "Text_Rank2_RankListLayer" : (one.text == "3" ? "Text_Rank3_RankListLayer" : null));
            if (one.text == "1" || one.text == "2" || one.text == "3")
            {
                one.gameObject.SetActive(false);
            }
            else
            {
                one.gameObject.SetActive(true);
            }

        }
        two.text = Model.userVo.commonUser.name;
        three.text = Model.userVo.commonUser.level.ToString();
    }
}
