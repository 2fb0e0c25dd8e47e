/*
 * Holds the ranking screen's shared selection state and handles five kinds of server ranking
 * replies. Requests carry values from these fields (rankType, scrollInt, WeekRankType,
 * armyRankType). Each reply handler refreshes Model.rankVo, then switches View.rankView between
 * rankPanel (the tier ladder) and rankInfoPanel (the lists), adjusting the title position, clip
 * region, week/year switch and empty-list text. Handlers read rankType when the reply arrives, so
 * it must be set before the matching request is sent, as OnClickMaxRank and ResetRankView do.
 */
using System;
using protocol;

public class RankProxy : UIProxy<RankView>
{
    /// <summary>
    /// Tier type from the base data of the last arena sub-rank reply, or 0 when its rankId has no
    /// entry.
    /// </summary>
    public int rank = 0;

    public bool isUser = false;

    public int heroId = 0;

    /// <summary>
    /// The player's own position from the last reply. It is -1 when a hero-battle or army reply has
    /// no own entry, but 0 when a general rank-list reply lacks one.
    /// </summary>
    public int userRankId = 0;

    public bool userRankSelected = false;

    public int rankSelectID = 1;

    /// <summary>
    /// RankTabItemVo reads this to mark which tab starts selected; OnClickMaxRank and ResetRankView
    /// reset it to personInfo.
    /// </summary>
    public RankTabEnum selectedTab;

    /// <summary>
    /// Drives the branches here and in RankPanel, RankRecommendHeroPanel and RankSwitchMode; it
    /// starts as MAXSCORE.
    /// </summary>
    public RANK_TYPE rankType = RANK_TYPE.MAXSCORE;

    /// <summary>
    /// Subtype that the week/year switch sends with RankListRqst.
    /// </summary>
    public int rankListRankSubType = 0;

    /// <summary>
    /// Sent as the last argument, after 1, of the list requests. Hero picks set it to 30 and the
    /// week/year buttons set it to 10.
    /// </summary>
    public int scrollInt = 30;

    /// <summary>
    /// For non-army types this is true after the week button and false after the year button, and
    /// it is sent as RankListRqst's flag.
    /// </summary>
    public bool WeekRankType;

    /// <summary>
    /// Army counterpart of WeekRankType: 0 for week, 1 for year.
    /// </summary>
    public int armyRankType;

    /// <summary>
    /// onRankOtherGet passes this to setNullLabel as its case number. OnClickMaxRank sets it to 2
    /// and ResetRankView sets it to 1.
    /// </summary>
    public int rankTitleItemId;

    /// <summary>
    /// Set true whenever a hero pick or a mode switch sends a new list request.
    /// </summary>
    public bool isResetPosition;

    #region 信息传递

    public int index;

    /// <summary>
    /// Hero-battle id of the last picked hero, found by RankRecommendHeroItem.
    /// </summary>
    public int heroBattleIndex;

    public string rankLabel;

    public string rankSprite;

    /// <summary>
    /// Caches the values that onRankListGet passes to rankInfoPanel.show, so this must run before
    /// the ArenaSubRankList reply arrives.
    /// </summary>
    public void setRankInfo(string rankLabel, int index, string rankSprite)
    {
        this.rankLabel = rankLabel;
        this.index = index;
        this.rankSprite = rankSprite;
    }

    #endregion

    /// <summary>
    /// base.init runs first, then the five message types are routed to their handlers. Each handler
    /// casts e.data to protocol.Message and reads its own response field.
    /// </summary>
    protected override void init()
    {
        base.init();

        MsgManager.Instance.addEventListener(MSG.ArenaSubRankList, onRankListGet);
        MsgManager.Instance.addEventListener(MSG.ArenaSubRank, OnRankGet);
        MsgManager.Instance.addEventListener(MSG.RankList, onRankOtherGet);
        MsgManager.Instance.addEventListener(MSG.ArmyRankList, onArmyRankList);
        MsgManager.Instance.addEventListener(MSG.HeroBattleRankList, onHeroBattleRankList);
    }

