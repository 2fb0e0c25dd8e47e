using System.Collections.Generic;
using System.Linq;
using protocol;
using System;

#if REPEATED_COPY // second copies of ArmyShowType and ArmyNewTabEnum; the ones in their own files are built
public enum ArmyShowType {
    Surver = 1,
    Good = 2,
    Task = 3,
    Shop = 4,
    Boss = 5
}

public enum ArmyNewTabEnum {
    news,
    menber,
    setting
}
#endif

public class ArmyNewProxy : UIProxy<ArmyNewView> {

    public ArmyNewTabEnum selectedTab;

    public string [] bossAttrNames = new string[]{ "全部", "生命", "生命回复", "伤害",  // 0
                                                    "物理伤害", "法术伤害", "护甲穿透", "法术穿透",
                                                    "护甲", "魔法抗性", "暴击几率", "暴击抗性", "闪避" };
    public int[] bossShowAttrs = new int[]{ 1, 2, 3, 8, 9, 10, 11, 12 };

    public int selectedPosition;
    public string reName;
    public string noticeName;
    public string iconName;

    public bool hasBossModel;
    public ArmyBossInfoResponse armyBossInfoResponse;

    public List<int> diamToMaterials = new List<int>();

    public ArmyShowType armyShowType;

    private Dictionary<int, Dictionary<int, int>> bossId2SkillUnlockBossLevel = new Dictionary<int, Dictionary<int, int>>();

    protected override void init() {
        base.init();

        // Both lookup tables are cleared first, so a repeated init rebuilds them rather than
        // appending to them.
        bossId2SkillUnlockBossLevel.Clear();
        foreach (ArmyBossBaseVo bossBaseVo in BaseData.ArmyBossBaseMap.Values) {
            if (!bossId2SkillUnlockBossLevel.ContainsKey(bossBaseVo.BossId)) {
                bossId2SkillUnlockBossLevel.Add(bossBaseVo.BossId, new Dictionary<int, int>());
            }
            Dictionary<int, int> dic = bossId2SkillUnlockBossLevel[bossBaseVo.BossId];
            // Slots 0 to 5 match the six cases in getBossSkill; any other index would always read
            // as 0 and never be recorded.
            for (int i = 0; i <= 5; ++i) {
                // A skill id of 0 counts as not yet unlocked. The first row of a boss that has a
                // nonzero skill in a slot records that row's Lv, so the unlock level depends on
                // the order of ArmyBossBaseMap.Values; rows after that never overwrite it.
                if (!dic.ContainsKey(i) && getBossSkill(bossBaseVo, i) != 0) {    // 技能为空视为还没解锁
                    dic.Add(i, bossBaseVo.Lv); 
                }
            }
        }

        diamToMaterials.Clear();
        // Entry 53 is a comma-separated list of integers. Any empty or non-numeric piece,
        // including one left by a trailing comma, makes int.Parse throw and stops init before the
        // listeners below are added.
        string [] strs = BaseData.VariableBaseMap[53].stringValue.Split(',');
        for (int i = 0; i < strs.Length; ++i) {
            diamToMaterials.Add(int.Parse(strs[i]));
        }

        MsgManager.Instance.addEventListener(MSG.ArmyBossInfo, onArmyBossInfo);
        MsgManager.Instance.addEventListener(MSG.ArmyBossUpgrade, onArmyBossUpgrade);

        MsgManager.Instance.addEventListener(MSG.ArmyInfo, onArmyList);
        MsgManager.Instance.addEventListener(MSG.ArmyList, onArmyListGet);
        MsgManager.Instance.addEventListener(MSG.ArmyUserList, onArmyUserList);
        MsgManager.Instance.addEventListener(MSG.ArmyJoin, onArmyJoin);
        MsgManager.Instance.addEventListener(MSG.ArmyCreate, onArmyCreate);
        MsgManager.Instance.addEventListener(MSG.ArmySearch, onSearchArmy);
        MsgManager.Instance.addEventListener(MSG.ArmyExit, onExitArmy);
        MsgManager.Instance.addEventListener(MSG.ArmyCommanderSet, onArmyCommanderSet);
        MsgManager.Instance.addEventListener(MSG.ArmyKick, onArmyKick);
        MsgManager.Instance.addEventListener(MSG.ArmyByKick, onArmyByKick);
        MsgManager.Instance.addEventListener(MSG.ArmyTransfer, onArmyTransfer);
        MsgManager.Instance.addEventListener(MSG.ArmyChatInfoList, onChatInfoList);
        MsgManager.Instance.addEventListener(MSG.ChatAsyn, onChatAsyn);
        MsgManager.Instance.addEventListener(MSG.ArmyRename, onRename);
        MsgManager.Instance.addEventListener(MSG.ArmyNoticeSet, onArmyNotice);
        MsgManager.Instance.addEventListener(MSG.ArmySetIconText, onArmySetIconText);
        //商店
        MsgManager.Instance.addEventListener(MSG.ArmyShopList, onArmyShopList);
        MsgManager.Instance.addEventListener(MSG.ArmyShopRefresh, onArmyShopRefresh);
        MsgManager.Instance.addEventListener(MSG.ArmyShopBuy, onArmyShopBuy);
        //物资
        MsgManager.Instance.addEventListener(MSG.ArmyDevoteInfo, onArmyDevoteInfo);
        MsgManager.Instance.addEventListener(MSG.ArmyDevoteReward, onArmyDevoteReward);
        MsgManager.Instance.addEventListener(MSG.ArmyDevoteSend, onArmyDevoteSend);
        //任务
        MsgManager.Instance.addEventListener(MSG.ArmyTaskList, onArmyTaskList);
        MsgManager.Instance.addEventListener(MSG.ArmyTaskReward, onArmyTaskReward);
        MsgManager.Instance.addEventListener(MSG.ArmyTaskWeeklyAcReward, onArmyTaskWeeklyAcReward);


        //签到
        MsgManager.Instance.addEventListener(MSG.ArmySignIn, onArmySignIn);

        MsgManager.Instance.addEventListener(MSG.ArmyRequest, onArmyRequest);

    }
    private void onArmyRequest(GameEventArgs e) {
		armyGoodRequest = Proxy.timeProxy.getTimestampNow ();
        if (View.armyNewGoodDevoteTipView.isActiveAndEnabled) {
            View.armyNewGoodDevoteTipView.redraw ();
        }
    }

