/*
 * Caches the player's passport state from server replies and keeps the open passport view in step
 * with it. onPassportInfo is the entry point: it stores the info reply, subscribes the other
 * passport handlers, picks the level table for the term and shows the view. Until it runs,
 * passportInfoResponse is null and the level table is empty. Each handler folds its reply into the
 * cached info, the shop or task lists, or Model.userVo, then redraws only the panels that are
 * active. The helper methods read the cached table, the lists and base data for the panels.
 */
using System;
using System.Collections.Generic;
using protocol;

public class NewPassportV2Proxy : UIProxy<NewPassportV2View>
{
    public int dragIndex;
    public PassportTabEnum selectedTab;

    // 经验通行证信息
    public PassportInfoResponse passportInfoResponse;

    // 通行证tab名
    public Dictionary<PassportTabEnum, string> tabNames;

    /// <summary>
    /// 等级、节点信息、通行证等级
    /// </summary>
    public Dictionary<int, Dictionary<int, PassportLvBaseVo>> grade2Level2PassportLvBaseVo;

    // 通行证名
    public List<string> gradeNames;

    // 购买经验商品信息
    public List<CommonPassportShop> commonPassportShops;

    // 每日任务信息
    public List<CommonPassportTask> commonPassportTasks;

    // 选择的tab
    public PassportUpFriendTabEnum selectedFriendTab;
    /// <summary>
    /// Friend picked in the gift list. It is set before the grade request goes out, and the present
    /// panel reads it later for display and for the promotion request.
    /// </summary>
    public CommonFriend presentFriend;
    /// <summary>
    /// Replaced by each task list reply.
    /// </summary>
    public int weekAddExp;
    /// <summary>
    /// Grade from the last grade reply that was not 1; getGradeCost turns it into the diamond cost
    /// that the present panel shows.
    /// </summary>
    public int selectedGrade;

    public NewPassportV2Proxy()
    {
        this.tabNames = new Dictionary<PassportTabEnum, string>
        {
            { PassportTabEnum.reward, "概览" },
            { PassportTabEnum.task, "任务" },
            { PassportTabEnum.shop, "商城" },
        };

        // Stays empty until initPassport swaps in a base data table, so calling getMaxLevel before
        // then throws because key 0 is absent.
        this.grade2Level2PassportLvBaseVo = new Dictionary<int, Dictionary<int, PassportLvBaseVo>>();
        // getGradeName indexes this list by grade, so only grades 0 to 2 have a name.
        this.gradeNames = new List<string>
        {
            "初级",
            "特级",
            "完美版"
        };

        // These lists start empty so that lookups and shop buys work before any list reply
        // arrives; shop and task replies then replace them wholesale.
        this.commonPassportShops = new List<CommonPassportShop>();
        this.commonPassportTasks = new List<CommonPassportTask>();
    }

    public void onPassportInfo(GameEventArgs e)
    {
        // Stored first because initPassport reads its termId.
        this.passportInfoResponse = (e.data as Message).response.passportInfoResponse;
        // The pass's replies are heard once this pass is shown (a set keeps one of each): added in the constructor,
        // they were taken for term 4's pass too (NewPassportProxy's), with passportInfoResponse null here: the
        // promotion threw before NewPassportProxy heard it, and a shop buy counted twice in the list both held.
        MsgManager.Instance.addEventListener(MSG.PassportBuyLevel, new VelvitroEvent(onPassportBuyLevel), 0);
        MsgManager.Instance.addEventListener(MSG.PassportPromotion, new VelvitroEvent(onPassportPromotion), 0);
        MsgManager.Instance.addEventListener(MSG.PassportPromotionForFriend, new VelvitroEvent(onPassportPromotionForFriend), 0);
        MsgManager.Instance.addEventListener(MSG.PassportLvAwardQuickGet, new VelvitroEvent(onPassportLvAwardQuickGet), 0);
        MsgManager.Instance.addEventListener(MSG.PassportShopInfo, new VelvitroEvent(onPassportShopInfo), 0);
        MsgManager.Instance.addEventListener(MSG.PassportShopBuy, new VelvitroEvent(onPassportShopBuy), 0);
        MsgManager.Instance.addEventListener(MSG.PassportTaskList, new VelvitroEvent(onPassportTaskList), 0);
        MsgManager.Instance.addEventListener(MSG.PassportGradeGet, new VelvitroEvent(onPassportGradeGet), 0);
        // The table is chosen before show so that panels drawn during show read this term's
        // levels.
        initPassport();
        show();
    }

