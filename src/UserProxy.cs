using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;

/// <summary>
/// Proxy for UserView; state is kept in public fields that panels read directly, and the selected*
/// fields must be set before the request whose response consumes them.
/// </summary>
public class UserProxy : UIProxy<UserView> {
    /// <summary>
    /// Tab currently shown in the defeat-effect panel; starts on Exclusive.
    /// </summary>
    public UserDefeatEffectTabEnum selectUserDefeatEffectType = UserDefeatEffectTabEnum.Exclusive;

    //用户战斗泡泡，用户设置：selectedPerformance
    public int selectedPerformance;

    //用户所有的战斗泡泡
    public List<CommonBattleBubble> commonBattleBubbles = new List<CommonBattleBubble>();

    //id类型总集合
    private Dictionary<int, Dictionary<int,FightShowToolBaseVo>> type2FightShowToolBaseVos = new Dictionary<int,Dictionary<int,FightShowToolBaseVo> > ();

    //type默认id
    private Dictionary<int,FightShowToolBaseVo > type2DefaultFightShowToolBaseVo = new Dictionary<int,FightShowToolBaseVo>();

    //选择的气泡页
    public int selectedBubbleTab;
    /// <summary>
    /// Chat-box id chosen by the user; onChatBoxBuy overwrites it with the bought id, and
    /// onChatBoxIdSet copies it into the model and the cached base info.
    /// </summary>
    public int selectedBubble;

    public List<int> UserHeroHadEquipArr = new List<int>();

    /// <summary>
    /// Top-level tab used by rqstResponseInfo to decide which request, if any, to send.
    /// </summary>
    public UserTabEnum selectedTab;
    public UserTabSubEnum selectedTabSub;
    public UserHeadTabEnum selectedHeadTab;
    public int selectedHeadBgTab;
    /// <summary>
    /// Cached base info for the viewed uid; null until onUserInfoBase runs and again after
    /// resetResponse, so handlers writing into it (name, head, head box, chat box) expect it to be
    /// loaded.
    /// </summary>
    public UserInfoBaseResponse userInfoBaseResponse;
    public HonorScoreQueryResponse honorScoreQueryResponse;
    public HonorScoreLogQueryResponse honorScoreLogQueryResponse;//信誉积分
    /// <summary>
    /// Battle-info responses keyed by battle type, so switching back to an already loaded type
    /// needs no new request.
    /// </summary>
    public Dictionary<BATTLE_TYPE, UserInfoBattleResponse> battleType2UserInfoBattleResponse = new Dictionary<BATTLE_TYPE, UserInfoBattleResponse>();
    public UserInfoScoreResponse userInfoScoreResponse;
    public UserInfoHeroResponse userInfoHeroResponse;
    public AchievementLevelListResponse achievementLevelListResponse;
    
    /// <summary>
    /// User id whose profile is shown; set by show(uid) and passed to every profile request.
    /// </summary>
    public string uid;
    /// <summary>
    /// Battle type under which the next UserInfoBattle response is stored; it must not change
    /// between sending the request and receiving the reply, or the data is filed under the wrong
    /// key.
    /// </summary>
    public BATTLE_TYPE selectedBattleType;
    /// <summary>
    /// Battle records keyed by record id, filled by onUserInfoBattleRecord under selectedRecordId
    /// in the same way.
    /// </summary>
    public Dictionary<int, BattleRecord> id2BattleRecord = new Dictionary<int, BattleRecord>();
    public int selectedRecordId;
    public int selectedSkinId;
    /// <summary>
    /// Head image id the user picked; onHeadImageChange writes it into the model once the server
    /// confirms.
    /// </summary>
    public long selectedHead;
    /// <summary>
    /// Head box id; set by the caller or by onHeadBoxBuy, then applied by onHeadBoxChange.
    /// </summary>
    public int selectedHeadBg;
    /// <summary>
    /// New name typed by the user; onNameSet applies it after the server accepts, so it must be set
    /// before the name request is sent.
    /// </summary>
    public string changedName;
    public bool showHead;
    public int achievementPlayerLevel;

    public int achievementCount;

    public int achievementRank;

    /// <summary>
    /// Current achievement level; setTheAchievementLevelIdValue keeps it between 1 and 14.
    /// </summary>
    public int achievementLevelId = 1;
    public bool showNull;
    /// <summary>
    /// Display titles for each top-level tab, looked up by the view.
    /// </summary>
    public Dictionary<UserTabEnum, string> tabNames = new Dictionary<UserTabEnum, string>() {
        {UserTabEnum.data, "游戏数据"},
        {UserTabEnum.propInnerGame, "局内道具"},
        {UserTabEnum.battle, "对战资料"},
        {UserTabEnum.score, "游戏成绩"},
        {UserTabEnum.achievement, "成就"},
        {UserTabEnum.honor, "信誉积分"},
        {UserTabEnum.hero, "常用英雄"},
        {UserTabEnum.set, "设置"},
    };
    /// <summary>
    /// Display titles for sub-tabs.
    /// </summary>
    public Dictionary<UserTabSubEnum, string> tabSubNames = new Dictionary<UserTabSubEnum, string>() {
        {UserTabSubEnum.battleInfo, "综合资料"},
        {UserTabSubEnum.battleHistory, "历史战绩"},
        {UserTabSubEnum.setGame, "游戏设置"},
        {UserTabSubEnum.setPerformance, "战斗气泡"},
        {UserTabSubEnum.battleData, "游戏数据"},
        {UserTabSubEnum.defeatEffect, "击败特效"},
    };
    /// <summary>
    /// Gift ids that getItemIcon shows with the s_103 sprite instead of the generic gift icon.
    /// </summary>
    private List<int> skinGiftIds = new List<int>() { 4101, 4102, 4103, 4104 };

    

    

    

    //事件：初始化战斗动画类型
    private void initFightShowTool()
    {


        foreach (FightShowToolBaseVo fightShowToolBaseVo in BaseData.FightShowToolBaseMap.Values)
        {
            

            if (!type2FightShowToolBaseVos.ContainsKey(fightShowToolBaseVo.Type))
            {
                type2FightShowToolBaseVos.Add(fightShowToolBaseVo.Type, new Dictionary<int, FightShowToolBaseVo>());
            }
            
            // Later entries sharing a (Type, BubbleId) pair are dropped here, so the kept one
            // depends on the config map's enumeration order.
            if (!type2FightShowToolBaseVos[fightShowToolBaseVo.Type].ContainsKey(fightShowToolBaseVo.BubbleId))
            {
                
                if (fightShowToolBaseVo.IsDefault == 1 || fightShowToolBaseVo.ExpireTime != -1)
                {
                    
                    type2FightShowToolBaseVos[fightShowToolBaseVo.Type].Add(fightShowToolBaseVo.BubbleId, fightShowToolBaseVo);
                }

            }

            if (fightShowToolBaseVo.IsDefault == 1)
            {
                if (type2DefaultFightShowToolBaseVo.ContainsKey(fightShowToolBaseVo.Type))
                {
                    Debug.LogError("同类型存在相同的默认值！");

                }
                else {
                    type2DefaultFightShowToolBaseVo.Add(fightShowToolBaseVo.Type, fightShowToolBaseVo);

                }

            }

        }


    }