    public List<ChatInfo> armyChatInfos = new List<ChatInfo>();
    public void onChatAsyn(GameEventArgs e) {
        ChatAsynResponse chatAsynResponse = (e.data as Message).response.chatAsynResponse;
        // Chat pushed while another module is open is dropped, not stored; the full list is
        // fetched again through ArmyChatInfoList.
        if (BaseUIProxy.currentOpeningModule != Proxy.armyNewProxy) {
            return;
        }
        if (chatAsynResponse.chatType != CHAT_Type.ARMY_) {
            return;
        }
        armyChatInfos.Add(chatAsynResponse.chatInfo);
        if (!View.armyNewGoodDevoteTipView.isActiveAndEnabled) {
            return;
        }
        // The list scrolls back only for messages from other players, so the player's own message
        // does not move the view.
        isResetPosition = chatAsynResponse.chatInfo.uid != Model.userVo.uid;
        View.armyNewGoodDevoteTipView.redraw();
    }

    /// <summary>
    /// 签到
    /// </summary>
    /// <param name="e"></param>
    void onArmySignIn(GameEventArgs e) {
        ArmySignInResponse signInResponse = (e.data as Message).response.armySignInResponse;
        Model.armyVo.update(signInResponse);
        View.armyNewView.armyNewPanel.armySurveyPanel.redraw();
    }