    /// <summary>
    /// Hero-battle list: clears the model and loads the list and own entry. It shows rankSelected
    /// with the title at 148.3 and the shorter clip region, and hides the week/year switch.
    /// </summary>
    private void onHeroBattleRankList(GameEventArgs e)
    {
        protocol.HeroBattleRankListResponse rsp = (e.data as protocol.Message).response.heroBattleRankListResponse;

        Model.rankVo.clear();
        Model.rankVo.updateBattleUserVos(rsp.rankList);
        Model.rankVo.updateBattleUserVo(rsp.myRankInfo);
        if (rsp.myRankInfo == null)
        {
            userRankId = -1;
        }
        else
        {
            userRankId = rsp.myRankInfo.rank;
        }

        View.rankView.rankInfoPanel.rankSelected.SetActive(true);
        View.rankView.rankInfoPanel.title.transform.localPosition = new UnityEngine.Vector3(48f, 148.3f, 0);
        // NGUI clip regions are (centre x, centre y, width, height). This one spans y -343 to 35,
        // while the 474-high region centred at -106 spans -343 to 131. Hiding rankSelected
        // therefore lets the list grow 96 upward with the same bottom edge.
        View.rankView.rankInfoPanel.rankInfoItems.GetComponent<UIPanel>().baseClipRegion = new UnityEngine.Vector4(-38, -154, 926f, 378f);
        View.rankView.rankInfoPanel.show();
        View.rankView.rankPanel.hide();
        setNullLabel(0);
        View.rankView.rankInfoPanel.rankSwitchMode.hide();


        View.rankView.rankInfoPanel.playerInfo1.SetActive(true);
        // The own-entry strip here depends on myCommonArmyRank, as in the army list, not on
        // myCommonArenaRank.
        if (Model.rankVo.myCommonArmyRank == null)
        {
            View.rankView.rankInfoPanel.playerInfo.hide();
        }
        else
        {
            View.rankView.rankInfoPanel.playerInfo.ListHeroBattleRankShow();
        }
    }

    /// <summary>
    /// Army list: the same model refresh as the hero-battle handler, but rankSelected is hidden,
    /// the taller list is used and the week/year switch is shown, reflecting armyRankType.
    /// </summary>
    private void onArmyRankList(GameEventArgs e)
    {
        protocol.ArmyRankListResponse rsp = (e.data as protocol.Message).response.armyRankListResponse;

        Model.rankVo.clear();
        Model.rankVo.updateBattleUserVos(rsp.rankList);
        Model.rankVo.updateBattleUserVo(rsp.myRankInfo);
        if (rsp.myRankInfo == null)
        {
            userRankId = -1;
        }
        else
        {
            userRankId = rsp.myRankInfo.rank;
        }
        View.rankView.rankInfoPanel.rankSelected.SetActive(false);
        View.rankView.rankInfoPanel.title.transform.localPosition = new UnityEngine.Vector3(48f, 245, 0);
        View.rankView.rankInfoPanel.rankInfoItems.GetComponent<UIPanel>().baseClipRegion = new UnityEngine.Vector4(-38, -106f, 926f, 474f);
        View.rankView.rankInfoPanel.show();
        View.rankView.rankPanel.hide();
        View.rankView.rankInfoPanel.rankSwitchMode.show();
        setNullLabel(0);

        View.rankView.rankInfoPanel.playerInfo1.SetActive(true);
        if (Model.rankVo.myCommonArmyRank == null)
        {
            View.rankView.rankInfoPanel.playerInfo.hide();
        }
        else
        {
            View.rankView.rankInfoPanel.playerInfo.ListArmyRankShow();
        }
    }

