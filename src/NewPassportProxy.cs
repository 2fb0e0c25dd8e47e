using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public enum PassportTabEnum
{
    reward,
    task,
    shop,
}

public enum Grade
{
    primary,
    senior,
    perfect,
}

#if REPEATED_COPY // a second copy of PassportUpFriendTabEnum; the one in its own file is built
public enum PassportUpFriendTabEnum
{
    friend,
    friendRequest,
    search,
}
#endif

/// <summary>
/// Holds the passport state received from the server and redraws whichever passport panels are open
/// when a reply arrives.
/// </summary>
public class NewPassportProxy : UIProxy<NewPassportView>
{
    public int dragIndex = 0;
    public PassportTabEnum selectedTab;
    public PassportInfoResponse passportInfoResponse;
    public Dictionary<PassportTabEnum, string> tabNames;
    public Dictionary<int, Dictionary<int, PassportLvBaseVo>> grade2Level2PassportLvBaseVo;
    public List<string> gradeNames;
    public List<CommonPassportShop> commonPassportShops;
    public List<CommonPassportTask> commonPassportTasks;
    public PassportUpFriendTabEnum selectedFriendTab;
    public CommonFriend presentFriend;
    public int weekAddExp;
    public int selectedGrade;

    public NewPassportProxy()
    {
        tabNames = new Dictionary<PassportTabEnum, string>();
        tabNames.Add(PassportTabEnum.reward, "奖励");
        tabNames.Add(PassportTabEnum.task, "任务");
        tabNames.Add(PassportTabEnum.shop, "商城");
        grade2Level2PassportLvBaseVo = new Dictionary<int, Dictionary<int, PassportLvBaseVo>>();
        gradeNames = new List<string> { "初级", "特级", "完美版" };
        commonPassportShops = new List<CommonPassportShop>();
        commonPassportTasks = new List<CommonPassportTask>();
    }

    public void endAllMsgListener()
    {
        MsgManager.Instance.removeEventListener(MSG.PassportBuyLevel, new VelvitroEvent(onPassportBuyLevel));
        MsgManager.Instance.removeEventListener(MSG.PassportPromotion, new VelvitroEvent(onPassportPromotion));
        MsgManager.Instance.removeEventListener(MSG.PassportPromotionForFriend, new VelvitroEvent(onPassportPromotionForFriend));
        MsgManager.Instance.removeEventListener(MSG.PassportLvAwardQuickGet, new VelvitroEvent(onPassportLvAwardQuickGet));
        MsgManager.Instance.removeEventListener(MSG.PassportShopInfo, new VelvitroEvent(onPassportShopInfo));
        MsgManager.Instance.removeEventListener(MSG.PassportShopBuy, new VelvitroEvent(onPassportShopBuy));
        MsgManager.Instance.removeEventListener(MSG.PassportTaskList, new VelvitroEvent(onPassportTaskList));
        MsgManager.Instance.removeEventListener(MSG.PassportGradeGet, new VelvitroEvent(onPassportGradeGet));
    }

    public void startAllMsgListener()
    {
        MsgManager.Instance.addEventListener(MSG.PassportBuyLevel, new VelvitroEvent(onPassportBuyLevel), 0);
        MsgManager.Instance.addEventListener(MSG.PassportPromotion, new VelvitroEvent(onPassportPromotion), 0);
        MsgManager.Instance.addEventListener(MSG.PassportPromotionForFriend, new VelvitroEvent(onPassportPromotionForFriend), 0);
        MsgManager.Instance.addEventListener(MSG.PassportLvAwardQuickGet, new VelvitroEvent(onPassportLvAwardQuickGet), 0);
        MsgManager.Instance.addEventListener(MSG.PassportShopInfo, new VelvitroEvent(onPassportShopInfo), 0);
        MsgManager.Instance.addEventListener(MSG.PassportShopBuy, new VelvitroEvent(onPassportShopBuy), 0);
        MsgManager.Instance.addEventListener(MSG.PassportTaskList, new VelvitroEvent(onPassportTaskList), 0);
        MsgManager.Instance.addEventListener(MSG.PassportGradeGet, new VelvitroEvent(onPassportGradeGet), 0);
    }

    public void onPassportInfo(GameEventArgs e)
    {
        // This handler is not registered in startAllMsgListener, and every other handler assumes
        // it has already set passportInfoResponse.
        passportInfoResponse = (e.data as Message).response.passportInfoResponse;
        initPassport();
        show();
    }