    /// <summary>
    /// 聊天
    /// </summary>
    /// <param name="e"></param>
    void onChatInfoList(GameEventArgs e) {
        ArmyChatInfoListResponse chatInfoListResponse = (e.data as Message).response.armyChatInfoListResponse;
        // The list is sorted by dateline, oldest first, before it replaces armyChatInfos, so new
        // pushes can be added to the end in order.
        chatInfoListResponse.chatInfoList.Sort(delegate(ChatInfo x, ChatInfo y) {
            return x.dateline.CompareTo(y.dateline);
        });
        armyGoodRequestHelpNum = chatInfoListResponse.requestHelpNum;
        armyGoodRequest = chatInfoListResponse.requestUnix;
        onOtherChatList(chatInfoListResponse.chatInfoList);
    }
    void onOtherChatList(List<ChatInfo> chatInfoList) {
        armyChatInfos = new List<ChatInfo>(chatInfoList);
        if (Proxy.armyNewGoodDevoteTipProxy.view.gameObject.activeInHierarchy)
        {    
            // Both counters are reset before the redraw so the tip view starts from a fresh state
            // for the new list.
            Proxy.armyNewGoodDevoteTipProxy.Day = 0;
            Proxy.armyNewGoodDevoteTipProxy.armyNewTime = 0;
            Proxy.armyNewGoodDevoteTipProxy.view.redraw();
        }    
    }

    /// <summary>
    /// 任务
    /// </summary>
    /// <param name="e"></param>
    void onArmyTaskWeeklyAcReward(GameEventArgs e) {
        ArmyTaskWeeklyAcRewardResponse armyTaskAcRewardResponse = (e.data as Message).response.armyTaskWeeklyAcRewardResponse;
        Model.userVo.update(armyTaskAcRewardResponse.commonUpdate);
        if (armyTaskAcRewardResponse.commonUpdate != null && armyTaskAcRewardResponse.commonUpdate.addItemList != null && armyTaskAcRewardResponse.commonUpdate.addItemList.Count > 0) {
            Proxy.rewardTipProxy.updateReward(armyTaskAcRewardResponse.commonUpdate);
            Proxy.rewardTipProxy.show();
        }
        View.armyNewView.armyNewPanel.armyQuestPanel.redraw();
    }

    void onArmyTaskReward(GameEventArgs e) {
        ArmyTaskRewardResponse armyTaskRewardResponse = (e.data as Message).response.armyTaskRewardResponse;
        Model.userVo.update(armyTaskRewardResponse.commonUpdate);
        if (armyTaskRewardResponse.commonUpdate != null && armyTaskRewardResponse.commonUpdate.addItemList != null && armyTaskRewardResponse.commonUpdate.addItemList.Count > 0) {
            Proxy.rewardTipProxy.updateReward(armyTaskRewardResponse.commonUpdate);
            Proxy.rewardTipProxy.show();
        }

        View.armyNewView.armyNewPanel.armyQuestPanel.redraw();
    }

    void onArmyTaskList(GameEventArgs e) {
        commonTaskDailyList.Clear();
        ArmyTaskListResponse armyTaskListResponse = (e.data as Message).response.armyTaskListResponse;
        commonTaskDailyList = armyTaskListResponse.list;
        commonTaskWeeklyAc = armyTaskListResponse.taskWeeklyAc;
        // taskWeeklyAc must not be null, since its ac is read directly.
        ac = armyTaskListResponse.taskWeeklyAc.ac;
        View.armyNewView.armyNewPanel.armyQuestPanel.redraw();
    }

    /// <summary>
    /// 军队界面
    /// </summary>
    /// <param name="e"></param>
    void onArmyList(GameEventArgs e) {
        ArmyInfoResponse armyInfoResponse = (e.data as Message).response.armyInfoResponse;
        Model.armyVo.update(armyInfoResponse);
        // If this screen is already open, only the army view is refreshed; otherwise the reply
        // opens the screen.
        if (BaseUIProxy.currentOpeningModule == Proxy.armyNewProxy) {
            view.showArmy();
        }
        else {
            Proxy.armyNewProxy.show();
        }
    }

    void onArmySetIconText(GameEventArgs e) {
        // The reply carries no icon text, so the value cached in iconName when the request was
        // sent is applied here. onRename and onArmyNotice use reName and noticeName in the same
        // way.
        Model.armyVo.myCommonArmy.iconText = iconName;
        view.armyNewPanel.armySurveyPanel.armyGxPanel.show();
    }
    /// <summary>
    /// 列表请求
    /// </summary>
    /// <param name="e"></param>
    void onArmyListGet(GameEventArgs e) {
        ArmyListResponse armyListResponse = (e.data as Message).response.armyListResponse;
        Model.armyVo.updateArmyList(armyListResponse.armyList);
        view.armyListPanel.redrawBySwitch();
    }

