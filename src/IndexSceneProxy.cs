/*
 * Keeps index-scene state shared by several views and reacts to server messages and model events
 * registered in init. onLogin caches the login response, notices, first-recharge and limit-box
 * state, then sends follow-up requests. Later messages overwrite those cached fields and redraw
 * the view or its chat, first-recharge and limit-box panels, mostly only while they are active. It
 * also answers queries: whether a battle type is open by configured day and time windows or by
 * level and rank, whether a limited-time activity meets its open level, and whether every item of
 * a collection activity is owned. onDoubleBuffNotify and bActivityOrFuncCheckLvOpenAfterTime read
 * loginResponseData directly, so onLogin must run first.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class IndexSceneProxy : UIProxy<IndexSceneView>
{
    /// <summary>
    /// Holds the chat tab currently shown. onChatList switches it when a list for another handled
    /// tab arrives.
    /// </summary>
    public protocol.CHAT_Type selectedChatTab;

    public int selectedChatTip;

    public CommonFirstRecharge commonFirstRecharge;

    public BattleTypeInfoResponse battleTypeInfoResponse;

    public List<CommonNoticeGg> commonNoticeGgList;

    /// <summary>
    /// Holds the notice ids already passed through showBroadSystem. This class only adds to it.
    /// </summary>
    List<int> playedNoticeGgList;

    /// <summary>
    /// Holds hex color strings, read by getChatColor through an offset index.
    /// </summary>
    string[] chatColors;

    /// <summary>
    /// Set by the my-user item's limit-time handler. Once set, it hides the limit-time button and
    /// its countdown.
    /// </summary>
    public bool ifTheLimitTimeRewardGet;

    public protocol.LoginResponse loginResponseData;

    public Dictionary<protocol.CHAT_Type, string> chatTabNames;

    public List<protocol.CHAT_INFO_TYPE> showInfoTypes;

    public bool showedFirstRecharge = false;

    public LimitBoxGetResponse limitBoxGetResponse;

    /// <summary>
    /// The default open level for limited-time activities that have no OpenLvBaseMap entry of their
    /// own. It is filled in init.
    /// </summary>
    private int _limitActivityOpenBaseLv;

    /// <summary>
    /// Set in onLimitBoxGet when the box maxId changes. This class never resets it.
    /// </summary>
    public bool needShowLimitBox = false;

    public IndexSceneProxy()
    {
        commonNoticeGgList = new List<CommonNoticeGg>();
        playedNoticeGgList = new List<int>();
        chatColors = new string[] { "ffffff", "0096ff", "0068f5", "9B15FF", "c500d7", "a41c3c", "ffffff", "ffffff", "ffffff", "ab4c00", "020202", "ffe583", "422e81", "f4ff40", "f4ff40", "24211e", "fcff29", "ffffff", "ffffff" };
        // Only the chat types keyed here are handled by onChatAsyn and onChatList. Events for any
        // other type are ignored.
        chatTabNames = new Dictionary<protocol.CHAT_Type, string>()
        {
            {protocol.CHAT_Type.WORLD, "综合"},
            {protocol.CHAT_Type.ARMY_, "军队"}
        };
        showInfoTypes = new List<protocol.CHAT_INFO_TYPE>() { protocol.CHAT_INFO_TYPE.NORMAL_, protocol.CHAT_INFO_TYPE.SYSTEM, protocol.CHAT_INFO_TYPE.TEAM_APPLY };

    }

    protected override void init()
    {
        base.init();

        MsgManager.Instance.addEventListener(protocol.MSG.Login, onLogin);
        MsgManager.Instance.addEventListener(protocol.MSG.NoticeGet, onNoticeGet);
        MsgManager.Instance.addEventListener(protocol.MSG.LuckBroadcast, onLuckBroadcast);
        MsgManager.Instance.addEventListener(protocol.MSG.FirstRechargeReward, onFirstRechargeReward);
        MsgManager.Instance.addEventListener(protocol.MSG.Recharge, onRecharge);
        MsgManager.Instance.addEventListener(protocol.MSG.BattleTypeInfo, onBattleTypeInfo);
        MsgManager.Instance.addEventListener(protocol.MSG.DoubleBuffNotify, onDoubleBuffNotify);
        MsgManager.Instance.addEventListener(protocol.MSG.LimitBoxGet, onLimitBoxGet);

        Model.eventManager.addEventListener(BaseEvent.ChatAsyn, onChatAsyn);
        Model.eventManager.addEventListener(BaseEvent.ChatList, onChatList);
        Model.eventManager.addEventListener(BaseEvent.AddBlack, onAddBlack);
        Model.eventManager.addEventListener(BaseEvent.RemoveBlack, onRemoveBlack);
        Model.eventManager.addEventListener(BaseEvent.OnlineDurationUpdate, onOnlineDurationUpdate);
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        MsgManager.Instance.addEventListener(protocol.MSG.LimitBoxInfo, onLimitBoxInfo);

        // It takes the first OpenLvBaseMap entry with Type 2 and SubType 0. If there is none, the
        // field stays 0 and the fallback level check in bLimitActivityMeetOpenLv always passes.
        foreach (var item in BaseData.OpenLvBaseMap)
        {
            if (item.Value.Type == 2 && item.Value.SubType == 0)
            {
                _limitActivityOpenBaseLv = item.Value.Lv;
                break;
            }
        }
    }

    void onLogin(GameEventArgs e)
    {
        protocol.LoginResponse m = (e.data as protocol.Message).response.loginResponse;
        // The notice list, first-recharge state and limit-box state all come from the login
        // response and replace any earlier values.
        commonNoticeGgList = m.noticeGetResp.commonNoticeGgList;
        commonFirstRecharge = m.commonFirstRecharge;
		limitBoxGetResponse = m.limitBoxState;
        loginResponseData = m;
        //英雄血战常规请求
        new BaseRqst(MSG.ClientJsonGetHeroBattle).send();
        new BaseRqst(MSG.FriendList).send();
        new BaseRqst(MSG.ClientJsonGetLuckRecharge).send();
        new BaseRqst(MSG.MysteryStoreInfo).send();
        //生死決常规请求
        if(Constant.competitionVer == 1)
        {
            new BaseRqst(MSG.CompetitionFinalNotifyInfo).send();
        }

        // The chat panel may not exist yet at login, so both the view and the panel are
        // null-checked before the QQ text is refreshed.
        if (view != null && view.indexSceneChatPanel != null)
        {
            view.indexSceneChatPanel.updateQQInfoStr();
        }
    }

    void onNoticeGet(GameEventArgs e)
    {
        protocol.NoticeGetResponse m = (e.data as protocol.Message).response.noticeGetResponse;
        // The red tips are updated and the notice list replaced before showBroadSystem marks the
        // new ids. The welfare area is redrawn only while the view is active.
        Model.redTipVo.update(m);
        commonNoticeGgList = m.commonNoticeGgList;
        showBroadSystem();
        if (view.gameObject.activeInHierarchy)
        {
            view.redrawWelfare();
        }
    }
    
    void onLuckBroadcast(GameEventArgs e)
    {
        
    }

    void onFirstRechargeReward(GameEventArgs e)
    {
        protocol.FirstRechargeRewardResponse m = (e.data as protocol.Message).response.firstRechargeRewardResponse;
        // The gift index comes from the outgoing request NetManager keeps for this message. The
        // end time comes from the response.
        protocol.FirstRechargeRewardRequest request = (NetManager.Instance.getRqstMessage(protocol.MSG.FirstRechargeReward).request.firstRechargeRewardRequest as protocol.FirstRechargeRewardRequest);
        commonFirstRecharge.giftIndex = request.index;
        commonFirstRecharge.limitDisEndTime = m.limitDisEndTime;
       
        Model.userVo.update(m.commonUpdate);
        Model.userVo.update(m.userLevelUpdate);
        Proxy.rewardTipProxy.updateReward(m.commonUpdate);
        Proxy.rewardTipProxy.show();

		System.TimeSpan timeSpan = Proxy.timeProxy.getTimeSpan(commonFirstRecharge.limitDisEndTime);
        // After the rewards are shown, the limit-time panel opens only if skin 17 is not owned and
        // the new end time is still in the future.
        if(!Model.userVo.isSkinExist(17) && timeSpan.TotalSeconds > 0)
        {
            View.indexSceneView.indexSceneLimitTimePanel.show();
        }
    }

    void onRecharge(GameEventArgs e)
    {
       protocol.RechargeResponse m = (e.data as protocol.Message).response.rechargeResponse;
       // The first-recharge state is replaced from the response. The panel is redrawn only while
       // it is open.
       commonFirstRecharge = m.commonFirstRecharge;
       
       Model.userVo.update(m.commonUpdate);
       if(view.indexSceneFirstRechargePanel.gameObject.activeInHierarchy)
       {
           view.indexSceneFirstRechargePanel.redraw();
       }
        Model.userVo.commonUser.rmb = m.rmb;
        Model.userVo.commonUser.vipLevel = m.vipLevel;
        View.indexSceneView.redrawAllUpGrade();
        // The my-user item is redrawn directly here. It also listens for the Recharge event
        // dispatched next, so an active item redraws twice.
        View.indexSceneView.indexSceneMyUserItem.updateData(new IndexSceneMyUserItemVo());
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.Recharge, null));
    }

    void onBattleTypeInfo(GameEventArgs e)
    {
        battleTypeInfoResponse = (e.data as protocol.Message).response.battleTypeInfoResponse;
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.BattleTypeInfo, null));
    }

    void onChatAsyn(GameEventArgs e)
    {
        // This payload is the ChatAsynResponse itself, not a protocol.Message wrapper.
        protocol.ChatAsynResponse m = e.data as protocol.ChatAsynResponse;

        if(!chatTabNames.ContainsKey(m.chatType))
        {
            return;
        }

        if (view.indexSceneChatPanel.gameObject.activeInHierarchy)
        {
            view.indexSceneChatPanel.redrawInfoGrid();
            // The grid is reset only for the player's own messages, after the redraw.
            if(m.chatInfo.uid.Equals(Model.userVo.uid))
            {
                view.indexSceneChatPanel.resetInfoGrid();
            }
        }
        // A gold horn is shown only if the sender is not blacklisted and the chat panel is active.
        if (!Proxy.chatProxy.isBlack(m.chatInfo) && m.chatInfo.hornType == protocol.HORN_Type.GOLD_HORN)
        {
            if(view.indexSceneChatPanel.gameObject.activeInHierarchy)
            {
                view.indexSceneChatPanel.showHorn(m.chatInfo);
            }
        }
    }

    void onChatList(GameEventArgs e)
    {
        // The payload is a CHAT_Type. The same tab gets only an info redraw; another handled tab
        // becomes selected and gets a full redraw and a grid reset.
        protocol.CHAT_Type m = (protocol.CHAT_Type)e.data;
        
        if(!chatTabNames.ContainsKey(m))
        {
            return;
        }

        if (view.indexSceneChatPanel.gameObject.activeInHierarchy)
        {
            if (m == selectedChatTab)
            {
                view.indexSceneChatPanel.redrawInfo();
            }
            else
            {
                selectedChatTab = m;
                view.indexSceneChatPanel.redraw();
                view.indexSceneChatPanel.resetInfoGrid();
            }
        }
    }

    void onAddBlack(GameEventArgs e)
    {
        if (view.indexSceneChatPanel.gameObject.activeInHierarchy)
        {
            view.indexSceneChatPanel.redrawInfo();
        }
    }
    
    void onRemoveBlack(GameEventArgs e)
    {
        if (view.indexSceneChatPanel.gameObject.activeInHierarchy)
        {
            view.indexSceneChatPanel.redrawInfo();
        }
    }

    void onOnlineDurationUpdate(GameEventArgs e)
    {
        // This checks activeSelf, unlike the activeInHierarchy checks used elsewhere in this
        // class.
        if (view.gameObject.activeSelf)
        {
            view.redrawOnlineDuration();
        }
    }

    public bool isBattleOpen(protocol.BATTLE_TYPE battleType)
    {
        // OpenTime holds entries separated by ';', each in the form "days#times". For example,
        // "weekend#10:00-12:00;3#all" is open on Saturday or Sunday from 10:00 to 11:59, or all
        // day Wednesday. The first entry matching both day and time returns true. Each entry must
        // contain '#', and the battle type must be a key of OpenBaseMap.
        OpenBaseVo openBaseVo = BaseData.OpenBaseMap[(int)battleType];
        string[] openTimeArray = openBaseVo.OpenTime.Split(';');
        for (int i = 0; i < openTimeArray.Length; i++)
        {
            string openDay = openTimeArray[i].Split('#')[0];
            string openTime = openTimeArray[i].Split('#')[1];
            if (isDay(openDay) && isTime(openTime))
            {
                return true;
            }
        }
        return false;
    }

    public bool isBattleLevelOpen(protocol.BATTLE_TYPE battleType)
    {
        OpenBaseVo openBaseVo = BaseData.OpenBaseMap[(int)battleType];
        // A level below Lv closes the battle. A rank requirement applies only when RankBaseMap has
        // an entry for RankId; then a rank score below Num also closes it.
        if (Model.userVo.commonUser.level < openBaseVo.Lv)
        {
            return false;
        }
        RankBaseVo rankBaseVo = BaseData.RankBaseMap.ContainsKey(openBaseVo.RankId) ? BaseData.RankBaseMap[openBaseVo.RankId] : null;
        if (rankBaseVo != null && Model.userVo.commonArenaUser.RankScore < rankBaseVo.Num)
        {
            return false;
        }
        return true;
    }

    bool isDay(string strDay)
    {
        System.DateTime now = Proxy.timeProxy.getNowDateTime();

        // Day tokens are separated by commas and any match returns true. Numeric tokens are
        // compared with DayOfWeek, where Sunday is 0 and Saturday is 6, so "1,5" means Monday or
        // Friday. A token that is neither a keyword nor a number makes int.Parse throw.
        string[] dayArray = strDay.Split(',');
        for (int i = 0; i < dayArray.Length; i++)
        {
            string strType = dayArray[i];
            switch (strType)
            {
                case "weekday":
                    if (now.DayOfWeek != System.DayOfWeek.Saturday && now.DayOfWeek != System.DayOfWeek.Sunday)
                    {
                        return true;
                    }
                    break;
                case "weekend":
                    if (now.DayOfWeek == System.DayOfWeek.Saturday || now.DayOfWeek == System.DayOfWeek.Sunday)
                    {
                        return true;
                    }
                    break;
                case "holiday":
					if (Proxy.timeProxy.isHoliday(now))
					{
						return true;
					}
                    break;
                case "everyday":
                    return true;
                default:
                    if ((int)now.DayOfWeek == int.Parse(strType))
                    {
                        return true;
                    }
                    break;
            }
        }
        return false;
    }


    bool isTime(string strTime)
    {
        // "all" matches at any hour. Every other comma-separated token is treated as a range by
        // isHour.
        string[] timeArray = strTime.Split(',');
        for (int i = 0; i < timeArray.Length; i++)
        {
            string time = timeArray[i];
            switch (time)
            {
                case "all":
                    return true;
                default:
                    if (isHour(time))
                    {
                        return true;
                    }
                    break;
            }
        }
        return false;
    }

    bool isHour(string time)
    {
        System.DateTime now = Proxy.timeProxy.getNowDateTime();
        // The range format is "HH:MM-HH:MM", with the start inclusive and the end exclusive,
        // compared by hour and then minute. For example, "20:00-22:00" matches at 21:59 but not at
        // 22:00.
        string[] timeStartEndArray = time.Split('-');
        string timeStart = timeStartEndArray[0];
        string timeEnd = timeStartEndArray[1];
        string[] strTimeStartArray = timeStart.Split(':');
        string[] strTimeEnd = timeEnd.Split(':');
        if (now.Hour > int.Parse(strTimeStartArray[0]) || (now.Hour == int.Parse(strTimeStartArray[0]) && now.Minute >= int.Parse(strTimeStartArray[1])))
        {
            if (now.Hour < int.Parse(strTimeEnd[0]) || (now.Hour == int.Parse(strTimeEnd[0]) && now.Minute < int.Parse(strTimeEnd[1])))
            {
                return true;
            }
        }
        return false;
    }

    public bool showNewTip()
    {
        //势力战比较等级和排位积分

        OpenBaseVo openBaseVo = BaseData.OpenBaseMap[7];
        // This reads OpenBaseMap entry 7. It returns true when the player fails its level or rank
        // requirement, the reverse of the checks in isBattleLevelOpen.
        RankBaseVo rankBaseVo = BaseData.RankBaseMap.ContainsKey(openBaseVo.RankId) ? BaseData.RankBaseMap[openBaseVo.RankId] : null;
        return Model.userVo.commonUser.level < openBaseVo.Lv || (rankBaseVo != null && Model.userVo.commonArenaUser.RankScore < rankBaseVo.Num);
    }

    public void showBroadSystem()
    {
        // Notices whose id is not yet recorded are gathered, then their ids are recorded. A
        // duplicate id within one list is recorded only once.
        List<CommonNoticeGg> unplayedNoticeGgList = new List<CommonNoticeGg>();
        for (int i = 0;i < commonNoticeGgList.Count; ++i)
        {
            protocol.CommonNoticeGg notice = commonNoticeGgList[i];
            if (!playedNoticeGgList.Contains(notice.id))
            {
                unplayedNoticeGgList.Add(notice);
            }
        }

        for(int i = 0; i < unplayedNoticeGgList.Count; ++i)
        {
            protocol.CommonNoticeGg notice = unplayedNoticeGgList[i];
            if (!playedNoticeGgList.Contains(notice.id))
            {
                playedNoticeGgList.Add(notice.id);
            }
        }
    }

    public Color getChatColor(int index)
    {
        // Index 0 maps to entry 0. Other indices are shifted down by 199, so 200 maps to entry 1
        // and 218 to entry 18. A shifted index at or beyond the array length keeps the default
        // string.
        int colorIndex = index != 0 ? index - 199 : index;
        string val = "ffffff";
        if (chatColors.Length > colorIndex)
        {
            val = chatColors[colorIndex];
        }
        return Utils.hexToColor(val);
    }

    void onTiming(GameEventArgs e)
    {
        // This does nothing until login data exists. Each positive double-buff countdown drops by
        // 1 per Timing event and stops at 0.
        if(loginResponseData != null)
        {
            for (int i = 0; i < loginResponseData.doubleBuffCountdownList.Count;  ++i)
            {
                if(loginResponseData.doubleBuffCountdownList[i] > 0)
                {
                    loginResponseData.doubleBuffCountdownList[i] = loginResponseData.doubleBuffCountdownList[i] - 1;
                }
            }
        }
    }
    /// <summary>
    /// 限时活动开关
    /// </summary>
    /// <param name="e"></param>
    void onFeatureTime(GameEventArgs e)
    {
        // The payload is the feature key. The button is updated only while the index view is
        // active.
        protocol.FEATURE_TIME_KEY key = (protocol.FEATURE_TIME_KEY)e.data;
        if (View.indexSceneView.gameObject.activeInHierarchy)
            View.indexSceneView.UpdateLimitActivityBtn(key, true);
    }
    void onDoubleBuffNotify(GameEventArgs e)
    {
        protocol.DoubleBuffNotifyResponse bufferResponse = (e.data as protocol.Message).response.doubleBuffNotifyResponse;

        // Only buff types 0 and 1 are handled. Each one overwrites the login-list countdown that
        // onTiming decrements; any other type is ignored.
        switch (bufferResponse.buffType)
        {
            case 0:
                loginResponseData.doubleBuffCountdownList[0] = bufferResponse.countdown;
                break;
            case 1:
                loginResponseData.doubleBuffCountdownList[1] = bufferResponse.countdown;
                break;
        }
    }

    void onLimitBoxGet(GameEventArgs e)
    {
        var data = (e.data as protocol.Message).response.limitBoxGetResponse;
        // The flag is raised only when the new maxId is non-zero, earlier state exists and maxId
        // differs. For example, 3 followed by 4 sets it. The first response after a null state
        // does not.
        if (data.maxId != 0 && limitBoxGetResponse != null && data.maxId != limitBoxGetResponse.maxId)
        {
            needShowLimitBox = true;
        }
        limitBoxGetResponse = data;
        if (view.gameObject.activeInHierarchy)
        {
            view.redrawLimitTimeBox();
        }
    }

    void onLimitBoxInfo(GameEventArgs e)
    {
		protocol.LimitBoxInfoResponse limitBoxInfoResponse = (e.data as protocol.Message).response.limitBoxInfoResponse;
		// The limit-box panel opens directly with the response data, with no activity check on the
		// view.
		view.indexSceneLimitTimeBoxPanel.show(limitBoxInfoResponse);
    }

    /// <summary>
    /// 返回0:活动结束或者非收集类型，返回1：玩家没有获取全部道具，返回2：玩家已获取全部道具
    /// </summary>
    /// <param name="activityId"></param>
    /// <returns></returns>

    public int checkIfLimitActivityHadGetItem(int activityId)
    {
        // Only the first entry whose param equals activityId is used. If its IsClose is not 1, the
        // break leads to 0, and no match also gives 0.
        foreach (var eventTypeBaseVoItem in BaseData.EventTypeBaseMap)
        {
            if (eventTypeBaseVoItem.Value.param == activityId)
            {
                if (eventTypeBaseVoItem.Value.IsClose == 1)
                {
                    //字段SpecialNotice根据配置解析获取需要收集的总道具数
                    List<protocol.CommonItem> limitActivityItemTotalList = new List<CommonItem>();
                    // SpecialNotice is read as "type,id;type,id", for example "3,1001;3,1002".
                    // Parts without exactly two fields are skipped. An empty list leaves ifGetAll
                    // true and returns 2.
                    string[] totalItemArray = eventTypeBaseVoItem.Value.SpecialNotice.Split(';');
                    for (int i = 0; i < totalItemArray.Length; i++)
                    {
                        string[] item = totalItemArray[i].Split(',');
                        if (item.Length == 2)
                        {
                            protocol.CommonItem commonItem = new protocol.CommonItem();
                            commonItem.ItemType = (protocol.ITEM_TYPE)int.Parse(item[0]);
                            commonItem.ItemId = int.Parse(item[1]);
                            limitActivityItemTotalList.Add(commonItem);
                        }
                    }
                    //检测此类奖励玩家是否全部获得
                    bool ifGetAll = true;
                    for (int i = 0; i < limitActivityItemTotalList.Count; i++)
                    {
                        if (!Model.userVo.checkIfItemExist(limitActivityItemTotalList[i].ItemType, limitActivityItemTotalList[i].ItemId))
                        {
                            ifGetAll = false;
                            break;
                        }
                    }
                    if (ifGetAll)
                    {
                        return 2;
                    }
                    return 1;
                }
                break;
            }
        }
        return 0;
    }

    //检测限时活动是否满足开启等级
    //第一检测注册时间，在2020年5月29日6点之后的情况
    //第二检查限时活动开放基础是否有配置活动
    //第三检查玩家等级是否满足
    //如果没有配置则按限时活动默认开放等级判断
    public bool bLimitActivityMeetOpenLv(FEATURE_TIME_KEY featureTimeKey)
    {
        // These two keys return true before any time or level check.
        if (featureTimeKey == FEATURE_TIME_KEY.EVERY_CHARGE_ACTION || featureTimeKey == FEATURE_TIME_KEY.ARROW_DRAW)
        {//单笔充值与箭神天降活动不需要等级限制进行隐藏
            return true;
        }

        bool bLimitActivityOpen = false;
        // Players registered up to the cutoff pass without any level check. After it, the
        // activity's own Type 2 entry with SubType equal to the key decides; if there is none, the
        // default level read in init decides.
        if (bActivityOrFuncCheckLvOpenAfterTime())
        {
            bool bConfig = false;
            foreach (var item in BaseData.OpenLvBaseMap)
            {
                if (item.Value.Type == 2 && item.Value.SubType == (int)featureTimeKey)
                {
                    if (Model.userVo.commonUser.level >= item.Value.Lv)
                    {
                        bLimitActivityOpen = true;
                    }
                    bConfig = true;
                    break;
                }
            }
            if (!bConfig)
            {
                if (Model.userVo.commonUser.level >= _limitActivityOpenBaseLv)
                {
                    bLimitActivityOpen = true;
                }
            }
        }
        else
        {
            bLimitActivityOpen = true;
        }
        return bLimitActivityOpen;
    }

    //是否在2020年5月29日6点以后注册
    //true表示在2020年5月29日6点之后
    //false表示在2020年5月29日6点之前
    public bool bActivityOrFuncCheckLvOpenAfterTime()
    {
        // Returns true only when registerUnix is strictly later than the fixed cutoff timestamp.
        // This needs loginResponseData to be set.
        return Proxy.timeProxy.getTimestamp(System.DateTime.Parse("2020-05-29 06:00:00")) < loginResponseData.registerUnix;
    }
}