    /// <summary>
    /// Returns a new list with the grouped entries for type, one per BubbleId; an unknown type
    /// gives an empty list rather than null, and changing the list does not change the lookup.
    /// </summary>
    public List<FightShowToolBaseVo>  getFightShowToolBaseVos(int type)
    {
        List<FightShowToolBaseVo> fightShowToolBaseVos1 = new List<FightShowToolBaseVo>();
        if(type2FightShowToolBaseVos.ContainsKey(type))
        {
            foreach (FightShowToolBaseVo fightShowToolBaseVo in type2FightShowToolBaseVos[type].Values)
            {
                fightShowToolBaseVos1.Add(fightShowToolBaseVo);
            }

        }
        return fightShowToolBaseVos1;
    }

    /// <summary>
    /// Default config entry for a type, or null when initFightShowTool found none.
    /// </summary>
    public FightShowToolBaseVo getDefaultShowToolBaseVo(int type)
    {
        if (type2DefaultFightShowToolBaseVo.ContainsKey(type)) {
            return type2DefaultFightShowToolBaseVo[type];
        };
     
        return null;
    }

    //事件：初始化选中的气泡页,一进游戏就得初始化了，不然进入战斗资料页可能会出错
    public void initSelectedPerformance() {
        FightShowToolBaseVo fightShowToolBaseVo = getDefaultShowToolBaseVo(1);
        selectedPerformance = fightShowToolBaseVo.Id;
    }


    //获取气泡
    public CommonBattleBubble getCommonBattleBubble (int type,int id)
    {

        
        return commonBattleBubbles.Find((CommonBattleBubble a) => {
            return a.bubbleType == type && a.bubbleId == id;
        });
    }

    //请求战斗泡泡列表的回调事件和刷新界面的回调事件
    private void onBattleBubbleList(GameEventArgs e)
    {
        BattleBubbleListResponse battleBubbleListResponse = (e.data as Message).response.battleBubbleListResponse;

        commonBattleBubbles.Clear();

        using (List<CommonBattleBubble>.Enumerator enumerator = battleBubbleListResponse.list.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                CommonBattleBubble bubble = enumerator.Current;
                commonBattleBubbles.Add(bubble);
            }
        }