    void onArmyUserList(GameEventArgs e) {
        view.armyListPanel.hide();
        ArmyUserListResponse armyUserListResponse = (e.data as Message).response.armyUserListResponse;
        Model.armyVo.updateArmyUserList(armyUserListResponse.armyUserList);
        view.armyNewPanel.show();
    }

    void onArmyJoin(GameEventArgs e) {
        ArmyJoinResponse armyJoinResponse = (e.data as Message).response.armyJoinResponse;
        // After joining or creating an army, the member list is requested so the panel opens on
        // fresh data.
        Model.armyVo.updateMyCommonArmy(armyJoinResponse.army);
        Model.armyVo.updateMyCommander(armyJoinResponse.myCommander);
        Model.armyVo.update(armyJoinResponse.lastSignInUnix);
        Model.userVo.update(armyJoinResponse.commonUpdate);
        Model.armyVo.freeCount = armyJoinResponse.freeCount;
        new BaseRqst(MSG.ArmyUserList).send();
    }

    void onArmyCreate(GameEventArgs e) {
        ArmyCreateResponse armyCreateResponse = (e.data as Message).response.armyCreateResponse;
        Model.armyVo.updateMyCommonArmy(armyCreateResponse.army);
        Model.armyVo.updateMyCommander(armyCreateResponse.myCommander);
        Model.armyVo.update(armyCreateResponse.lastSignInUnix);
        Model.userVo.update(armyCreateResponse.commonUpdate);
        new BaseRqst(MSG.ArmyUserList).send();
    }

    void onSearchArmy(GameEventArgs e) {
        ArmySearchResponse armySearchResponse = (e.data as Message).response.armySearchResponse;
        Model.armyVo.updateArmyList(armySearchResponse.armyList);
        view.armyListPanel.redrawBySearch();
    }

    void onExitArmy(GameEventArgs e) {
        new BaseRqst(MSG.ArmyInfo).send();
    }

    void onArmyCommanderSet(GameEventArgs e) {
        // The members tab is chosen before the list request, so the reply redraws that tab.
        Proxy.armyNewProxy.selectedTab = ArmyNewTabEnum.menber;
        new BaseRqst(MSG.ArmyUserList).send();
    }

    void onArmyKick(GameEventArgs e) {
        Proxy.armyNewProxy.selectedTab = ArmyNewTabEnum.menber;
        new BaseRqst(MSG.ArmyUserList).send();
    }

    void onArmyByKick(GameEventArgs e) {
        // A kick is handled only while this screen is open; in that case the army info is fetched
        // again and the view moves away from the lost army.
        if (BaseUIProxy.currentOpeningModule == Proxy.armyNewProxy) {
            new BaseRqst(MSG.ArmyInfo).send();
        }
    }

    void onArmyTransfer(GameEventArgs e) {
        // After a transfer the player's rank is set to 2; isCommander treats only 1 as commander.
        Model.armyVo.myCommander = 2;
        new BaseRqst(MSG.ArmyUserList).send();
    }

    void onRename(GameEventArgs e) {
        ArmyRenameResponse renameResponse = (e.data as Message).response.armyRenameResponse;
        Model.userVo.update(renameResponse.commonUpdate);
        Model.armyVo.myCommonArmy.name = reName;
        view.armyNewPanel.armySurveyPanel.armyGxPanel.show();
    }

    void onArmyNotice(GameEventArgs e) {
        Model.armyVo.myCommonArmy.notice = noticeName;
        view.armyNewPanel.armySurveyPanel.armyGxPanel.show();
    }

    public long time = 0;
    public int buyId;
    public List<CommonArmyShop> armyShopList = new List<CommonArmyShop>();
    //商店刷新