    /// <summary>
    /// General rank lists for the types the other handlers don't cover; a missing own entry leaves
    /// userRankId at 0.
    /// </summary>
    private void onRankOtherGet(GameEventArgs e)
    {
        protocol.RankListResponse rsp = (e.data as protocol.Message).response.rankListResponse;

        Model.rankVo.clear();
        Model.rankVo.updateBattleUserVos(rsp.rankList);
        Model.rankVo.updateBattleUserVo(rsp.myRankInfo);
        if (rsp.myRankInfo == null)
        {
            userRankId = 0;
        }
        else
        {
            userRankId = rsp.myRankInfo.rank;
        }

        // These seven types hide rankSelected and use the taller layout; every other type keeps
        // it, with the shorter one.
        if (Proxy.rankProxy.rankType == RANK_TYPE.LEGENDARY || Proxy.rankProxy.rankType == RANK_TYPE.MVP || Proxy.rankProxy.rankType == RANK_TYPE.REDBAG || Proxy.rankProxy.rankType == RANK_TYPE.RATE_SUB || Proxy.rankProxy.rankType == RANK_TYPE.PVE || Proxy.rankProxy.rankType == RANK_TYPE.ACHIEVEMENT_LV || Proxy.rankProxy.rankType == RANK_TYPE.FRIEND_INTIMACY)
        {
            View.rankView.rankInfoPanel.rankSelected.SetActive(false);
            View.rankView.rankInfoPanel.title.transform.localPosition = new UnityEngine.Vector3(48.000f, 245, 0);
            View.rankView.rankInfoPanel.rankInfoItems.GetComponent<UIPanel>().baseClipRegion = new UnityEngine.Vector4(-38, -106f, 926f, 474f);
        }
        else
        {
            View.rankView.rankInfoPanel.rankSelected.SetActive(true);
            View.rankView.rankInfoPanel.title.transform.localPosition = new UnityEngine.Vector3(48.000f, 148.3f, 0);
            View.rankView.rankInfoPanel.rankInfoItems.GetComponent<UIPanel>().baseClipRegion = new UnityEngine.Vector4(-38, -154, 926f, 378f);
        }
        View.rankView.rankInfoPanel.show();
        View.rankView.rankPanel.hide();

        // Only these four types show the week/year switch.
        if (rankType == RANK_TYPE.LEGENDARY || rankType == RANK_TYPE.MVP || rankType == RANK_TYPE.RATE_SUB || Proxy.rankProxy.rankType == RANK_TYPE.PVE)
        {
            View.rankView.rankInfoPanel.rankSwitchMode.show();
        }
        else
        {
            View.rankView.rankInfoPanel.rankSwitchMode.hide();
        }

        // Every setNullLabel case except 0 and default reads myCommonArenaRank, so the null check
        // must come first. Other types get the plain empty text.
        if (Model.rankVo.myCommonArenaRank != null && (Proxy.rankProxy.rankType == RANK_TYPE.RATE_SUB || Proxy.rankProxy.rankType == RANK_TYPE.PVE || Proxy.rankProxy.rankType == RANK_TYPE.FRIEND_INTIMACY))
        {
            setNullLabel(rankTitleItemId);
        }
        else
        {
            setNullLabel(0);
        }

        View.rankView.rankInfoPanel.playerInfo1.SetActive(true);
        // A rank of 0 is handled like a missing own entry.
        if (Model.rankVo.myCommonArenaRank == null || Model.rankVo.myCommonArenaRank.rank == 0)
        {
            View.rankView.rankInfoPanel.playerInfo.hide();
        }
        else
        {
            View.rankView.rankInfoPanel.playerInfo.ListRankShow();
        }
    }