        if (view.userSetPerformancePanel.gameObject.activeInHierarchy)
        {
            view.userSetPerformancePanel.redraw();
        }

    }

    //请求礼包使用的回调事件和刷新礼包界面的回调，一个是前端必须用的，一个是战斗泡泡主界面的显示用的
    private void onBattleBubbleUse(GameEventArgs e)
    {
        BattleBubbleUseResponse battleBubbleUseResponse = (e.data as Message).response.battleBubbleUseResponse;

        Model.userVo.update(battleBubbleUseResponse.commonUpdate);

        //用了不是过期的东西
        if (battleBubbleUseResponse.isSale == false)
        {
   
            updateBattleBubble(battleBubbleUseResponse.commonBattleBubble);
        }
        //使用了过期的东西
        else {

            Proxy.rewardTipProxy.updateReward(battleBubbleUseResponse.commonUpdate);
            Proxy.rewardTipProxy.show();
        }





        if (view.userSetPerformancePanel.gameObject.activeInHierarchy)
        {
            view.userSetPerformancePanel.redraw();
        }
        if (view.userSetPerformancePanel.userSetPerformanceBuyPanel.gameObject.activeInHierarchy)
        {
            view.userSetPerformancePanel.userSetPerformanceBuyPanel.redraw();
        }
        if (view.userDefeatEffectPanel.gameObject.activeInHierarchy)
        {
            view.userDefeatEffectPanel.updateRightPanel();

            //会影响战斗泡泡主界面
            view.userDefeatEffectPanel.updateDefeatEffect(selectedPerformance);
        }
        if (view.userDefeatEffectPanel.userSetPerformanceBuyPanel.gameObject.activeInHierarchy)
        {
            view.userDefeatEffectPanel.userSetPerformanceBuyPanel.redraw();
        }
        



    }

    //请求出售气泡回调
    private void onBattleBubbleSale(GameEventArgs e)
    {
        BattleBubbleSaleResponse battleBubbleSaleResponse = (e.data as Message).response.battleBubbleSaleResponse;

        Model.userVo.update(battleBubbleSaleResponse.commonUpdate);
        Proxy.rewardTipProxy.updateReward(battleBubbleSaleResponse.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view.userSetPerformancePanel.gameObject.activeInHierarchy)
        {
            view.userSetPerformancePanel.redraw();
        }
        if (view.userSetPerformancePanel.userSetPerformanceBuyPanel.gameObject.activeInHierarchy)
        {
            view.userSetPerformancePanel.userSetPerformanceBuyPanel.redraw();
        }
        if (view.userDefeatEffectPanel.gameObject.activeInHierarchy)
        {
            view.userDefeatEffectPanel.updateRightPanel();
        }
        if (view.userDefeatEffectPanel.userSetPerformanceBuyPanel.gameObject.activeInHierarchy)
        {
            view.userDefeatEffectPanel.userSetPerformanceBuyPanel.redraw();
        }



    }

    //请求战斗泡泡气泡：BattleBubbleEquip
    private void onBattleBubbleEquip(GameEventArgs e)
    {
        BattleBubbleEquipResponse battleBubbleEquipResponse = (e.data as Message).response.battleBubbleEquipResponse;

        Model.battleVo.initCommonbattleBubble(battleBubbleEquipResponse.commonBattleBubbleList);



        if (view.userSetPerformancePanel.gameObject.activeInHierarchy)
        {
            view.userSetPerformancePanel.redraw();

        }
        else if(view.userDefeatEffectPanel.gameObject.activeInHierarchy)
        {
            //战斗泡泡主界面
            view.userDefeatEffectPanel.updateDefeatEffect(selectedPerformance); 
            //气泡列表
            view.userDefeatEffectPanel.updateRightPanel();
        }


    }

    /// <summary>
    /// Purchase chain: update currency, show the reward, merge the bought bubble, then send an
    /// equip request, whose reply is handled by onBattleBubbleEquip.
    /// </summary>
    private void onBattleBubbleBuy(GameEventArgs e)
    {
        BattleBubbleBuyResponse battleBubbleBuyResponse = (e.data as Message).response.battleBubbleBuyResponse;

        Model.userVo.update(battleBubbleBuyResponse.commonUpdate);

        Proxy.rewardTipProxy.updateReward(battleBubbleBuyResponse.commonUpdate);
        Proxy.rewardTipProxy.show();

        updateBattleBubble(battleBubbleBuyResponse.commonBattleBubble);

        //根据bubbleId得到装备英雄列表
        
        List<int> heroList = new  List<int>();

        using (Dictionary<int, FightShowToolBaseVo>.Enumerator enumerator = BaseData.FightShowToolBaseMap.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<int, FightShowToolBaseVo> keyValuePair = enumerator.Current;
                if (keyValuePair.Value.BubbleId == battleBubbleBuyResponse.commonBattleBubble.bubbleId)
                {
                    heroList.Add(keyValuePair.Value.LimitedHero);
                }
            }
        }

        new BattleBubbleEquipRqst(battleBubbleBuyResponse.commonBattleBubble.bubbleId, heroList).send();

    }

    //选择战斗泡泡
    public void selectPerformance(int id)
    {
        if (selectedPerformance == id)
        {
            return;
        }
        selectedPerformance = id;
        if (view.userSetPerformancePanel.gameObject.activeInHierarchy)
        {
            
            view.userSetPerformancePanel.redraw();

        }
        else if(view.userDefeatEffectPanel.gameObject.activeInHierarchy)
        {
            //战斗泡泡战斗
            view.userDefeatEffectPanel.updateDefeatEffect(id);
            view.userDefeatEffectPanel.updateRightPanel();
        }



    }

    


    //先有的，再增加的气泡
    private void updateBattleBubble(CommonBattleBubble commonBattleBubble)
    {
        CommonBattleBubble existingBubble = commonBattleBubbles.Find((CommonBattleBubble a) =>
        {
            return a.bubbleType == commonBattleBubble.bubbleType && a.bubbleId == commonBattleBubble.bubbleId ;
        });

        //增加新的气泡
        if (existingBubble == null)
        {
            commonBattleBubbles.Add(commonBattleBubble);
        }
        //修改过期时间
        else
        {
            existingBubble.expireTime = commonBattleBubble.expireTime;
            existingBubble.isBuy = commonBattleBubble.isBuy;
        }
        Model.battleVo.updateBattleBubble(commonBattleBubble);


    }

    /// <summary>
    /// Removes the owned bubble matching the given one's type and id; when none matches, Find
    /// yields null and the list is left as it was.
    /// </summary>
    public void removeExpireBubble(CommonBattleBubble commonBattleBubble)
    {
        CommonBattleBubble existingBubble = commonBattleBubbles.Find((CommonBattleBubble a) => {
            return a.bubbleType == commonBattleBubble.bubbleType && a.bubbleId == commonBattleBubble.bubbleId;
        });
        commonBattleBubbles.Remove(existingBubble);
    }

    //获取气泡时间
    public int getFightShowToolsExpireTimeId(int Id)
    {
        

        int expireTimeId = 0;

        if (BaseData.FightShowToolBaseMap[Id]!=null)
        {
            if (BaseData.FightShowToolBaseMap[Id].ExpireTime != -1)
            {
                expireTimeId = Id;
            }
            //是气泡皮肤则返回相对应的时间气泡Id
            else
            {
                using (Dictionary<int, FightShowToolBaseVo>.Enumerator enumerator = BaseData.FightShowToolBaseMap.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<int, FightShowToolBaseVo> keyValuePair = enumerator.Current;
                        if (keyValuePair.Value.BubbleId == BaseData.FightShowToolBaseMap[Id].BubbleId && keyValuePair.Value.Id != Id)
                        {

                            expireTimeId = keyValuePair.Value.Id;

                        }
                    }
                }

            }

        }

        return expireTimeId;



    }

    #region begin

    /// <summary>
    /// Stores the target uid before showing, so requests sent while the view opens use it.
    /// </summary>
    public void show(string uid) {
        this.uid = uid;
        show();
    }

    /// <summary>
    /// Registers every server-message handler after base initialisation, then builds the
    /// battle-bubble config lookups, which later calls to getFightShowToolBaseVos and
    /// getDefaultShowToolBaseVo depend on.
    /// </summary>
    protected override void init() {
        base.init();

        /*
         * 用户数据，用户设置
         */
        //修改用户名
        MsgManager.Instance.addEventListener(MSG.NameSet, onNameSet, 0);

        //换头像
        MsgManager.Instance.addEventListener(MSG.HeadImageChange, onHeadImageChange, 0);

        //换头像框
        MsgManager.Instance.addEventListener(MSG.HeadBoxChange, onHeadBoxChange, 0);

        //兑换码
        MsgManager.Instance.addEventListener(MSG.ExchangeCode, onExchangeCode, 0);

        //获取玩家基础信息
        MsgManager.Instance.addEventListener(MSG.UserInfoBase, onUserInfoBase, 0);

        //获取玩家对战信息
        MsgManager.Instance.addEventListener(MSG.UserInfoBattle, onUserInfoBattle, 0);

        //获取玩家成绩
        MsgManager.Instance.addEventListener(MSG.UserInfoScore, onUserInfoScore, 0);

        //获取玩家英雄信息
        MsgManager.Instance.addEventListener(MSG.UserInfoHero, onUserInfoHero, 0);

        //获取玩家历史战绩
        MsgManager.Instance.addEventListener(MSG.UserInfoBattleRecord, onUserInfoBattleRecord, 0);

        //获取物品数量
        MsgManager.Instance.addEventListener(MSG.ItemNumList, onItemNumList, 0);

        //获取物品数量
        MsgManager.Instance.addEventListener(MSG.ItemNum, onItemNum, 0);

        MsgManager.Instance.addEventListener(MSG.HeadImageBuy, onHeadImageBuy, 0);

        /*
         * 用户英雄
         */
        //皮肤更换
        MsgManager.Instance.addEventListener(MSG.SkinEquip, onSkinEquip, 0);

        //获取成就信息
        MsgManager.Instance.addEventListener(MSG.AchievementLevelList, onAchievementLevelList, 0);

        /*
         * 信誉积分
         */
        MsgManager.Instance.addEventListener(MSG.HonorScoreQuery, onHonorScoreQuery, 0);

        //获取日志信息
        MsgManager.Instance.addEventListener(MSG.HonorScoreLogQuery, onHonorScoreLogQuery, 0);

        //战斗泡泡
        MsgManager.Instance.addEventListener(MSG.BattleBubbleList, onBattleBubbleList, 0);

        MsgManager.Instance.addEventListener(MSG.BattleBubbleUse, onBattleBubbleUse, 0);

        MsgManager.Instance.addEventListener(MSG.BattleBubbleSale, onBattleBubbleSale,0);

        MsgManager.Instance.addEventListener(MSG.BattleBubbleEquip, onBattleBubbleEquip, 0);

        MsgManager.Instance.addEventListener(MSG.BattleBubbleBuy, onBattleBubbleBuy, 0);

        MsgManager.Instance.addEventListener(MSG.ChatBoxIdSet, onChatBoxIdSet, 0);

        MsgManager.Instance.addEventListener(MSG.HeadBoxBuy, onHeadBoxBuy, 0);

        MsgManager.Instance.addEventListener(MSG.ChatBoxBuy, onChatBoxBuy, 0);

        initFightShowTool();

        
    }

    /// <summary>
    /// Head-box purchase: updates currency, shows the reward, redraws or closes the head-box
    /// panels, then equips the bought box automatically, so onHeadBoxChange follows.
    /// </summary>
    private void onHeadBoxBuy(GameEventArgs e)
    {
        HeadBoxBuyResponse headBoxBuyResponse = (e.data as Message).response.headBoxBuyResponse;
        Model.userVo.update(headBoxBuyResponse.commonUpdate);

        Proxy.rewardTipProxy.updateReward(headBoxBuyResponse.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view.userDataPanel.userHeadBgPanel.gameObject.activeInHierarchy)
        {
            view.userDataPanel.userHeadBgPanel.redraw();
        }
        if (view.userDataPanel.userHeadBgPanel.userHeadBgConfirmPanel.gameObject.activeInHierarchy)
        {
            view.userDataPanel.userHeadBgPanel.userHeadBgConfirmPanel.hide();
        }

        //现在需要的操作，头像框换皮
        HeadBoxBuyRequest headBoxBuyRequest = NetManager.Instance.getRqstMessage(MSG.HeadBoxBuy).request.headBoxBuyRequest;
        selectedHeadBg = headBoxBuyRequest.id;

        new HeadBoxChangeRqst(selectedHeadBg).send();

    }

    /// <summary>
    /// Chat-box purchase, same pattern as head boxes: the id comes from the stored ChatBoxBuy
    /// request and is equipped at once through ChatBoxIdSetRqst, but no reward tip is shown.
    /// </summary>
    private void onChatBoxBuy(GameEventArgs e)
    {
        ChatBoxBuyResponse chatBoxBuyResponse = (e.data as Message).response.chatBoxBuyResponse;
        Model.userVo.update(chatBoxBuyResponse.commonUpdate);

        if (view.userDataPanel.userBubblePanel.gameObject.activeInHierarchy)
        {
            view.userDataPanel.userBubblePanel.redraw();
        }

        if (view.userDataPanel.userBubblePanel.userBubbleConfirmPanel.gameObject.activeInHierarchy)
        {
            view.userDataPanel.userBubblePanel.userBubbleConfirmPanel.hide();
        }

        ChatBoxBuyRequest chatBoxBuyRequest = NetManager.Instance.getRqstMessage(MSG.ChatBoxBuy).request.chatBoxBuyRequest;
        selectedBubble = chatBoxBuyRequest.id;

        new ChatBoxIdSetRqst(selectedBubble).send();
       

    }

    /// <summary>
    /// Server confirmation of the chat-box change; the new value comes from selectedBubble, not
    /// from the message, and is written to both the model and the cached base info.
    /// </summary>
    private void onChatBoxIdSet(GameEventArgs e)
    {
        Model.userVo.commonUser.chatBoxId = selectedBubble;
        userInfoBaseResponse.chatBoxId = selectedBubble;
        if (view.userDataPanel.gameObject.activeInHierarchy)
        {
            view.userDataPanel.redrawUserItem();
        }
        if (view.userDataPanel.userBubblePanel.gameObject.activeInHierarchy)
        {
            view.userDataPanel.userBubblePanel.redraw();
        }
    }

    /// <summary>
    /// Caches the honor score and redraws the honor panel if open.
    /// </summary>
    private void onHonorScoreQuery(GameEventArgs e) {
        this.honorScoreQueryResponse = (e.data as Message).response.honorScoreQueryResponse;

        if (this.view.userHonorPanel.gameObject.activeInHierarchy) {
            this.view.userHonorPanel.redraw();
        }
    }

    /// <summary>
    /// Caches the honor score log for the nested score panel.
    /// </summary>
    private void onHonorScoreLogQuery(GameEventArgs e) {
        this.honorScoreLogQueryResponse = (e.data as Message).response.honorScoreLogQueryResponse;

        if (this.view.userHonorPanel.userHonorScorePanel.gameObject.activeInHierarchy) {
            this.view.userHonorPanel.userHonorScorePanel.redraw();
        }
    }

    /// <summary>
    /// Pushes achievements and levels into Model.achievement2Vo, keeps the summary numbers, then
    /// works out the current level from the highest level whose reward is claimed (rewardState 1).
    /// </summary>
    private void onAchievementLevelList(GameEventArgs e) {
        AchievementLevelListResponse achievementLevelListResponse 
            = (e.data as Message).response.achievementLevelListResponse;
        Model.achievement2Vo.updataAchievement(achievementLevelListResponse.commonAchievement);
        Model.achievement2Vo.updataAchievementLevel(achievementLevelListResponse.commonAchievementLevel);
        
        this.achievementPlayerLevel = achievementLevelListResponse.playerLevel;
        this.achievementCount = achievementLevelListResponse.count;
        this.achievementRank = achievementLevelListResponse.rank;
        // 找到已领取的等级的后面一项即为当前等级
        if (Model.achievement2Vo.commonAchievementLevelList.Find(x => x.rewardState== 1) !=null)
        {
            // Sorts the model's list in place by level id so FindLast returns the highest claimed
            // level; other readers of that list see the new order.
            Model.achievement2Vo.commonAchievementLevelList.Sort(delegate (CommonAchievementLevel x, CommonAchievementLevel y) {
                return x.achievementLevelId.CompareTo(y.achievementLevelId);
            });
            setTheAchievementLevelIdValue(Model.achievement2Vo.commonAchievementLevelList.FindLast(x => x.rewardState == 1).achievementLevelId);
        }
        else
        {
            setTheAchievementLevelIdValue(0);

        }
        
        

        if (this.view.userAchievementPanel.gameObject.activeInHierarchy)
        {
            this.view.userAchievementPanel.redraw();
        }
    }

    /// <summary>
    /// Turns the highest claimed level into the current one: 0 or less gives 1, 1 to 13 give the
    /// next level (5 gives 6, 13 gives 14), 14 or more give 14.
    /// </summary>
    private void setTheAchievementLevelIdValue(int levelId)
    {
        achievementLevelId = levelId >= 14 ? 14 : levelId <= 0 ? 1 : levelId + 1;
    }

    /// <summary>
    /// Runs after the server accepts a rename: applies the commonUpdate, shows a tip, writes
    /// changedName into the model and cached base info, and counts the rename in nameSetCount.
    /// </summary>
    private void onNameSet(GameEventArgs e) {
        NameSetResponse nameSetResponse = (e.data as Message).response.nameSetResponse;
        Model.userVo.update(nameSetResponse.commonUpdate);

        Proxy.textTipProxy.addText("改名成功!");

        Model.userVo.commonUser.name = changedName;
        Model.userVo.nameSetCount++;
        userInfoBaseResponse.name = changedName;
        if (view.userDataPanel.gameObject.activeInHierarchy) {
            view.userDataPanel.redrawUserItem();
        }
    }

    /// <summary>
    /// Preselects the equipped skin of the first hero in the list, which after onUserInfoHero is
    /// the one with the highest proficiency; does nothing when the list is missing or empty.
    /// </summary>
    public void selectFirstHero() {
        if (userInfoHeroResponse != null && userInfoHeroResponse.list != null && userInfoHeroResponse.list.Count>0) {
            Proxy.userProxy.selectedSkinId = userInfoHeroResponse.list[0].equipSkinId;
        }
    }

    /// <summary>
    /// Applies selectedHead to the model and cached base info, redraws the panels, and clears the
    /// cached texture for Model.ptid so the new head is loaded.
    /// </summary>
    private void onHeadImageChange(GameEventArgs e) {
        Model.userVo.commonUser.headImage = selectedHead;
        userInfoBaseResponse.headImage = selectedHead;
        if (view.userDataPanel.gameObject.activeInHierarchy) {
            view.userDataPanel.redrawUserItem();
        }
        if (view.userDataPanel.userHeadPanel.gameObject.activeInHierarchy) {
            view.userDataPanel.userHeadPanel.redraw();
        }
        View.ui.clearTexture(Model.ptid);
    }

    /// <summary>
    /// Applies selectedHeadBg and dispatches BaseEvent.HeadBoxChange so listeners outside this
    /// proxy also refresh.
    /// </summary>
    private void onHeadBoxChange(GameEventArgs e) {
        Model.userVo.commonUser.headBoxId = selectedHeadBg;
        userInfoBaseResponse.headBoxId = selectedHeadBg;
        if (view.userDataPanel.gameObject.activeInHierarchy) {
            view.userDataPanel.redrawUserItem();
        }
        if (view.userDataPanel.userHeadBgPanel.gameObject.activeInHierarchy) {
            view.userDataPanel.userHeadBgPanel.redraw();
        }
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeadBoxChange, null));
    }

    /// <summary>
    /// Exchange-code reward: applies it to the model, shows it, and redraws the data panel.
    /// </summary>
    private void onExchangeCode(GameEventArgs e) {
        ExchangeCodeResponse exchangeCodeResponse = (e.data as Message).response.exchangeCodeResponse;
        Model.userVo.update(exchangeCodeResponse.commonUpdate);
        
        Proxy.rewardTipProxy.updateReward(exchangeCodeResponse.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view.userDataPanel.gameObject.activeInHierarchy) {
            view.userDataPanel.redraw();
        }
    }

    /// <summary>
    /// Caches the base-info response for the current uid and redraws the data panel if open.
    /// </summary>
    private void onUserInfoBase(GameEventArgs e) {
        UserInfoBaseResponse userInfoBaseResponse = (e.data as Message).response.userInfoBaseResponse;
        this.userInfoBaseResponse = userInfoBaseResponse;

        if (view.userDataPanel.gameObject.activeInHierarchy) {
            
            view.userDataPanel.redraw();
        }
    }

    /// <summary>
    /// Stores the reply under selectedBattleType, adding or replacing the entry.
    /// </summary>
    private void onUserInfoBattle(GameEventArgs e) {
        UserInfoBattleResponse userInfoBattleResponse = (e.data as Message).response.userInfoBattleResponse;

        if (!battleType2UserInfoBattleResponse.ContainsKey(selectedBattleType)) {
            battleType2UserInfoBattleResponse.Add(selectedBattleType, userInfoBattleResponse);
        }
        else {
            battleType2UserInfoBattleResponse[selectedBattleType] = userInfoBattleResponse;
        }

        if (view.userBattlePanel.gameObject.activeInHierarchy) {
            view.userBattlePanel.redraw();
        }
    }

    /// <summary>
    /// Caches the score response.
    /// </summary>
    private void onUserInfoScore(GameEventArgs e) {
        UserInfoScoreResponse userInfoScoreResponse = (e.data as Message).response.userInfoScoreResponse;
        this.userInfoScoreResponse = userInfoScoreResponse;

        if (view.userScorePanel.gameObject.activeInHierarchy) {
            view.userScorePanel.redraw();
        }
    }

    /// <summary>
    /// Caches the hero list, sorts it by proficiency from highest to lowest, then preselects the
    /// top hero's skin. List.Sort is not stable, so heroes with equal proficiency can end up in any
    /// order.
    /// </summary>
    private void onUserInfoHero(GameEventArgs e) {
        UserInfoHeroResponse userInfoHeroResponse = (e.data as Message).response.userInfoHeroResponse;
        this.userInfoHeroResponse = userInfoHeroResponse;

        this.userInfoHeroResponse.list.Sort(delegate(CommonInfoHero x, CommonInfoHero y) {
            int xValue = x.proficiency;
            int yValue = y.proficiency;
            if (xValue != yValue) {
                return yValue.CompareTo(xValue);
            }
            return 0;
        });

        selectFirstHero();
        if (view.userHeroPanel.gameObject.activeInHierarchy) {
            view.userHeroPanel.redraw();
        }
    }

    /// <summary>
    /// Caches the record under selectedRecordId; the shared battle record model is only updated and
    /// redrawn when the battle data view is active.
    /// </summary>
    private void onUserInfoBattleRecord(GameEventArgs e) {
        UserInfoBattleRecordResponse userInfoBattleRecordResponse = (e.data as Message).response.userInfoBattleRecordResponse;

        if (!id2BattleRecord.ContainsKey(selectedRecordId)) {
            id2BattleRecord.Add(selectedRecordId, userInfoBattleRecordResponse.record);
        }
        else {
            id2BattleRecord[selectedRecordId] = userInfoBattleRecordResponse.record;
        }

        if (View.battleDataView.gameObject.activeInHierarchy) {
            Model.battleRecordVo.updateRecord(userInfoBattleRecordResponse.record, uid);
            View.battleDataView.redraw();
        }
    }

    /// <summary>
    /// Replaces item counts with the server's values, then reads the outgoing request to see which
    /// item type was asked for and redraws only that type's panel; other types cause no redraw.
    /// </summary>
    private void onItemNumList(GameEventArgs e) {
        ItemNumListResponse itemNumListResponse = (e.data as Message).response.itemNumListResponse;
        Model.userVo.updateFinal(itemNumListResponse.itemList);

        ItemNumListRequest itemNumListRequest = NetManager.Instance.getRqstMessage(MSG.ItemNumList).request.itemNumListRequest;
        if (itemNumListRequest.ItemType == ITEM_TYPE.HEAD_IMAGE) {
            if (view.userDataPanel.userHeadPanel.gameObject.activeInHierarchy) {
                view.userDataPanel.userHeadPanel.redraw();
            }
        }
        else if (itemNumListRequest.ItemType == ITEM_TYPE.CHAT_BOX_ID) {
            if (view.userDataPanel.userBubblePanel.gameObject.activeInHierarchy) {
                view.userDataPanel.userBubblePanel.redraw();
            }
        }
        else if (itemNumListRequest.ItemType == ITEM_TYPE.BATTLE_BUBBLE) {
            if (view.userSetPerformancePanel.gameObject.activeInHierarchy)
            {
                view.userSetPerformancePanel.redraw();
            }
        }
    }

    /// <summary>
    /// Single-item version of onItemNumList, wrapping the one item in a list for updateFinal.
    /// </summary>
    private void onItemNum(GameEventArgs e) {
        ItemNumResponse itemNumResponse = (e.data as Message).response.itemNumResponse;
        Model.userVo.updateFinal(new List<CommonItem>() { itemNumResponse.item});
    }

    private void onHeadImageBuy(GameEventArgs e) {
        HeadImageBuyResponse headImageBuyResponse = (e.data as Message).response.headImageBuyResponse;
        Model.userVo.update(headImageBuyResponse.commonUpdate);
        if (view.userDataPanel.userHeadPanel.gameObject.activeInHierarchy) {
            view.userDataPanel.userHeadPanel.redraw();
        }
    }

    /// <summary>
    /// Applies the hero-list changes from a skin equip; no panel is redrawn here.
    /// </summary>
    private void onSkinEquip(GameEventArgs e) {
        SkinEquipResponse skinEquipResponse = (e.data as Message).response.skinEquipResponse;
        Model.userVo.update(skinEquipResponse.heroListUpdate);
    }

    /// <summary>
    /// Drops the cached profile data and records so rqstResponseInfo requests them again, and
    /// resets the battle type to ONE_VS_ALL. Honor, achievement and bubble data are left as they
    /// are.
    /// </summary>
    public void resetResponse() {
        userInfoBaseResponse = null;
        battleType2UserInfoBattleResponse.Clear();
        userInfoScoreResponse = null;
        userInfoHeroResponse = null;

        selectedBattleType = BATTLE_TYPE.ONE_VS_ALL;

        id2BattleRecord.Clear();
    }

    /// <summary>
    /// Battle info for the selected type, or null when not yet loaded.
    /// </summary>
    public UserInfoBattleResponse getUserInfoBattleResponse() {
        return battleType2UserInfoBattleResponse.ContainsKey(selectedBattleType) ? battleType2UserInfoBattleResponse[selectedBattleType] : null;
    }

    public BattleRecord getBattleRecord() {
        return id2BattleRecord.ContainsKey(selectedRecordId) ? id2BattleRecord[selectedRecordId] : null;
    }

    /// <summary>
    /// Requests the selected record only when it is not cached.
    /// </summary>
    public void rqstRecordInfo() {
        if (!id2BattleRecord.ContainsKey(selectedRecordId)) {
            new UserInfoBattleRecordRqst(selectedRecordId, uid).send();
        }
    }

    /// <summary>
    /// Requests data for the selected tab only when that tab's cache is empty, so switching tabs
    /// does not refetch. The set tab sends nothing, and tabs without a case, such as honor and
    /// achievement, are not requested here.
    /// </summary>
    public void rqstResponseInfo() {
        switch (selectedTab) {
            case UserTabEnum.data:
                if (userInfoBaseResponse == null) {
                    new UserInfoBaseRqst(uid).send();
                }
                break;
            case UserTabEnum.battle:
                if (!battleType2UserInfoBattleResponse.ContainsKey(selectedBattleType)) {
                    new UserInfoBattleRqst(uid, selectedBattleType).send();
                }
                break;
            case UserTabEnum.score:
                if (userInfoScoreResponse == null) {
                    new UserInfoScoreRqst(uid).send();
                }
                break;
            case UserTabEnum.hero:
                if (userInfoHeroResponse == null) {
                    new UserInfoHeroRqst(uid).send();
                }
                break;
            case UserTabEnum.set:

                break;
            //这里注意点，用于游戏内道具的指引
            case UserTabEnum.propInnerGame:
                
                //此时单独跳转到这个显示界面，前端请求协议
                if (selectedTabSub == UserTabSubEnum.setPerformance)
                {
                    new BaseRqst(MSG.BattleBubbleList).send();
                }
                else {
                    new BaseRqst(MSG.BattleBubbleList).send();
                }

                break;


        }
    }

    /// <summary>
    /// Overloads taking an int type and/or no item id cast or default to itemId 0 and forward to
    /// the full version.
    /// </summary>
    public bool costItemEnough(int itemType, int costCount, bool showTip = true) {
        return costItemEnough((ITEM_TYPE)itemType, 0, costCount, showTip);
    }

    public bool costItemEnough(int itemType, int itemId, int costCount, bool showTip = true)
    {
        return costItemEnough((ITEM_TYPE)itemType, itemId, costCount, showTip);
    }

    public bool costItemEnough(ITEM_TYPE itemType, int costCount, bool showTip = true) {
        return costItemEnough(itemType, 0, costCount, showTip);
    }
   

    /// <summary>
    /// True when the model holds at least costCount of the item. Otherwise returns false and, if
    /// showTip, shows a hint: diamonds open the recharge tip; other items open the exchange tip
    /// when an EasyConvertBaseVo matches both type and id, and otherwise show a not-enough text
    /// with the item name. Example: holding 3 and costing 5 returns false; holding 5 and costing 5
    /// returns true.
    /// </summary>
    public bool costItemEnough(ITEM_TYPE itemType, int itemId, int costCount, bool showTip=true) {
        int value = Model.userVo.getItemValue(itemType, itemId);
        if (value < costCount) {
            if (showTip)
            {
                if (itemType == ITEM_TYPE.DIAM)
                {
                    Proxy.rechargeTipProxy.show();
                }
                else {
                    EasyConvertBaseVo easyConvertBaseVo = null;
                    // All conversion entries are scanned without stopping, so the last match in
                    // enumeration order is used.
                    using (Dictionary<int, EasyConvertBaseVo>.ValueCollection.Enumerator enumerator = BaseData.EasyConvertBaseMap.Values.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            if (enumerator.Current.ItemType == (int)itemType && enumerator.Current.ItemId == itemId)
                            {
                                easyConvertBaseVo = enumerator.Current;
                            }
                        }
                    }
                    if (easyConvertBaseVo != null)
                    {
                        Proxy.exchangeTipProxy.show(easyConvertBaseVo);
                    }
                    else {
                        Proxy.textTipProxy.addText(string.Format("{0}不足！", getItemName(itemType, itemId)));
                    }
                }
                    
            }
           
            return false;
        }
        return true;
    }

    public string getItemName(CommonItem commonItem) {
        return getItemName(commonItem.ItemType, commonItem.ItemId);
    }

    /// <summary>
    /// Builds a text line from every gift entry of giftId, each as a leading space, the item name
    /// inside colour tag markup, then X and the count. Example: two entries with counts 3 and 1
    /// give " [FFD800FF]name[-]X3 [FFD800FF]name[-]X1". An empty gift gives an empty string.
    /// </summary>
    public string getGiftContent(int giftId) {
        string str = string.Empty;
        foreach (GiftBaseVo giftBaseVo in BaseData.GiftBaseMap[giftId]) {
            CommonItem item = new CommonItem();
            item.ItemId = giftBaseVo.ItemId;
            item.ItemType = (ITEM_TYPE)giftBaseVo.ItemType;
            item.ItemNum = giftBaseVo.ItemNum;
            str += string.Format(" [FFD800FF]{0}[-]X{1}", getItemName(item), item.ItemNum);
        }
        return str;
    }

    public string getItemName(ITEM_TYPE itemType) {
        return getItemName(itemType, 0);
    }

    /// <summary>
    /// Display name for an item. Fixed types return fixed text; hero, skin, medal, action tool,
    /// battle bubble and chat box names come from config by itemId; crystals and chips with itemId
    /// 0 use a generic name, otherwise the hero name plus a suffix. Unknown types, or ids missing
    /// from their config map, keep the initial default text.
    /// </summary>
    public string getItemName(ITEM_TYPE itemType, int itemId)
    {
        string result = "无";
        
        switch (itemType)
        {
            case ITEM_TYPE.COIN:
                result = "银币";
                break;
            case ITEM_TYPE.GOLD:
                result = "金币";
                break;
            case ITEM_TYPE.EXP:
                result = "经验";
                break;
            case ITEM_TYPE.MEDAL_MONEY:
                result = "勋章币";
                break;
            case ITEM_TYPE.HERO:
            case ITEM_TYPE.HERO_TEST:
            case ITEM_TYPE.HERO_TEST_DAY:
                {
                    HeroBaseVo heroBaseVo = BaseData.HeroBaseMap.ContainsKey(itemId) ? BaseData.HeroBaseMap[itemId] : null;
                    if (heroBaseVo != null)
                    {
                        result = heroBaseVo.Name;
                    }
                    break;
                }
            case ITEM_TYPE.SKIN:
            case ITEM_TYPE.SKIN_TEST:
                {
                    SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(itemId) ? BaseData.SkinIdBaseMap[itemId] : null;
                    if (skinIdBaseVo != null)
                    {
                        result = skinIdBaseVo.Name;
                    }
                    break;
                }
            case ITEM_TYPE.MEDAL_BAG:
                result = "勋章包";
                break;
            case ITEM_TYPE.MEDAL_ID:
                {
                    MedalBaseVo medalBaseVo = BaseData.MedalBaseMap.ContainsKey(itemId) ? BaseData.MedalBaseMap[itemId] : null;
                    if (medalBaseVo != null)
                    {
                        result = medalBaseVo.Name;
                    }
                    break;
                }
            case ITEM_TYPE.DIAM:
                result = "钻石";
                break;
            case ITEM_TYPE.GIFT:
                result = "礼包";
                break;
            case ITEM_TYPE.SUIPIAN:
                result = "碎片";
                break;
            case ITEM_TYPE.ITEM:
                {
                    ActionToolBaseVo actionToolBaseVo = BaseData.ActionToolBaseMap.ContainsKey(itemId) ? BaseData.ActionToolBaseMap[itemId] : null;
                    if (actionToolBaseVo != null)
                    {
                        result = actionToolBaseVo.Name;
                    }
                    break;
                }
            case ITEM_TYPE.RANK_SCORE:
                result = "军功";
                break;
            case ITEM_TYPE.MAX_RANK_SCORE:
                result = "段位";
                break;
            case ITEM_TYPE.HEAD_IMAGE:
                result = "头像";
                break;
            case ITEM_TYPE.HEAD_BOX_ID:
                result = "头像框";
                break;
            case ITEM_TYPE.MONTH_CARD:
                result = "月卡";
                break;
            case ITEM_TYPE.HERO_CRYSTAL:
                
                if (itemId == 0)
                {
                    result = "万能结晶";
                }
                else
                {
                    HeroBaseVo crystalHeroBaseVo = BaseData.HeroBaseMap.ContainsKey(itemId) ? BaseData.HeroBaseMap[itemId] : null;
                    if (crystalHeroBaseVo != null)
                    {
                        result = crystalHeroBaseVo.Name + "结晶";
                    }
                }
                break;
            case ITEM_TYPE.ARMY_CHANGE_NAME_CARD:
                result = "军队改名卡";
                break;
            case ITEM_TYPE.CHANGE_NAME_CARD:
                result = "改名卡";
                break;
            case ITEM_TYPE.LA_BA:
                result = "喇叭";
                break;
            case ITEM_TYPE.CHESSBOARD_DICE:
                result = "骰子";
                break;
            case ITEM_TYPE.BATTLE_BUBBLE:
                {
                    FightShowToolBaseVo fightShowToolBaseVo = BaseData.FightShowToolBaseMap.ContainsKey(itemId) ? BaseData.FightShowToolBaseMap[itemId] : null;
                    if (fightShowToolBaseVo != null) {
                        result = fightShowToolBaseVo.Name;
                    }
                    break;
                }
            case ITEM_TYPE.CHAT_BOX_ID:
                {
                    PictureFrameBaseVo pictureFrameBaseVo = BaseData.PictureFrameBaseMap.ContainsKey(itemId) ? BaseData.PictureFrameBaseMap[itemId] : null;
                    if (pictureFrameBaseVo != null)
                    {
                        result = pictureFrameBaseVo.Name;
                    }
                    break;
                }
            case ITEM_TYPE.HERO_CHIP:
                if (itemId == 0)
                {
                    result = "万能设计图";
                }
                else {
                    HeroBaseVo chipHeroBaseVo = BaseData.HeroBaseMap.ContainsKey(itemId) ? BaseData.HeroBaseMap[itemId] : null;
                    if (chipHeroBaseVo != null) {
                        result = chipHeroBaseVo.Name + "设计图";
                    }
                }
                break;



        }

        return result;
    }

    public string getItemIcon(CommonItem commonItem) {
        return getItemIcon(commonItem.ItemType, commonItem.ItemId);
    }

    public string getItemIcon(ITEM_TYPE itemType)
    {
        return getItemIcon(itemType, 0, false);
    }


    /// <summary>
    /// Sprite name for an item, falling back to "locked" for unhandled types. Currency-like types
    /// use "s_" plus the enum's integer value; ITEM and BATTLE_BUBBLE add "_" and the id; heroes,
    /// crystals and chips use their base skin's hero_ sprite, except id 0 for crystals and chips,
    /// which uses a fixed sprite. bubbleUseBig only affects chat boxes, choosing the large bubble
    /// sprite.
    /// </summary>
    public string getItemIcon(ITEM_TYPE itemType, int itemId, bool bubbleUseBig=false)
    {
        string result = "locked";
        
        switch (itemType)
        {
            case ITEM_TYPE.COIN:
            case ITEM_TYPE.GOLD:
            case ITEM_TYPE.MEDAL_MONEY:
            case ITEM_TYPE.DIAM:
            case ITEM_TYPE.CHANGE_NAME_CARD:
            case ITEM_TYPE.ARMY_CHANGE_NAME_CARD:
            case ITEM_TYPE.LA_BA:
            case ITEM_TYPE.CHESSBOARD_DICE:
                result = string.Format("s_{0}", (int)itemType);
                break;
            case ITEM_TYPE.SKIN:
            case ITEM_TYPE.SKIN_TEST:
                result = string.Format("hero_{0}", itemId);
                break;
            case ITEM_TYPE.ITEM:
            case ITEM_TYPE.BATTLE_BUBBLE:
                result = string.Format("s_{0}_{1}", (int)itemType, itemId);
                break;
            case ITEM_TYPE.GIFT:
                if (skinGiftIds.Contains(itemId)) {
                    result = "s_103";
                }
                else {
                    result = "gift";
                }
                        
                break;
            case ITEM_TYPE.HERO:
            case ITEM_TYPE.HERO_TEST:
            case ITEM_TYPE.HERO_TEST_DAY:
                result = string.Format("hero_{0}", Model.userVo.getBaseSkinId(itemId));
                break;
            case ITEM_TYPE.HERO_CRYSTAL:
                if (itemId == 0)
                {
                    result = "s_22_0";
                }
                else
                {
                    result = string.Format("hero_{0}", Model.userVo.getBaseSkinId(itemId));
                }
                break;
            case ITEM_TYPE.MEDAL_ID:
                {
                    MedalBaseVo medalBaseVo = BaseData.MedalBaseMap.ContainsKey(itemId) ? BaseData.MedalBaseMap[itemId] : null;
                    if (medalBaseVo != null)
                    {
                        // Medal icons come from the medal proxy by type and subtype; a medal id
                        // missing from config keeps "locked".
                        result = Proxy.medalProxy.getMedalIcon(medalBaseVo.Type, medalBaseVo.SubType);
                    }
                    break;
                }
            

            case ITEM_TYPE.HEAD_IMAGE:
                // Head image ids are offset by 1000 in the sprite name; for example, 1005 gives
                // "head_5".
                result = string.Format("head_{0}", itemId - 1000);
                break;
            case ITEM_TYPE.HEAD_BOX_ID:
                result = string.Format("headBg/headbg_{0}", itemId);
                break;
            case ITEM_TYPE.CHAT_BOX_ID:
                if (bubbleUseBig)
                {
                    result = string.Format("bubble{0}", itemId);
                }
                else
                {
                    result = string.Format("s_{0}_{1}", (int)itemType, itemId);
                }
                break;
            case ITEM_TYPE.SUIPIAN:
                result = string.Format("chip_{0}", itemId);
                break;
            case ITEM_TYPE.MONTH_CARD:
                result = "m_21";
                break;
            case ITEM_TYPE.HERO_CHIP:
                if (itemId == 0)
                {
                    result = "s_41_0";
                }
                else {

                    result = string.Format("hero_{0}", Model.userVo.getBaseSkinId(itemId));

                }
                break;


        }

        return result;
    }

    /// <summary>
    /// Skill ids from 2000 to 2999 share an icon: the part above 2000 is divided by 10 and added
    /// back to 2000, so 2153 gives 153 / 10 = 15 and "b_skill_2015". Other ids are used as they
    /// are.
    /// </summary>
    public string getSkillIcon(int skillID)
    {
        int num = (skillID >= 2000 && skillID < 3000) ? (2000 + skillID % 2000 / 10) : skillID;
        return string.Format("b_skill_{0}", num);
    }

    public bool isNameLegal(string strName) {
        bool result = false;

        char[] array = strName.ToCharArray();
        foreach (char c in array) {
            if (System.Text.RegularExpressions.Regex.IsMatch(c.ToString(), @"^[\u4e00-\u9fa5a-zA-Z0-9]$")) {
                result = true;
                break;
            }
        }

        if (!result) {
            Proxy.textTipProxy.addText("至少一个汉字或者英文或者数字!");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Ids of picture frames matching both baseType and type, in the config map's enumeration
    /// order.
    /// </summary>
    public List<int> getPictureFrameIdList(int baseType, int type) {
        List<int> list = new List<int>();
        foreach (PictureFrameBaseVo pictureFrameBaseVo in BaseData.PictureFrameBaseMap.Values) {
            if (pictureFrameBaseVo.BaseType == baseType && pictureFrameBaseVo.Type == type) {
                list.Add(pictureFrameBaseVo.Id);
            }
        }
        return list;
    }

    /// <summary>
    /// An owned frame (count above 0) is never locked. An unowned one starts locked; its lock
    /// conditions are checked in order, where 1 compares VIP level, 2 compares the highest arena
    /// rank and 3 requires a skin to be bought, and the loop stops at the first unmet one. So the
    /// frame is unlocked only when every condition of those kinds is met; other kinds leave the
    /// result unchanged, and an empty list leaves it locked. Example: VIP needed 3 with level 5,
    /// then rank needed 10 with best 8, ends locked.
    /// </summary>
    public bool isPictureFrameLocked(ITEM_TYPE itemType, int headBoxId)
    {
        bool result = false;
        int itemValue = Model.userVo.getItemValue(itemType, headBoxId);
        if (itemValue <= 0)
        {
            result = true;
            PictureFrameBaseVo pictureFrameBaseVo = BaseData.PictureFrameBaseMap[headBoxId];
            IList<LockConBaseVo> list = BaseData.LockConBaseMap[pictureFrameBaseVo.LockId];
            foreach (LockConBaseVo lockConBaseVo in list)
            {
                switch (lockConBaseVo.LockCon)
                {
                    case 1:
                        if (Model.userVo.commonUser.vipLevel < lockConBaseVo.LockNum)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    case 2:
                        if (Model.userVo.commonArenaUser.MaxRankId < lockConBaseVo.LockNum)
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    case 3:
                        if (!Model.userVo.isSkinBuy(lockConBaseVo.LockNum))
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                }
                if (result)
                {
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Diamond price of a frame, taken from its lock conditions of kind 9; the last such entry
    /// wins, and null means the frame has no diamond price.
    /// </summary>
    public BaseCostItemVo getPictureFrameBaseCostItemVo(int headBoxId) {
        BaseCostItemVo baseCostItemVo = null;
        PictureFrameBaseVo pictureFrameBaseVo = BaseData.PictureFrameBaseMap[headBoxId];
        IList<LockConBaseVo> list = BaseData.LockConBaseMap[pictureFrameBaseVo.LockId];
        foreach (LockConBaseVo lockConBaseVo in list) {
            if (lockConBaseVo.LockCon == 9) {
                baseCostItemVo = new BaseCostItemVo(ITEM_TYPE.DIAM, lockConBaseVo.LockNum);
            }
        }
        return baseCostItemVo;
    }
    #endregion
}