    void onArmyShopList(GameEventArgs e) {
        ArmyShopListResponse response = (e.data as Message).response.armyShopListResponse;
        armyShopList = response.list;
        time = response.refreshUnix;
        Proxy.armyNewProxy.view.armyNewPanel.armyShopPanel.show();
    }

    void onArmyShopRefresh(GameEventArgs e) {
        ArmyShopRefreshResponse response = (e.data as Message).response.armyShopRefreshResponse;
        // The old list is cleared before it is replaced, so any other holder of that list is left
        // empty and does not keep stale items.
        armyShopList.Clear();
        armyShopList = response.list;
        // Currency is updated here because a manual shop refresh has a cost; onArmyShopList does
        // not call this.
        Model.userVo.update(response.commonUpdate);
        time = response.refreshUnix;
        Proxy.armyNewProxy.view.armyNewPanel.armyShopPanel.show();
    }

    void onArmyShopBuy(GameEventArgs e) {
        ArmyShopBuyResponse response = (e.data as Message).response.armyShopBuyResponse;
        // buyId must be set to the id of an item in the current shop list before the reply
        // arrives; if Find returns null, setting isBuy throws.
        armyShopList.Find(x => x.id == buyId).isBuy = true;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        Proxy.armyNewProxy.view.armyNewPanel.armyShopPanel.redraw();
    }

    //物资界面
    public bool isResetPosition;
    public int boxId;
    public int goodId;

    public int luckyBagId;
    public int luckyBagType;

    public int UpItemNum;
    public int armyGoodFreeCount;
    public long armyGoodRequest;
    public int armyGoodRequestHelpNum;
    void onArmyDevoteInfo(GameEventArgs e) {
        ArmyDevoteInfoResponse response = (e.data as Message).response.armyDevoteInfoResponse;
        Model.armyVo.updateArmyDevote(response);
        Proxy.armyNewProxy.view.armyNewPanel.armyGoodPanel.show();
    }

    void onArmyDevoteReward(GameEventArgs e) {
        ArmyDevoteRewardResponse response = (e.data as Message).response.armyDevoteRewardResponse;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        // boxId must be an id in rewardStateList, and the added items must include an ITEM with id
        // 18; otherwise Find returns null and the next access throws.
        Model.armyVo.rewardStateList.Find(x => x.id == boxId).rewardState = true;
        new ClientErrorRqst(response.commonUpdate.addItemList.Find(x => x.ItemType == ITEM_TYPE.ITEM && x.ItemId == 18).ItemNum.ToString() + "军队物资获得个数", 0);
        Proxy.armyNewProxy.view.armyNewPanel.armyGoodPanel.redraw();
    }

    void onArmyDevoteSend(GameEventArgs e) {
        ArmyDevoteSendResponse response = (e.data as Message).response.armyDevoteSendResponse;
        Model.userVo.update(response.commonUpdate);
        // Sending good 8 does not count toward devoteNumList; any other good adds 1 to its count,
        // creating an entry at 1 the first time.
        if (goodId != 8) {
            if (Model.armyVo.devoteNumList.Find(x => x.id == goodId) != null) {
                Model.armyVo.devoteNumList.Find(x => x.id == goodId).num++;
            }
            else {
                CommonDevoteNum num = new CommonDevoteNum();
                num.id = goodId;
                num.num = 1;
                Model.armyVo.devoteNumList.Add(num);
            }
        }
        // The help count is lowered by one per send but never drops below zero.
        if (armyGoodRequestHelpNum > 0) {
            armyGoodRequestHelpNum--;
        }
        Model.armyVo.weekDeviteValue = response.weekDevoteValue;
        Model.armyVo.armyWeekDevoteValue = response.armyWeekDevoteValue;
        Proxy.armyNewProxy.view.armyNewPanel.armyGoodPanel.redraw();
    }

    public List<CommonTaskDaily> commonTaskDailyList = new List<CommonTaskDaily>();

    public CommonTaskWeeklyAc commonTaskWeeklyAc = new CommonTaskWeeklyAc();

    public int ac;