    /// <summary>
    /// Arena sub-rank reply for the tier ladder. It records the own rank and fills scoreLabel2 with
    /// the tier name from the base map that matches rankType. scoreLabel3 gets the score plus a
    /// unit suffix. It then swaps rankInfoPanel for rankPanel, whose show redraws the ladder for
    /// the same rankType.
    /// </summary>
    private void OnRankGet(GameEventArgs e)
    {
        protocol.ArenaSubRankResponse rsp = (e.data as protocol.Message).response.arenaSubRankResponse;
        Model.rankVo.updateBattleUserVo(rsp);
        userRankId = rsp.rank;

        if (Proxy.rankProxy.rankType == RANK_TYPE.MAXSCORE)
        {
            // ContainsKey makes an unknown rankId give rank 0 and an empty name instead of a
            // failed lookup.
            rank = BaseData.MAxRankBaseMap.ContainsKey(rsp.rankId) ? BaseData.MAxRankBaseMap[rsp.rankId].Type : 0;
            View.rankView.rankPanel.scoreLabel2.text = BaseData.MAxRankBaseMap.ContainsKey(rsp.rankId) ? BaseData.MAxRankBaseMap[rsp.rankId].Name : string.Empty;
            View.rankView.rankPanel.scoreLabel3.text = rsp.score + "分";
        }
        else if (Proxy.rankProxy.rankType == RANK_TYPE.SCORE)
        {
            rank = BaseData.RankBaseMap.ContainsKey(rsp.rankId) ? BaseData.RankBaseMap[rsp.rankId].Type : 0;
            View.rankView.rankPanel.scoreLabel2.text = BaseData.RankBaseMap.ContainsKey(rsp.rankId) ? BaseData.RankBaseMap[rsp.rankId].Name : string.Empty;
            View.rankView.rankPanel.scoreLabel3.text = rsp.score + "分";
        }

        View.rankView.rankInfoPanel.hide();
        View.rankView.rankPanel.show();
    }

    /// <summary>
    /// rankType is set before the request, so OnRankGet and the panels read MAXSCORE when the reply
    /// comes back.
    /// </summary>
    public void OnClickMaxRank()
    {
        Proxy.rankProxy.show();
        Proxy.rankProxy.rankTitleItemId = 2;
        Proxy.rankProxy.rankType = RANK_TYPE.MAXSCORE;
        Proxy.rankProxy.selectedTab = RankTabEnum.personInfo;
        new ArenaSubRankRqst(RANK_TYPE.MAXSCORE).send();
        View.rankView.redraw();
    }



    /// <summary>
    /// Tier detail list: only the list is replaced, and the model isn't cleared first. Its clip
    /// region spans y -383 to 37, and rankInfoPanel receives the values stored by setRankInfo.
    /// </summary>
    private void onRankListGet(GameEventArgs e)
    {
        protocol.ArenaSubRankListResponse rsp = (e.data as protocol.Message).response.arenaSubRankListResponse;

        Model.rankVo.updateBattleUserVos(rsp.rankList);

        View.rankView.rankInfoPanel.rankSelected.SetActive(true);
        View.rankView.rankInfoPanel.title.transform.localPosition = new UnityEngine.Vector3(48.000f, 148.86f, 0);
        View.rankView.rankInfoPanel.rankInfoItems.GetComponent<UIPanel>().baseClipRegion = new UnityEngine.Vector4(-38, -173f, 926f, 420f);

        View.rankView.rankInfoPanel.show(Proxy.rankProxy.rankLabel, Proxy.rankProxy.index, Proxy.rankProxy.rankSprite);
        View.rankView.rankInfoPanel.rankSwitchMode.hide();
        View.rankView.rankPanel.hide();
    }

    /// <summary>
    /// Returns to the SCORE ladder with title item 1 and requests the player's SCORE standing; the
    /// reply lands in OnRankGet.
    /// </summary>
    public void ResetRankView()
    {
        rankType = RANK_TYPE.SCORE;
        rankTitleItemId = 1;
        selectedTab = RankTabEnum.personInfo;
        new ArenaSubRankRqst(Proxy.rankProxy.rankType).send();
    }