    private void onPassportBuyLevel(GameEventArgs e)
    {
        PassportBuyLevelResponse passportBuyLevelResponse = (e.data as Message).response.passportBuyLevelResponse;
        Model.userVo.update(passportBuyLevelResponse.commonUpdate);
        passportInfoResponse.lv = passportBuyLevelResponse.newLevel;
        // After a level purchase the special-reward preview is recomputed from the current scroll
        // position, dragIndex.
        if (view.passportRewardPanel.gameObject.activeInHierarchy)
        {
            view.passportRewardPanel.onlyFlushRewardData();
            view.passportRewardPanel.redrawReward();
            view.passportRewardPanel.updateBtnGetState();
            view.passportRewardPanel.updateSpecialReward(getNextSpecialLevel(dragIndex));
        }
        // The buy panel is redrawn with the new level, so its count is still measured from the
        // player's present level.
        if (view.passportRewardPanel.passportBuyLevelPanel.gameObject.activeInHierarchy)
        {
            view.passportRewardPanel.passportBuyLevelPanel.redraw();
        }
    }

    private void onPassportPromotion(GameEventArgs e)
    {
        PassportPromotionResponse passportPromotionResponse = (e.data as Message).response.passportPromotionResponse;
        Model.userVo.update(passportPromotionResponse.commonUpdate);
        passportInfoResponse.lv = passportPromotionResponse.newLevel;
        passportInfoResponse.grade = passportPromotionResponse.newGrade;
        if (view.gameObject.activeInHierarchy)
        {
            view.updatePassportInfo();
        }
        if (view.passportRewardPanel.gameObject.activeInHierarchy)
        {
            view.passportRewardPanel.onlyFlushRewardData();
            view.passportRewardPanel.redrawReward();
            view.passportRewardPanel.updateBtnGetState();
        }

        if (view.passportRewardPanel.passportUpPanel.gameObject.activeInHierarchy)
        {
            view.passportRewardPanel.passportUpPanel.redraw();
        }
    }

    private void onPassportPromotionForFriend(GameEventArgs e)
    {
        PassportPromotionForFriendResponse passportPromotionForFriendResponse = (e.data as Message).response.passportPromotionForFriendResponse;
        Model.userVo.update(passportPromotionForFriendResponse.commonUpdate);
        Proxy.textTipProxy.addText("成功赠送通行证");
    }

    private void onPassportLvAwardQuickGet(GameEventArgs e)
    {
        PassportLvAwardQuickGetResponse passportLvAwardQuickGetResponse = (e.data as Message).response.passportLvAwardQuickGetResponse;
        passportInfoResponse.awardNormal = passportLvAwardQuickGetResponse.awardNormal;
        passportInfoResponse.awardGood = passportLvAwardQuickGetResponse.awardGood;
        passportInfoResponse.awardPerfect = passportLvAwardQuickGetResponse.awardPerfect;
        // commonUpdate can be null here, and in that case the reward popup is skipped.
        if (passportLvAwardQuickGetResponse.commonUpdate != null)
        {
            Model.userVo.update(passportLvAwardQuickGetResponse.commonUpdate);
            Proxy.rewardTipProxy.updateReward(passportLvAwardQuickGetResponse.commonUpdate);
            Proxy.rewardTipProxy.show();
        }
        if (view.passportRewardPanel.gameObject.activeInHierarchy)
        {
            view.passportRewardPanel.onlyFlushRewardData();
            view.passportRewardPanel.updateBtnGetState();
        }
    }

    private void onPassportShopInfo(GameEventArgs e)
    {
        PassportShopInfoResponse passportShopInfoResponse = (e.data as Message).response.passportShopInfoResponse;
        commonPassportShops = passportShopInfoResponse.list;
        if (view.passportShopPanel.gameObject.activeInHierarchy)
        {
            view.passportShopPanel.redraw();
        }
    }