    public int getBossSkillUnlockBossLevel(int bossId, int skillIndex) {
        // A known boss whose slot never had a nonzero skill has no entry for that index, so the
        // inner lookup throws KeyNotFoundException. Only an unknown boss id gives 0.
        return bossId2SkillUnlockBossLevel.ContainsKey(bossId) ? bossId2SkillUnlockBossLevel[bossId][skillIndex] : 0;
    }

    void onArmyBossInfo(GameEventArgs e) {
        armyBossInfoResponse = (e.data as Message).response.armyBossInfoResponse;
        if (view.armyNewPanel.armyBossPanel.gameObject.activeInHierarchy) {
            view.armyNewPanel.armyBossPanel.redraw();
        }
    }

    void onArmyBossUpgrade(GameEventArgs e) {
        ArmyBossUpgradeResponse armyBossUpgradeResponse = (e.data as Message).response.armyBossUpgradeResponse;
        Model.userVo.update(armyBossUpgradeResponse.commonUpdate);
        Proxy.textTipProxy.addText("升级成功!");
        // selectedPosition must index an existing slot of armyBossUidList, and
        // armyBossInfoResponse must already be set by onArmyBossInfo; otherwise this line throws.
        armyBossInfoResponse.armyBossUidList[selectedPosition] = armyBossUpgradeResponse.armyBossUid;
        // The material list is replaced in place rather than by reference, so anything holding
        // this list keeps seeing the current contents.
        armyBossInfoResponse.materialList.Clear();
        armyBossInfoResponse.materialList.AddRange(armyBossUpgradeResponse.materialList);
        if (view.armyNewPanel.armyBossPanel.gameObject.activeInHierarchy) {
            view.armyNewPanel.armyBossPanel.redraw();
        }
    }

    public string getBossAttrName(int attr) {
        // attr must be between 0 and 12; bossShowAttrs holds the indexes that are normally shown.
        return bossAttrNames[attr];
    }

    public string getBossAttrValue(ArmyBossBaseVo bossBaseVo, int attr) {
        switch (attr) {
            case 1: return bossBaseVo.Live.ToString();
            case 2: return bossBaseVo.ReLive.ToString();
            // The two parts are added as numbers before the total is turned into text.
            // AdPen / (AdPen + 100) and MagPen / (MagPen + 100) are computed in floating point,
            // so the penetration share keeps its fraction in each part.
            case 3: return ((bossBaseVo.Att + bossBaseVo.AdAtt * (1 + (float)bossBaseVo.AdPen / (bossBaseVo.AdPen + 100))) + (bossBaseVo.Att + bossBaseVo.MagAtt * (1 + (float)bossBaseVo.MagPen / (bossBaseVo.MagPen + 100)))).ToString();
            case 4: return bossBaseVo.AdAtt.ToString();
            case 5: return bossBaseVo.MagAtt.ToString();
            case 6: return bossBaseVo.AdPen.ToString();
            case 7: return bossBaseVo.MagPen.ToString();
            case 8: return bossBaseVo.AdDef.ToString();
            case 9: return bossBaseVo.MagDef.ToString();
            case 10: return bossBaseVo.Crit.ToString();
            case 11: return bossBaseVo.Res.ToString();
            case 12: return bossBaseVo.Parry.ToString();
            default:
                return "0";
        }
    }

    public int getBossSkill(ArmyBossBaseVo bossBaseVo, int index) {
        switch (index) {
            case 0: return bossBaseVo.Skill1;
            case 1: return bossBaseVo.Skill2;
            case 2: return bossBaseVo.Skill3;
            case 3: return bossBaseVo.Skill4;
            case 4: return bossBaseVo.Skill5;
            case 5: return bossBaseVo.Skill6;
            default:
                return 0;
        }
    }

    public int getBossSkillLv(ArmyBossBaseVo bossBaseVo, int index) {
        switch (index) {
            case 0: return bossBaseVo.Skill1Lv;
            case 1: return bossBaseVo.Skill2Lv;
            case 2: return bossBaseVo.Skill3Lv;
            case 3: return bossBaseVo.Skill4Lv;
            case 4: return bossBaseVo.Skill5Lv;
            case 5: return bossBaseVo.Skill6Lv;
            default:
                return 0;
        }
    }

