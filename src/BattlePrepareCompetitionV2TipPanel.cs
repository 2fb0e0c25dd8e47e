/**
 * 战前准备界面跨服战竞技积分区——跨服竞技二代结果界面
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary>
/// Switches between a rules and sign-up area and a result area according to
/// battlePrepareProxy.CompetitionV2Step and BCompetitionV2ShowPromoted. The result area shows a
/// wait-for-result, current-rank or promoted sub-panel. A reward block above them follows the award
/// status response. redraw runs on show and on every Timing event while the object is active.
/// </summary>
public class BattlePrepareCompetitionV2TipPanel : MonoBehaviour
{
    /**界面是否已初始化*/
    private bool _isInit = false;    /**标题Label*/
    private UILabel labTitle;    /**我的排名bg*/
    private GameObject Txt_myRankBg;    /**我的排名Label*/
    private UILabel Txt_myRank;    /**前三名图票*/
    private UISprite Img_topThreeRank;    /**物品条目*/
    /// <summary>
    /// Filled in init with exactly three RewardItem components, one for each of rewardItem1 to
    /// rewardItem3. Gift items beyond the third are never shown.
    /// </summary>
    private List<RewardItem> _rewardItemArr = new List<RewardItem>();    /**领取奖励Btn*/
    private UIButton Btn_getAward;    /**等待开赛Bg*/
    private GameObject Img_waitForBeginBg;    /**文字滑动*/
    private UIScrollView ScrollV_tip;    /**文字列表*/
    private DataGroup tipGrid;    /**文字列表的列表*/
    /// <summary>
    /// tipGrid is bound to this list in init, so updateRule refills it in place.
    /// </summary>
    private List<CommonDesTipItemVo> tipArr = new List<CommonDesTipItemVo>();    /**当前报名人数Label*/
    private UILabel Txt_nowHadSign;    /**报名Btn*/
    private UIButton Btn_signUp;    /**等待开赛Btn*/
    private UIButton Btn_waitForBegin;    /**前往战斗Btn*/
    private UIButton Btn_goBattle;    /**赛季未开启Btn*/
    private GameObject Btn_unOpen;    /**已报名bg*/
    private GameObject Img_hadSignBg;    /**活动未开启Label*/
    private GameObject Txt_unOpenNotic;    /**结算界面背景*/
    private GameObject Img_resultBg;    /**等待结算界面背景*/
    private GameObject GB_waitForResultBg;    /**时间距离开赛时间Label*/
    private UILabel Txt_waitForResultTime;    /**确认Btn*/
    private UIButton Btn_waitForResultSure;    /**当前排名界面背景*/
    private GameObject GB_currentRankBg;    /**当前排名Label*/
    private UILabel Txt_myRank2;    /**当前排名的确认Btn*/
    private UIButton Btn_currentRanktSure;    /**晋级Bg*/
    private GameObject GB_promotedBg;    /**晋级Label*/
    private UILabel Txt_promotedTip;    /**晋级确认Btn*/
    private UIButton Btn_promotedSure;    /**初始化*/
    /// <summary>
    /// Every later method reads the fields assigned here. show calls this first, and _isInit makes
    /// repeat calls no-ops.
    /// </summary>
    private void init()
    {
        if (_isInit)
        {
            return;
        }
        _isInit = true;
        labTitle = Utils.FindChildByType<UILabel>(transform, "labTitle");
        UIButton btnClose = Utils.FindChildByType<UIButton>(transform, "Btn_close");
        UIEventListener.Get(btnClose.gameObject).onClick = delegate (GameObject go)
        {
            hide();
        };
        Txt_myRankBg = Utils.FindChild(transform, "Txt_myRankBg").gameObject;
        Txt_myRank = Utils.FindChildByType<UILabel>(Txt_myRankBg.transform, "Txt_myRank");
        Img_topThreeRank = Utils.FindChildByType<UISprite>(transform, "Img_topThreeRank");
        // A RewardItem is added to each child at runtime. The _isInit guard keeps this from adding
        // a second component on later shows.
        for (int i = 0; i < 3; i++)
        {
            RewardItem rewardItem = Utils.FindChild(transform, "rewardItem" + (i + 1)).gameObject.AddComponent<RewardItem>();
            _rewardItemArr.Add(rewardItem);
        }
        Btn_getAward = Utils.FindChildByType<UIButton>(transform, "Btn_getAward");
        UIEventListener.Get(Btn_getAward.gameObject).onClick = delegate (GameObject go)
        {
            // The claim request carries the Id from the current award status response.
            new CompetitionV2AwardRqst(Proxy.battlePrepareProxy.CompetitionV2AwardStatusResponse.Id).send();
        };
        Img_waitForBeginBg = Utils.FindChild(transform, "Img_waitForBeginBg").gameObject;
        ScrollV_tip = Utils.FindChildByType<UIScrollView>(Img_waitForBeginBg.transform, "ScrollV_tip");
        tipGrid = Utils.FindChildByType<DataGroup>(Img_waitForBeginBg.transform, "tipGrid");
        tipGrid.init(tipArr, typeof(CommonDesTipItem));
        Img_hadSignBg = Utils.FindChild(Img_waitForBeginBg.transform, "Img_hadSignBg").gameObject;
        Txt_nowHadSign = Utils.FindChildByType<UILabel>(Img_hadSignBg.transform, "Txt_nowHadSign");
        Txt_unOpenNotic = Utils.FindChild(Img_waitForBeginBg.transform, "Txt_unOpenNotic").gameObject;
        Btn_signUp = Utils.FindChildByType<UIButton>(Img_waitForBeginBg.transform, "Btn_signUp");
        UIEventListener.Get(Btn_signUp.gameObject).onClick = delegate (GameObject go)
        {
            new BaseRqst(MSG.CompetitionV2SignUp).send();
        };
        Btn_waitForBegin = Utils.FindChildByType<UIButton>(Img_waitForBeginBg.transform, "Btn_waitForBegin");
        // This button is only ever a status display during UnStart, so it stays disabled.
        Btn_waitForBegin.isEnabled = false;
        Btn_goBattle = Utils.FindChildByType<UIButton>(Img_waitForBeginBg.transform, "Btn_goBattle");
        UIEventListener.Get(Btn_goBattle.gameObject).onClick = delegate (GameObject go)
        {
            // goBattle runs only while the prepare view reference is set.
            if (Proxy.battlePrepareProxy.view)
            {
                Proxy.battlePrepareProxy.view.goBattle();
            }
        };
        Btn_unOpen = Utils.FindChild(Img_waitForBeginBg.transform, "Btn_unOpen").gameObject;
        // The rule text is fixed, so it is built once here; that needs tipGrid and ScrollV_tip
        // assigned above.
        updateRule();

        Img_resultBg = Utils.FindChild(transform, "Img_resultBg").gameObject;
        GB_waitForResultBg = Utils.FindChild(Img_resultBg.transform, "GB_waitForResultBg").gameObject;
        Txt_waitForResultTime = Utils.FindChildByType<UILabel>(GB_waitForResultBg.transform, "Txt_waitForResultTime");
        Btn_waitForResultSure = Utils.FindChildByType<UIButton>(GB_waitForResultBg.transform, "Btn_waitForResultSure");
        UIEventListener.Get(Btn_waitForResultSure.gameObject).onClick = delegate (GameObject go)
        {
            hide();
        };
        GB_currentRankBg = Utils.FindChild(Img_resultBg.transform, "GB_currentRankBg").gameObject;
        Txt_myRank2 = Utils.FindChildByType<UILabel>(GB_currentRankBg.transform, "Txt_myRank2");
        Btn_currentRanktSure = Utils.FindChildByType<UIButton>(GB_currentRankBg.transform, "Btn_currentRanktSure");
        UIEventListener.Get(Btn_currentRanktSure.gameObject).onClick = delegate (GameObject go)
        {
            // Sends the exit message only; the panel itself is not hidden here.
            new BaseRqst(MSG.CompetitionV2Exit).send();
        };
        GB_promotedBg = Utils.FindChild(transform, "GB_promotedBg").gameObject;
        Txt_promotedTip = Utils.FindChildByType<UILabel>(GB_promotedBg.transform, "Txt_promotedTip");
        Btn_promotedSure = Utils.FindChildByType<UIButton>(GB_promotedBg.transform, "Btn_promotedSure");
        UIEventListener.Get(Btn_promotedSure.gameObject).onClick = delegate (GameObject go)
        {
            // The flag is cleared before going to battle, so the next redraw no longer takes the
            // promoted branch.
            Proxy.battlePrepareProxy.BCompetitionV2ShowPromoted = false;
            if (Proxy.battlePrepareProxy.view)
            {
                Proxy.battlePrepareProxy.view.goBattle();
            }
        };
    }    /**打开BP界面时,显示的界面*/
    public void show()
    {
        init();
        gameObject.SetActive(true);
        // updateAward runs here and again on each FinalResult redraw, so the reward block also
        // reflects the award status when the panel opens in other steps.
        updateAward();
        redraw();
    }    /**关闭界面*/
    public void hide()
    {
        gameObject.SetActive(false);
    }    /**界面激活*/
    private void OnEnable()
    {
        // Paired with the removal in OnDisable, so onTiming is registered only while the panel's
        // object is active.
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming, 0);
    }    /**界面关闭*/
    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }    /**界面计时*/
    void onTiming(GameEventArgs e)
    {
        // Each tick re-evaluates the whole panel, so step changes and countdowns appear without
        // any other call.
        redraw();
    }    /**刷新界面*/
    public void redraw()
    {
        // Both areas start hidden and each branch turns on the one it needs; a step matched by no
        // branch leaves both hidden.
        Img_waitForBeginBg.SetActive(false);
        Img_resultBg.SetActive(false);
        // The promoted view takes precedence over every step except FinalResult, which always
        // shows the final rank.
        if (Proxy.battlePrepareProxy.BCompetitionV2ShowPromoted && Proxy.battlePrepareProxy.CompetitionV2Step != COMPETITIONV2STEP.FinalResult)
        {
            Img_resultBg.SetActive(true);
            GB_waitForResultBg.SetActive(false);
            GB_currentRankBg.SetActive(false);
            GB_promotedBg.SetActive(true);
            labTitle.text = "结果";
            updatePromoted();
        }
        else if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnOpen || Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnSign || Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnStart || Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnStop)
        {
            labTitle.text = "基本规则";
            Txt_unOpenNotic.SetActive(false);
            Img_hadSignBg.SetActive(false);
            if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnOpen)
            {
                Txt_unOpenNotic.SetActive(true);
            }
            else
            {
                Img_hadSignBg.SetActive(true);
                updateNowHadSign();
            }
            updateWaitForBeginBtnStatus();
            Img_waitForBeginBg.SetActive(true);
        }
        else if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.WaitResult || Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.FinalResult)
        {
            GB_waitForResultBg.SetActive(false);
            GB_currentRankBg.SetActive(false);
            GB_promotedBg.SetActive(false);
            if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.WaitResult)
            {
                labTitle.text = "等待积分结算";
                updateWaitForResult();
                GB_waitForResultBg.SetActive(true);
            }
            else if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.FinalResult)
            {
                labTitle.text = "结果";
                // Reaching the final result clears the promoted flag, so it cannot show once the
                // race is over.
                Proxy.battlePrepareProxy.BCompetitionV2ShowPromoted = false;
                updateAward();
                updateCurrentRank();
                GB_currentRankBg.SetActive(true);
            }
            Img_resultBg.SetActive(true);
        }
    }    /**刷新奖励*/
    public void updateAward()
    {
        // Every part of the reward block is hidden first, and only the parts that apply to the
        // current rank are turned back on.
        Txt_myRankBg.gameObject.SetActive(false);
        Img_topThreeRank.gameObject.SetActive(false);
        for (int i = 0; i < _rewardItemArr.Count; i++)
        {
            _rewardItemArr[i].gameObject.SetActive(false);
        }
        Btn_getAward.gameObject.SetActive(false);
        int myRank = Proxy.battlePrepareProxy.CompetitionV2AwardStatusResponse.Ranking;
        // A Ranking of 0 shows the top-three image with no rank text or claim button, and gifts
        // are looked up as for rank 1.
        if (myRank == 0)
        {
            myRank = 1;
            Img_topThreeRank.gameObject.SetActive(true);
        }
        else
        {
            Txt_myRankBg.gameObject.SetActive(true);
            Txt_myRank.text = myRank.ToString();
            Btn_getAward.gameObject.SetActive(true);
            UILabel btnLabel = Utils.FindChildByType<UILabel>(Btn_getAward.transform, "Label");
            // Award value 1 shows a disabled "已领取" button. Any other value enables the claim
            // button.
            if (Proxy.battlePrepareProxy.CompetitionV2AwardStatusResponse.Award != 1)
            {
                Btn_getAward.isEnabled = true;
                btnLabel.text = "领取奖励";
            }
            else
            {
                Btn_getAward.isEnabled = false;
                btnLabel.text = "已领取";
            }
        }
        // The first gift range containing myRank is used. With ranges 1–1, 2–3 and 4–16, rank 3
        // takes the second gift. If no range matches, all reward items stay hidden.
        for (int i = 0; i < Proxy.battlePrepareProxy.BattlePrepareCompetitionV2GiftArr.Count; i++)
        {
            if (myRank >= Proxy.battlePrepareProxy.BattlePrepareCompetitionV2GiftArr[i].FromRank &&
                myRank <= Proxy.battlePrepareProxy.BattlePrepareCompetitionV2GiftArr[i].ToRank)
            {
                List<CommonItem> giftItemList = LimitActivityUtils.getGiftItemByGiftId(Proxy.battlePrepareProxy.BattlePrepareCompetitionV2GiftArr[i].GiftId);
                for (int j = 0; j < _rewardItemArr.Count; j++)
                {
                    // A gift with fewer than three items leaves the remaining slots hidden.
                    if (giftItemList.Count > j)
                    {
                        _rewardItemArr[j].gameObject.SetActive(true);
                        _rewardItemArr[j].updateData(new RewardItemVo(giftItemList[j]));
                    }
                }
                break;
            }
        }
    }    /**刷新规则*/
    void updateRule()
    {
        // tipArr is cleared and refilled in place because tipGrid holds it.
        tipArr.Clear();
        List<string> rule = new List<string>();
        rule.Add("1、活动时间：每[ffe323]周六日12：30~13：30，19：30~20：30[-]");
        rule.Add("2、开赛规则：报名人数达[ffe323]64人立即开赛，可反复参赛[-]");
        rule.Add("3、奖励规则：[ffe323]每日只可领取1次奖励，领取时以当日获得的最高名次领取[-]");
        rule.Add("4、淘汰规则：每场比赛分为[ffe323]预选赛（64进16，本轮持续5分钟，1次战斗机会）、淘汰赛（16进4，本轮持续12分钟，2次战斗机会）、总决赛（决出前三，本轮持续20分钟，3次战斗机会）[-]三轮，每轮有5分钟结算时间，结算后以[ffe323]积分高低、时间先后[-]决出前16/4/3名，其余淘汰");
        rule.Add("5、战斗规则：1v1战斗模式，英雄由系统从全英雄中随机，可使用银币/金币/钻石重新随机英雄");
        for (int i = 0; i < rule.Count; i++)
        {
            tipArr.Add(new CommonDesTipItemVo(rule[i]));
        }
        tipGrid.flushData();
        ScrollV_tip.ResetPosition();
    }    /**更新当前报名人数*/
    public void updateNowHadSign()
    {
        // During UnSign the count is HadSignPlayerNum; in later steps it is the number of entries
        // in the status list. Both show as "count/max", for example "40/64".
        if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnSign)
        {
            Txt_nowHadSign.text = Proxy.battlePrepareProxy.HadSignPlayerNum + "/" + Proxy.battlePrepareProxy.CompetitionV2MaxSignNum;
        }
        else
        {
            Txt_nowHadSign.text = Proxy.battlePrepareProxy.CompetitionV2StatusResponse.List.Count + "/" + Proxy.battlePrepareProxy.CompetitionV2MaxSignNum;
        }
    }    /**更新等待开赛界面btn状态*/
    public void updateWaitForBeginBtnStatus()
    {
        // All four buttons are hidden, then one is shown for the current step. Any other step
        // leaves none visible.
        Btn_signUp.gameObject.SetActive(false);
        Btn_waitForBegin.gameObject.SetActive(false);
        Btn_goBattle.gameObject.SetActive(false);
        Btn_unOpen.gameObject.SetActive(false);
        if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnSign)
        {
            Btn_signUp.gameObject.SetActive(true);
        }
        else if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnStart)
        {
            Btn_waitForBegin.gameObject.SetActive(true);
        }
        else if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnStop)
        {
            Btn_goBattle.gameObject.SetActive(true);
        }
        else if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnOpen)
        {
            Btn_unOpen.gameObject.SetActive(true);
        }
    }    /**更新开赛时间*/
    public void updateWaitForResult()
    {
        // Formats the remaining wait time from battlePrepareProxy through timeProxy. It is
        // refreshed on each Timing tick via redraw.
        Txt_waitForResultTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemainType3(Proxy.battlePrepareProxy.getHadBattleOverWaitResultTime()));
    }    /**更新当前排名*/
    public void updateCurrentRank()
    {
        CompetitionPlayer SelfCompetitionPlayer = Proxy.battlePrepareProxy.getSelfCompetitionV2Player();
        // If the player is not found, the label keeps whatever text it had before.
        if (SelfCompetitionPlayer != null)
        {
            Txt_myRank2.text = SelfCompetitionPlayer.Ranking.ToString();
        }
    }    /**更新晋级说明*/
    public void updatePromoted()
    {
        // Round r reads entry r − 1, so round 1 uses index 0. A Round of 0 or less leaves the
        // promoted text unchanged.
        if (Proxy.battlePrepareProxy.CompetitionV2StatusResponse.Round - 1 >= 0)
        {
            Txt_promotedTip.text = Proxy.battlePrepareProxy.CompetitionV2RoundFromToInfoStrArr[Proxy.battlePrepareProxy.CompetitionV2StatusResponse.Round - 1];
        }
    }
}