    private void onPassportShopBuy(GameEventArgs e)
    {
        PassportShopBuyResponse passportShopBuyResponse = (e.data as Message).response.passportShopBuyResponse;
        // The shop reply carries no item id, so the id is read back from the request that was
        // sent.
        PassportShopBuyRequest request = NetManager.Instance.getRqstMessage(MSG.PassportShopBuy).request.passportShopBuyRequest;

        // 更新自身购买次数
        CommonPassportShop commonPassportShop = commonPassportShops.Find(a => a.id == request.id);
        // A first purchase creates a local entry with buyNum 1, and a later one adds 1. The count
        // is kept locally until the next shop info message.
        if (commonPassportShop == null)
        {
            commonPassportShop = new CommonPassportShop();
            commonPassportShop.buyNum = 1;
            commonPassportShop.id = request.id;
            commonPassportShops.Add(commonPassportShop);
        }
        else
        {
            commonPassportShop.buyNum += 1;
        }

        Model.userVo.update(passportShopBuyResponse.commonUpdate);
        Proxy.rewardTipProxy.updateReward(passportShopBuyResponse.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view.passportShopPanel.gameObject.activeInHierarchy)
        {
            view.passportShopPanel.redraw();
        }
    }

    private void onPassportTaskList(GameEventArgs e)
    {
        PassportTaskListResponse passportTaskListResponse = (e.data as Message).response.passportTaskListResponse;
        commonPassportTasks = passportTaskListResponse.list;
        weekAddExp = passportTaskListResponse.weekAddExp;
        if (view.passportTaskPanel.gameObject.activeInHierarchy)
        {
            view.passportTaskPanel.redraw();
        }
    }

    private void onPassportGradeGet(GameEventArgs e)
    {
        PassportGradeGetResponse passportGradeGetResponse = (e.data as Message).response.passportGradeGetResponse;
        // A grade of 1 means the friend already holds the senior pass, so no gift is offered.
        if (passportGradeGetResponse.grade ==  1)
        {
            Proxy.textTipProxy.addText("对方已拥有特级通行证！");
            return;
        }
        selectedGrade = passportGradeGetResponse.grade;
        if (view.passportRewardPanel.gameObject.activeInHierarchy)
        {
            view.passportRewardPanel.passportUpPanel.passportUpPresentPanel.show();
        }
    }

    private void initPassport()
    {
        // Picks the detail table by term parity, just as the panels test ChangeSeason against
        // (termId + 1) % 2. The trailing extra semicolon is only an empty statement.
        grade2Level2PassportLvBaseVo = (passportInfoResponse.termId + 1) % 2 == 0 ? BaseData.PassportLvDetailMap0 : BaseData.PassportLvDetailMap1; ;
    }

    public PassportLvBaseVo getPassportLvBaseVo(int grade, int level)
    {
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
        return gradeNames[grade];
    }

    public string getRewardType(int grade)
    {
        return String.Format("type{0}", grade + 1);
    }

    public string getRewardNameType(int grade)
    {
        return string.Format("Txt_type{0}_newPassport", grade);
    }

    /// <summary>
    /// The highest level is the number of primary-grade rows, which assumes levels run from 1 with
    /// no gaps.
    /// </summary>
    public int getMaxLevel()
    {
        return grade2Level2PassportLvBaseVo[(int)Grade.primary].Count;
    }

    public CommonPassportTask getPassportTask(int id)
    {
        return commonPassportTasks.Find(a => a.id == id);
    }

    public int getBuyNum(int id)
    {
        CommonPassportShop tempCommonPassportShop = commonPassportShops.Find(a => a.id == id);
        if (tempCommonPassportShop != null)
        {
            return tempCommonPassportShop.buyNum;
        }
        return 0;
    }

    public int getGradeCost(int grade)
    {
        // Variable 77 is a comma list where the first entry is the primary cost and the second is
        // the senior cost. Any other grade costs 0.
        string a = BaseData.VariableBaseMap[77].stringValue;
        string[] strCost = a.Split(',');
        return grade == (int)Grade.primary ? int.Parse(strCost[0]) : grade == (int)Grade.senior ? int.Parse(strCost[1]) : 0;
    }

    public int getNextSpecialLevel(int level)
    {
        // Returns the first special level above both the given level and the player's own level,
        // or the max level if there is none. The result depends on the dictionary's order of
        // iteration.
        if (level == getMaxLevel())
        {
            return getMaxLevel();
        }
        foreach(KeyValuePair<int, PassportLvBaseVo> pair in grade2Level2PassportLvBaseVo[(int)Grade.primary])
        {
            if (pair.Value.SpecialLv == 1 && pair.Value.Lv > level && pair.Value.Lv > passportInfoResponse.lv)
            {
                return pair.Value.Lv;
            }
        }
        return getMaxLevel();
    }
}
