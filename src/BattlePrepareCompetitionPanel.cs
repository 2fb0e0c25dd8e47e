/**
 * 战前准备界面跨服战竞技积分区
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;
using System;

/// <summary>
/// Shows a scrollable ranking list plus the player's own row and a prize-pool tip. Both come from
/// one of two data sources, chosen by Constant.competitionVer: version 1 reads Model.rankVo and
/// loads more rows page by page on scroll, and version 2 reads the status response held by
/// battlePrepareProxy.
/// </summary>
public class BattlePrepareCompetitionPanel : MonoBehaviour
{
    /**战前准备界面跨服竞技积分区条目*/
    public BattlePrepareCompetitionItem competitionItem;    /**战前准备界面跨服战竞技积分区滑动层*/
    public UIScrollView competionScrollView;    /**战前准备界面跨服战竞技积分区列表*/
    public DataGroup competitionGroup;    /**奖池*/
    public UILabel labDiamPool;    /**赛程Btn*/
    public GameObject btnMore;    /**提示详情Btn*/
    public GameObject btnCompetitionTip;    /**提示区*/
    public GameObject tip;    /**空scrollList*/
    UILabel Txt_noScrollList;    /**战前准备界面跨服战竞技积分资的条目数据列表*/
    /// <summary>
    /// competitionGroup is handed this very list in init and reads from it. It is therefore
    /// refilled in place and followed by flushData, never reassigned.
    /// </summary>
    public List<BattlePrepareCompetitionItemVo> competitionList = new List<BattlePrepareCompetitionItemVo>();    /**未参加比赛TXT*/
    UILabel Txt_unJoinGame;    /**是否已初始化*/
    private bool isInit = false;    /**初始化*/
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // These name-based lookups must run before competitionGroup.init and the onMovingBottom
        // hookup below, which dereference the fields they set.
        Utils.setUiItemWithSameName(this, new string[] { "competionScrollView" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "competitionGroup" }, "competionScrollView");
        Utils.addUIItemComponent(this, new string[] { "competitionItem" }, string.Empty);
        competitionGroup.init(competitionList, typeof(BattlePrepareCompetitionItem));
        competionScrollView.onMovingBottom = onMovingBottom;
        Utils.setUiItemWithSameName(this, new string[] { "labDiamPool" }, "tip/diamPool");
        Utils.setUiItemWithSameName(this, new string[] { "btnCompetitionTip", "btnMore" }, "tip");
        Utils.setUiItemWithSameName(this, new string[] { "tip" }, string.Empty);
        // These two labels are private and not serialized, so they are looked up by child name
        // here instead.
        Txt_noScrollList = Utils.FindChildByType<UILabel>(transform, "Txt_noScrollList");
        Txt_unJoinGame = Utils.FindChildByType<UILabel>(transform, "Txt_unJoinGame");
        UIEventListener.Get(btnCompetitionTip).onClick = onClickCompetitionTip;
        UIEventListener.Get(btnMore).onClick = onClickMore;
    }    /**点击提示详情Btn*/
    void onClickCompetitionTip(GameObject go)
    {
        Proxy.introduceTipProxy.show(16);
    }    /**赛程提示*/
    void onClickMore(GameObject go)
    {
        Proxy.introduceTipProxy.show(1001);
    }    /**滑动到底部刷新*/
    void onMovingBottom()
    {
        // Paging applies only to version 1; version 2 builds the whole list from the status
        // response in one pass.
        if (Constant.competitionVer==1)
        {
            // Holding fewer rows than scrollInt means the last page came back short, so there is
            // nothing more to request. For example, scrollInt 20 with 15 rows held returns here.
            if (Model.rankVo.commonArenRankList.Count < Proxy.rankProxy.scrollInt)
            {
                return;
            }
            // Cleared so that redrawTheCompetitionGroup keeps the current scroll offset instead of
            // calling ResetPosition when appended rows are drawn.
            Proxy.rankProxy.isResetPosition = false;
            // Requests the next page of 20 rows. With scrollInt 20 this asks for rows 21 to 40 and
            // leaves scrollInt at 40.
            int PreScrollInt = Proxy.rankProxy.scrollInt + 1;
            Proxy.rankProxy.scrollInt += 20;
            new CompetitionRankListRqst(PreScrollInt, Proxy.rankProxy.scrollInt).send();
        }
    }    /**显示*/
    public void show()
    {
        init();
        gameObject.SetActive(true);
        // Version 2 hides the prize-pool and button tip area entirely.
        if (Constant.competitionVer==2)
        {
            tip.SetActive(false);
        }
        redraw();
    }    /**刷新*/
    public void redraw()
    {
        // The list is rebuilt first, then the own row, then the prize-pool label.
        redrawTheCompetitionGroup();
        redrawCompetitionItem();
        redrawTip();
    }    /**刷新提示*/
    void redrawTip()
    {
        labDiamPool.text = string.Format("当前奖池[ffc868]{0}钻石[-]", Proxy.battlePrepareProxy.diamRewardNum);
    }    /**刷新跨服竞技积分个人条目*/
    void redrawCompetitionItem()
    {
        Txt_unJoinGame.gameObject.SetActive(false);
        competitionItem.index = 5;
        if (Constant.competitionVer==1)
        {
            // The item is updated even when the own rank is null, and the not-joined label is then
            // shown over it.
            competitionItem.updateData(new BattlePrepareCompetitionItemVo(Model.rankVo.myCommonArenaRank));
            if (Model.rankVo.myCommonArenaRank == null)
            {
                Txt_unJoinGame.gameObject.SetActive(true);
            }
        }else if (Constant.competitionVer==2)
        {
            // With Status 0 the own row gets an empty item and the not-joined label.
            // redrawTheCompetitionGroup likewise adds no rows for this status.
            if (Proxy.battlePrepareProxy.CompetitionV2StatusResponse.Status == 0)
            {
                competitionItem.updateData(new BattlePrepareCompetitionItemVo());
                Txt_unJoinGame.gameObject.SetActive(true);
            }
            else
            {
                CompetitionPlayer selfCompetitionPlayer = null;
                // Linear search of the status list for the entry whose Uid matches the current
                // user; it stops at the first match.
                for (int i = 0; i < Proxy.battlePrepareProxy.CompetitionV2StatusResponse.List.Count; i++)
                {
                    if (Proxy.battlePrepareProxy.CompetitionV2StatusResponse.List[i].Uid == Model.userVo.uid)
                    {
                        selfCompetitionPlayer = Proxy.battlePrepareProxy.CompetitionV2StatusResponse.List[i];
                        // A Ranking of 0 is replaced by list position plus one, so the third entry
                        // becomes rank 3. This writes into the response entry itself, so later
                        // readers see the filled-in rank.
                        if (selfCompetitionPlayer != null && selfCompetitionPlayer.Ranking == 0)
                        {
                            selfCompetitionPlayer.Ranking = i + 1;
                        }
                        break;
                    }
                }
                competitionItem.updateData(new BattlePrepareCompetitionItemVo(selfCompetitionPlayer));
                if (selfCompetitionPlayer == null)
                {
                    Txt_unJoinGame.gameObject.SetActive(true);
                }
                else
                {
                    // Written after updateData, so this "第N名" text is the last value placed in the
                    // item's rank label.
                    UILabel rankText = Utils.FindChildByType<UILabel>(competitionItem.transform, "rankText");
                    rankText.text = string.Format("第{0}名", selfCompetitionPlayer.Ranking);
                }
            }
        }
    }    /**刷新跨服竞技积分列表*/
    void redrawTheCompetitionGroup()
    {
        Txt_noScrollList.gameObject.SetActive(false);
        // Cleared in place because competitionGroup holds this same list.
        competitionList.Clear();
        if (Constant.competitionVer == 1)
        {
            for (int i = 0; i < Model.rankVo.commonArenRankList.Count; i++)
            {
                competitionList.Add(new BattlePrepareCompetitionItemVo(Model.rankVo.commonArenRankList[i]));
            }
            competitionGroup.flushData();
            if (Proxy.rankProxy.isResetPosition)
            {
                competionScrollView.ResetPosition();
            }
        }else if (Constant.competitionVer==2)
        {
            if (Proxy.battlePrepareProxy.CompetitionV2StatusResponse.Status != 0)
            {
                for (int i = 0; i < Proxy.battlePrepareProxy.CompetitionV2StatusResponse.List.Count; i++)
                {
                    // Only the first N entries are listed, where N is
                    // CompetitionV2RoundPersonCntArr at the current Round. With N = 16, entries 0
                    // to 15 appear as ranks 1 to 16 and the rest are dropped.
                    if (i < Proxy.battlePrepareProxy.CompetitionV2RoundPersonCntArr[Proxy.battlePrepareProxy.CompetitionV2StatusResponse.Round])
                    {
                        // A fresh player carrying only rank, name and score is built, so the
                        // response entries are not modified by this list.
                        CompetitionPlayer temp = new CompetitionPlayer();
                        temp.Ranking = i + 1;
                        temp.Name = Proxy.battlePrepareProxy.CompetitionV2StatusResponse.List[i].Name;
                        temp.Score = Proxy.battlePrepareProxy.CompetitionV2StatusResponse.List[i].Score;
                        competitionList.Add(new BattlePrepareCompetitionItemVo(temp));
                    }
                }
            }
            competitionGroup.flushData();
            // Version 2 always scrolls back to the top, unlike version 1, which checks
            // isResetPosition.
            competionScrollView.ResetPosition();
        }
        // Reached for both versions, so an empty version 1 list and a Status 0 version 2 list both
        // show the empty-list label.
        if (competitionList.Count== 0)
        {
            Txt_noScrollList.gameObject.SetActive(true);
        }
    }    /**隐藏*/
    public void hide()
    {
        gameObject.SetActive(false);
    }
}