    void onPassportBuyLevel(GameEventArgs e)
    {
        PassportBuyLevelResponse passportBuyLevelResponse = (e.data as Message).response.passportBuyLevelResponse;
        Model.userVo.update(passportBuyLevelResponse.commonUpdate);

        // The new level reaches the cache only once info has arrived, while the user model above
        // is updated either way.
        if (this.passportInfoResponse != null)
        {
            this.passportInfoResponse.lv = passportBuyLevelResponse.newLevel;
        }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (view.passportRewardPanel && view.passportRewardPanel.gameObject.activeInHierarchy)
            {
                view.passportRewardPanel.onlyFlushRewardData();
                view.passportRewardPanel.redrawReward();
                view.passportRewardPanel.updateBtnGetState();
            }

            if (view.passportRewardPanel && view.passportBuyLevelPanel.gameObject.activeInHierarchy)
            {
                view.passportBuyLevelPanel.redraw();
            }

            if (view.passportTaskPanel && view.passportTaskPanel.gameObject.activeInHierarchy)
            {
                view.passportTaskPanel.redraw();
            }
        }
    }

    void onPassportPromotion(GameEventArgs e)
    {
        PassportPromotionResponse passportPromotionResponse = (e.data as Message).response.passportPromotionResponse;
        Model.userVo.update(passportPromotionResponse.commonUpdate);

        // Writes straight into the cached info reply, which onPassportInfo stores before it
        // subscribes this handler.
        this.passportInfoResponse.lv = passportPromotionResponse.newLevel;
        this.passportInfoResponse.grade = passportPromotionResponse.newGrade;

        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (view.passportRewardPanel != null && view.passportRewardPanel.gameObject.activeInHierarchy)
            {
                view.passportRewardPanel.onlyFlushRewardData();
                view.passportRewardPanel.redrawReward();
                view.passportRewardPanel.updateBtnGetState();
            }
        }

        // The task panel only refreshes its button states here and is not fully redrawn.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (view.passportTaskPanel != null && view.passportTaskPanel.gameObject.activeInHierarchy)
            {
                view.passportTaskPanel.UpdateBtnState();
            }
        }

        Proxy.textTipProxy.addText("晋升特级通行证成功！");
    }

    void onPassportPromotionForFriend(GameEventArgs e)
    {
        PassportPromotionForFriendResponse passportPromotionForFriendResponse = (e.data as Message).response.passportPromotionForFriendResponse;
        // Only the user model and a tip change; the cached info and the panels are left as they
        // were.
        Model.userVo.update(passportPromotionForFriendResponse.commonUpdate);
       
        Proxy.textTipProxy.addText("成功赠送通行证");
    }

    void onPassportLvAwardQuickGet(GameEventArgs e)
    {
        PassportLvAwardQuickGetResponse passportLvAwardQuickGetResponse = (e.data as Message).response.passportLvAwardQuickGetResponse;

        // The three award fields are replaced from the reply, not merged.
        if (this.passportInfoResponse != null)
        {
            this.passportInfoResponse.awardNormal = passportLvAwardQuickGetResponse.awardNormal;
            this.passportInfoResponse.awardGood = passportLvAwardQuickGetResponse.awardGood;
            this.passportInfoResponse.awardPerfect = passportLvAwardQuickGetResponse.awardPerfect;
        }

        // The reward popup appears only when the reply carries an update.
        if (passportLvAwardQuickGetResponse.commonUpdate != null)
        {
            Model.userVo.update(passportLvAwardQuickGetResponse.commonUpdate);
            Proxy.rewardTipProxy.updateReward(passportLvAwardQuickGetResponse.commonUpdate);
            Proxy.rewardTipProxy.show();
        }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (view.passportRewardPanel != null && view.passportRewardPanel.gameObject.activeInHierarchy)
            {
                // Refreshes the reward data and buttons, but unlike the level handlers it does not
                // call redrawReward.
                view.passportRewardPanel.onlyFlushRewardData();
                view.passportRewardPanel.updateBtnGetState();
            }
        }
    }

    void onPassportShopInfo(GameEventArgs e)
    {
        PassportShopInfoResponse passportShopInfoResponse = (e.data as Message).response.passportShopInfoResponse;
        // Replaces the list instance, so getBuyNum and later buys work on the reply's list.
        this.commonPassportShops = passportShopInfoResponse.list;

        if (view && view.gameObject.activeInHierarchy && view.passportShopPanel.gameObject.activeInHierarchy)
        {

            view.passportShopPanel.redraw();
        }
    }

    void onPassportShopBuy(GameEventArgs e)
    {
        PassportShopBuyResponse passportShopBuyResponse = (e.data as Message).response.passportShopBuyResponse;
        // The reply carries no item id, so the id comes from the last PassportShopBuy request that
        // NetManager kept; this reply must belong to that most recent request.
        PassportShopBuyRequest rqst = NetManager.Instance.getRqstMessage(MSG.PassportShopBuy).request.passportShopBuyRequest;

        CommonPassportShop commonPassportShop = commonPassportShops.Find(a => a.id == rqst.id);
        // Example: the first buy of id 7 adds an entry with buyNum 1 and the next buy raises it to
        // 2. getBuyNum therefore counts local buys on top of the last shop info list.
        if (commonPassportShop == null)
        {
            commonPassportShop = new CommonPassportShop();
            commonPassportShop.buyNum = 1;
            commonPassportShop.id = rqst.id;
            commonPassportShops.Add(commonPassportShop);
        }
        else
        {
            commonPassportShop.buyNum += 1;
        }

        Model.userVo.update(passportShopBuyResponse.commonUpdate);
        Proxy.rewardTipProxy.updateReward(passportShopBuyResponse.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null && view.gameObject.activeInHierarchy && view.passportShopPanel && view.passportShopPanel.gameObject.activeInHierarchy)
        {
            view.passportShopPanel.redraw();
        }
    }

    void onPassportTaskList(GameEventArgs e)
    {
        PassportTaskListResponse passportTaskListResponse = (e.data as Message).response.passportTaskListResponse;
        // List and weekly exp are both replaced by the reply.
        this.commonPassportTasks = passportTaskListResponse.list;
        this.weekAddExp = passportTaskListResponse.weekAddExp;

        if (view && view.gameObject.activeInHierarchy && view.passportTaskPanel.gameObject.activeInHierarchy)
        {
            view.passportTaskPanel.redraw();
        }
    }

    void onPassportGradeGet(GameEventArgs e)
    {
        PassportGradeGetResponse response = (e.data as Message).response.passportGradeGetResponse;

        // A grade of 1 ends here with a tip, the present panel stays closed and selectedGrade
        // keeps its previous value.
        if (response.grade == 1)
        {
            Proxy.textTipProxy.addText("对方已拥有特级通行证！");
            return;
        }

        this.selectedGrade = response.grade;

        // The present panel opens only while the reward panel is active; otherwise the grade is
        // stored and nothing is shown.
        if (view != null && view.gameObject.activeInHierarchy
            && view.passportRewardPanel && view.passportRewardPanel.gameObject.activeInHierarchy)
        {
            view.passportRewardPanel.passportUpPresentPanel.show();
        }
    }

    private void initPassport()
    {
        // Example: termId 3 gives (3+1)%2 == 0, so Map0; termId 4 gives 5%2 == 1, so Map1. Odd
        // terms use Map0 and even terms use Map1.
        if ((passportInfoResponse.termId + 1) % 2 == 0)
        {
            this.grade2Level2PassportLvBaseVo = BaseData.PassportLvDetailMap0;
        }
        else
        {
            this.grade2Level2PassportLvBaseVo = BaseData.PassportLvDetailMap1;
        }
    }

    public PassportLvBaseVo getPassportLvBaseVo(int grade, int level)
    {
        // A missing grade or level returns null instead of throwing KeyNotFoundException, so
        // callers must check the result.
        if (!grade2Level2PassportLvBaseVo.ContainsKey(grade))
        {
            return null;
        }

        if (!grade2Level2PassportLvBaseVo[grade].ContainsKey(level))
        {
            return null;
        }

        return grade2Level2PassportLvBaseVo[grade][level];
    }

    public string getGradeName(int grade)
    {
        // A grade outside 0 to 2 throws ArgumentOutOfRangeException.
        return this.gradeNames[grade];
    }

    public string getRewardType(int grade)
    {
        // Offset by one: grade 0 gives "type1" and grade 2 gives "type3".
        return "type" + (grade + 1);
    }

    public string getRewardNameType(int grade)
    {
        // No offset here: grade 0 gives "Txt_type0_newPassport".
        return "Txt_type" + grade + "_newPassport";
    }

    public int getMaxLevel()
    {
        // The number of entries in the grade 0 table serves as the top level; this throws if grade
        // 0 is absent, as it is before initPassport.
        return grade2Level2PassportLvBaseVo[0].Count;
    }

    public CommonPassportTask getPassportTask(int id)
    {
        return commonPassportTasks.Find(a => a.id == id);
    }

    public int getBuyNum(int id)
    {
        // Returns 0 for an id that is neither listed nor bought yet.
        CommonPassportShop commonPassportShop = commonPassportShops.Find(a => a.id == id);
        if (commonPassportShop != null)
        {
            return commonPassportShop.buyNum;
        }

        return 0;
    }

    // 获取晋升所需钻石数量
    public int getGradeCost(int grade)
    {
        // Entry 97 holds comma-separated costs: grade 0 reads the first value, grade 1 the second,
        // and any other grade costs 0. For example, "100,300" gives 100 and 300. int.Parse throws
        // if the value it reads is not an integer.
        string[] cost = BaseData.VariableBaseMap[97].stringValue.Split(',');
        if (grade == 0)
        {
            return int.Parse(cost[0]);
        }
        else if (grade == 1)
        {
            return int.Parse(cost[1]);
        }
        else
        {
            return 0;
        }
    }

    // 获取下一个特殊档位
    public int getNextSpecialLevel(int level)
    {
        // At the top level the method returns the top level itself without scanning.
        if (level == getMaxLevel())
        {
            return getMaxLevel();
        }

        // Walks the grade 0 entries in the dictionary's enumeration order and returns the first
        // special level above both the given level and the current lv. Example: level 3, current
        // lv 5, special levels 5 then 10: 5 fails because it is not above 5, so 10 is returned.
        // With no match the method falls back to the top level.
        foreach (KeyValuePair<int, PassportLvBaseVo> entry in this.grade2Level2PassportLvBaseVo[0])
        {
            if (entry.Value.SpecialLv == 1 && entry.Value.Lv > level && entry.Value.Lv > this.passportInfoResponse.lv)
            {
                return entry.Value.Lv;
            }
        }

        return getMaxLevel();
    }
}