    public void selectPosition(int position) {
        selectedPosition = position;
        if (view.armyNewPanel.armyBossPanel.gameObject.activeInHierarchy) {
            view.armyNewPanel.armyBossPanel.redraw();
        }
        // Choosing a boss slot also resets the friend tip tab to the friend list.
        Proxy.friendTipProxy.selectedTabIndex = "friendList";
    }

    public bool isHeroType(int id) {
        // Type is checked in ArmyShopBaseMap, which throws for an unknown id. SKIN_TEST counts as
        // a hero type only in isHeroTypeByType.
        switch ((ITEM_TYPE)BaseData.ArmyShopBaseMap[id].Type) {
            case ITEM_TYPE.HERO:
                return true;
            case ITEM_TYPE.SKIN:
                return true;
            case ITEM_TYPE.HERO_TEST:
                return true;
            case ITEM_TYPE.HERO_TEST_DAY:
                return true;
            default:
                return false;
        }
    }

    public bool isHeroTypeByType(int id) {
        switch ((ITEM_TYPE)id) {
            case ITEM_TYPE.HERO:
                return true;
            case ITEM_TYPE.SKIN:
                return true;
            case ITEM_TYPE.HERO_TEST:
                return true;
            case ITEM_TYPE.HERO_TEST_DAY:
                return true;
            case ITEM_TYPE.SKIN_TEST:
                return true;
            default:
                return false;
        }
    }


    public int getSkinId(int id) {
        switch ((ITEM_TYPE)BaseData.ArmyShopBaseMap[id].Type) {
            case ITEM_TYPE.HERO:
                // For hero entries the skin with Type 1 for that hero is used. First throws if no
                // such skin exists.
                return BaseData.SkinIdBaseMap.First(x => x.Value.HeroId == BaseData.ArmyShopBaseMap[id].TypeId && x.Value.Type == 1).Value.Id;
            case ITEM_TYPE.SKIN:
                return BaseData.ArmyShopBaseMap[id].TypeId;
            case ITEM_TYPE.HERO_TEST:
                return BaseData.SkinIdBaseMap.First(x => x.Value.HeroId == BaseData.ArmyShopBaseMap[id].TypeId && x.Value.Type == 1).Value.Id;
            case ITEM_TYPE.HERO_TEST_DAY:
                return BaseData.SkinIdBaseMap.First(x => x.Value.HeroId == BaseData.ArmyShopBaseMap[id].TypeId && x.Value.Type == 1).Value.Id;
            default:
                break;
        }
        return 0;
    }

    public int getSkinIdByGiftVO(int id,int itemId)
    {
        switch ((ITEM_TYPE)id)
        {
            case ITEM_TYPE.HERO:
                return BaseData.SkinIdBaseMap.First(x => x.Value.HeroId == itemId && x.Value.Type == 1).Value.Id;
            case ITEM_TYPE.SKIN:
                return itemId;
            case ITEM_TYPE.SKIN_TEST:
                return itemId;
            case ITEM_TYPE.HERO_TEST:
                return BaseData.SkinIdBaseMap.First(x => x.Value.HeroId == itemId && x.Value.Type == 1).Value.Id;
            case ITEM_TYPE.HERO_TEST_DAY:
                return BaseData.SkinIdBaseMap.First(x => x.Value.HeroId == itemId && x.Value.Type == 1).Value.Id;
            default:
                break;
        }
        return 0;
    }

    public string getIcon(int id) {
        // The icon and name are taken from the shop row's type and TypeId; an id missing from
        // ArmyShopBaseMap throws.
        return Proxy.userProxy.getItemIcon((ITEM_TYPE)BaseData.ArmyShopBaseMap[id].Type, BaseData.ArmyShopBaseMap[id].TypeId, false);
    }

    public string getIconName(int id) {
        return Proxy.userProxy.getItemName((ITEM_TYPE)BaseData.ArmyShopBaseMap[id].Type, BaseData.ArmyShopBaseMap[id].TypeId);
    }

    public bool isCommander() {
        return Model.armyVo.myCommander == 1;
    }

}