    /// <summary>
    /// Sets the text shown for an empty list. Cases 5 to 10 compare value1 with an OpenBaseMap
    /// ScoreLimit: 5 uses key 2, 6 key 3, 7 key 4, 8 key 5, and both 9 and 10 key 7. At or above
    /// the limit the text asks for one more match; below it, progress is shown, e.g. value1 3 with
    /// limit 5 reads 3/5. Every case except 0 and default needs myCommonArenaRank to be non-null.
    /// </summary>
    public void setNullLabel(int i)
    {
        switch (i)
        {
            case 0:
                View.rankView.rankInfoPanel.nullLabel.text = "暂无";
                break;

            case 5:
                if (Model.rankVo.myCommonArenaRank.value1 >= BaseData.OpenBaseMap[2].ScoreLimit)
                    View.rankView.rankInfoPanel.nullLabel.text = "再完成一场个人混战后获得排行榜成绩";
                else
                    View.rankView.rankInfoPanel.nullLabel.text = string.Format("完成{0}/{1}场个人混战后获得排行榜成绩", Model.rankVo.myCommonArenaRank.value1, BaseData.OpenBaseMap[2].ScoreLimit);
                break;

            case 6:
                if (Model.rankVo.myCommonArenaRank.value1 >= BaseData.OpenBaseMap[3].ScoreLimit)
                    View.rankView.rankInfoPanel.nullLabel.text = "再完成一场1V1死战后获得排行榜成绩";
                else
                    View.rankView.rankInfoPanel.nullLabel.text = string.Format("完成{0}/{1}场1V1死战后获得排行榜成绩", Model.rankVo.myCommonArenaRank.value1, BaseData.OpenBaseMap[3].ScoreLimit);
                break;

            case 7:
                if (Model.rankVo.myCommonArenaRank.value1 >= BaseData.OpenBaseMap[4].ScoreLimit)
                    View.rankView.rankInfoPanel.nullLabel.text = "再完成一场排位赛后获得排行榜成绩";
                else
                    View.rankView.rankInfoPanel.nullLabel.text = string.Format("完成{0}/{1}场推塔后获得排行榜成绩", Model.rankVo.myCommonArenaRank.value1, BaseData.OpenBaseMap[4].ScoreLimit);
                break;

            case 8:
                if (Model.rankVo.myCommonArenaRank.value1 >= BaseData.OpenBaseMap[5].ScoreLimit)
                    View.rankView.rankInfoPanel.nullLabel.text = "再完成一场据点之争后获得排行榜成绩";
                else
                    View.rankView.rankInfoPanel.nullLabel.text = string.Format("完成{0}/{1}场据点之争后获得排行榜成绩", Model.rankVo.myCommonArenaRank.value1, BaseData.OpenBaseMap[5].ScoreLimit);
                break;

            case 9:
                if (Model.rankVo.myCommonArenaRank.value1 >= BaseData.OpenBaseMap[7].ScoreLimit)
                    View.rankView.rankInfoPanel.nullLabel.text = "再完成一场歼灭之战后获得排行榜成绩";
                else
                    View.rankView.rankInfoPanel.nullLabel.text = string.Format("完成{0}/{1}场歼灭之战后获得排行榜成绩", Model.rankVo.myCommonArenaRank.value1, BaseData.OpenBaseMap[7].ScoreLimit);
                break;

            case 10:
                if (Model.rankVo.myCommonArenaRank.value1 >= BaseData.OpenBaseMap[7].ScoreLimit)
                    View.rankView.rankInfoPanel.nullLabel.text = "再完成一场资源战后获得排行榜成绩";
                else
                    View.rankView.rankInfoPanel.nullLabel.text = string.Format("完成{0}/{1}场资源战后获得排行榜成绩", Model.rankVo.myCommonArenaRank.value1, BaseData.OpenBaseMap[7].ScoreLimit);
                break;

            case 21:
                // The text is set only while value2 is below 20; at 20 or more the label keeps
                // what it showed before.
                if (Model.rankVo.myCommonArenaRank.value2 < 20)
                    View.rankView.rankInfoPanel.nullLabel.text = string.Format("最高亲密度{0}/20后获得排行榜成就", Model.rankVo.myCommonArenaRank.value2);
                break;

            default:
                View.rankView.rankInfoPanel.nullLabel.text = "暂无";
                break;
        }
    }
}
