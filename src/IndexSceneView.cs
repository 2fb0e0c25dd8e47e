/*
 * Drives the main city screen. Awake binds child panels and named UI objects to this view's
 * fields, registers red-dot objects with RedTipManager, and builds two dictionaries that map each
 * FEATURE_TIME_KEY to its activity button and to that button's red dot. Once per view instance,
 * show() queues startup popups and requests; on every call it refreshes panels and the visibility
 * of entry buttons from proxy, feature and level state. Grid buttons reach OnSelected by their
 * GameObject name, which routes each one to a proxy or a server request. Each BaseEvent.Timing
 * tick decrements heroYUANStarBagCountdown and redraws the time-limited entries and countdown
 * labels.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using System;

/// <summary>
/// The public fields are filled by name in Awake, so each field name must match a child object's
/// name under the path given for it there.
/// </summary>
public class IndexSceneView : ModuleBaseView
{
    // 子组件
    public IndexSceneMyUserItem indexSceneMyUserItem;
    public IndexSceneFirstRechargePanel indexSceneFirstRechargePanel;
    public IndexSceneLimitTimePanel indexSceneLimitTimePanel;
    public IndexSceneYuanUpStarPanel indexSceneYuanUpStarPanel;
    public IndexSceneChatPanel indexSceneChatPanel;
    public IndexSceneEmojiChatPanel indexSceneEmojiChatPanel;
    public IndexSceneHornPanel indexSceneHornPanel;
    public IndexSceneChatTipPanel indexSceneChatTipPanel;
    public IndexSceneBattlePanel indexSceneBattlePanel;
    public IndexSceneRoomPanel indexSceneRoomPanel;
    public IndexSceneBroadNormalPanel indexSceneBroadNormalPanel;
    public IndexSceneBroadSystemPanel indexSceneBroadSystemPanel;
    public IndexSceneAllUpgradePanel indexSceneAllUpgradePanel;

    public IndexSceneLimitTimeBoxPanel indexSceneLimitTimeBoxPanel;

    public IndexSceneWelfarePanel indexSceneWelfarePanel;

    // UI
    public DataGroup modelGrid;
    public UIGrid activityBtnGrid;
    public UIGrid rightBtnGrid;
    public GameObject friend;
    public GameObject mailRed;
    public GameObject achievementRed;
    public GameObject taskDailyRed;
    public GameObject signRed;
    public GameObject luckRed;
    public GameObject battleBoxRed;
    public GameObject welfare;
    public GameObject welfareRed;
    public GameObject drawRed;
    public GameObject vipRed;
    public GameObject newTip;
    public GameObject labTip;
    public GameObject btnProject;
    public GameObject luckyActivityRed;
    public GameObject QQdtRed;
    public GameObject bluebg;
    public GameObject WDRed;
    public GameObject limitDis;
    public GameObject luckRecharge;
    public GameObject btnYuanUpStar;
    public GameObject btnAllUpGrade;
    public GameObject btnLimitTimeBox;
    public GameObject limitTimeBoxRed;
    public GameObject passport;
    public GameObject passportRed;
    public GameObject luck;
    public GameObject oneBuy;
    public GameObject fourHero;
    public GameObject Btn_screenTime;
    public GameObject Btn_outRule;
    public GameObject sevenDayActivity;
    public GameObject sevenDayActivityRed;

    public UILabel labOnlineDuration;

    public UILabel limitYuanUpStarLabel;
    public UILabel labArrow;
    public UILabel labLimitTimeBox;
    public UILabel Txt_sevenDayCountDown;
    public UILabel Txt_wolvesDocDiceCountDown;
    public UILabel Txt_generalCountDown;
    public UILabel Txt_competitionCountDown;

    /// <summary>
    /// Glow object beside the competition entry; updateIndexBtnCountDownTime hides it, then turns
    /// it back on for some competition steps.
    /// </summary>
    private GameObject competitionEffect;
    // 常规
    public List<IndexSceneModelItemVo> modelList = new List<IndexSceneModelItemVo>();

    /// <summary>
    /// Set the first time show() runs and never cleared here, so the startup popup queue and its
    /// requests run once per view instance, however often the view is shown.
    /// </summary>
    private bool isSend;

    // protocol
    public long heroYUANStarBagCountdown;


    /// <summary>
    /// Filled in Awake from children named "activityBtn" plus the key's integer value.
    /// SEARCH_NOTICE_v2 is stored with the same GameObject as SEARCH_NOTICE, so both keys drive one
    /// button.
    /// </summary>
    private Dictionary<FEATURE_TIME_KEY, GameObject> activityBtnDic = new Dictionary<FEATURE_TIME_KEY, GameObject>();
    /// <summary>
    /// Red-dot objects found under each activity button, keyed the same way as activityBtnDic,
    /// including the shared SEARCH_NOTICE_v2 entry.
    /// </summary>
    private Dictionary<FEATURE_TIME_KEY, GameObject> activityBtnRedDic = new Dictionary<FEATURE_TIME_KEY, GameObject>();

    private Dictionary<int, GameObject> m_limitActivityBtnDict = new Dictionary<int, GameObject>();

    /// <summary>
    /// Binding runs first, because every later step here dereferences the fields it fills. The
    /// red-dot registration loop also needs activityBtnRedDic to be complete before it starts.
    /// </summary>
    private void Awake()
    {
        // ui item
        Utils.addUIItemComponent<IndexSceneView>(
            this,
            new string[] {
                "indexSceneMyUserItem",
                "indexSceneFirstRechargePanel",
                "indexSceneChatPanel",
                "indexSceneHornPanel",
                "indexSceneChatTipPanel",
                "indexSceneBattlePanel",
                "indexSceneBroadNormalPanel",
                "indexSceneBroadSystemPanel",
                "indexSceneRoomPanel",
                "indexSceneLimitTimePanel",
                "indexSceneYuanUpStarPanel",
                "indexSceneAllUpgradePanel",
                "indexSceneLimitTimeBoxPanel",
                "indexSceneWelfarePanel"
            },
            string.Empty
        );
        // The emoji panel sits under the chat panel, so it is looked up with "indexSceneChatPanel"
        // as its parent path instead of from the view root.
        Utils.addUIItemComponent<IndexSceneView>(
            this,
            new string[] {
                "indexSceneEmojiChatPanel"
            },
            "indexSceneChatPanel"
        );
        // Each string is both the field name and the child object name, with the root as the
        // search path. The later calls repeat this with deeper parent paths for red dots and
        // labels inside buttons.
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] { "labOnlineDuration", "labTip", "friend", "modelGrid", "newTip", "btnProject", "activityBtnGrid", "rightBtnGrid" },
            string.Empty
        );
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] { "vipRed", "limitDis" },
            "redTip"
        );

        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] { "mailRed" },
            "normalBtnGrid/mail"
        );

        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] { "achievementRed" },
            "normalBtnGrid/achievement"
        );
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] { "signRed" },
            "indexSceneWelfarePanel/welfareGrid/signin"
        );
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] { "drawRed" },
            "indexSceneWelfarePanel/welfareGrid/draw"
        );
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] { "battleBoxRed" },
            "indexSceneWelfarePanel/welfareGrid/battleBox"
        );
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] { "taskDailyRed" },
            "activityBtnGrid/daily"
        );
        Utils.setUiItemWithSameName<IndexSceneView>(
           this,
           new string[] { "luckyActivityRed" },
           "activityBtnGrid/activity"
       );

        Utils.setUiItemWithSameName<IndexSceneView>(
           this,
           new string[] { "welfareRed" },
           "activityBtnGrid/welfare"
       );

        Utils.setUiItemWithSameName<IndexSceneView>(
           this,
           new string[] { "bluebg" },
           "indexSceneMyUserItem/btnGrid/btnQqlz"
       );
        Utils.setUiItemWithSameName<IndexSceneView>(
           this,
           new string[] { "QQdtRed" },
           "indexSceneMyUserItem/btnGrid/btnQqdt"
       );
        Utils.setUiItemWithSameName<IndexSceneView>(
           this,
           new string[] { "WDRed" },
           "indexSceneMyUserItem/btnGrid/btnWD"
       );
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] {
                "labLimitTimeBox",
            },
            "activityBtnGrid/btnLimitTimeBox"
        );

        // These are the entry buttons inside activityBtnGrid whose visibility show() and the
        // redraw methods toggle. Each toggle is followed by activityBtnGrid.Reposition so the
        // layout follows.
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] {
                "luckRecharge",
                "passport",
                "luck",
                "btnYuanUpStar",
                "btnAllUpGrade",
                "btnLimitTimeBox",
                "oneBuy",
                "fourHero",
                "sevenDayActivity",
                "welfare"
            },
           "activityBtnGrid"
        );
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] {
                "Btn_screenTime",
                "Btn_outRule",
            },
            "rightBtnGrid"
        );


        // 各种外围按钮
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] {
                "passportRed",
            },
            "activityBtnGrid/passport"
        );

        // labLimitTimeBox and limitTimeBoxRed both live under btnLimitTimeBox. They are bound in
        // two calls that use the same parent path.
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] {
                "limitTimeBoxRed",
            },
            "activityBtnGrid/btnLimitTimeBox"
        );
        Utils.setUiItemWithSameName<IndexSceneView>(
                this,
                new string[]{
                    "limitYuanUpStarLabel",
                },
                "activityBtnGrid/btnYuanUpStar"
            );

        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] {
                        "sevenDayActivityRed",
                        "Txt_sevenDayCountDown",
            },
            "activityBtnGrid/sevenDayActivity"
        );

        // 赛事倒计时
        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] {
                "Txt_competitionCountDown",
            },
            "activityBtnGrid/competition"
        );

        Utils.setUiItemWithSameName<IndexSceneView>(
            this,
            new string[] {
                "luckRed",

            },
            "activityBtnGrid/luck"
        );

        // init
        modelGrid.init(modelList, typeof(IndexSceneModelItem));
        // competitionEffect is private and not bound by name, so it is looked up directly.
        // updateIndexBtnCountDownTime needs it on every tick.
        competitionEffect = Utils.FindChild(transform, "competitionEffect").gameObject;

        // These labels are bound by searching for a UILabel on the named child, not through
        // setUiItemWithSameName.
        Txt_wolvesDocDiceCountDown = Utils.FindChildByType<UILabel>(transform, "Txt_wolvesDocDiceCountDown");
        Txt_generalCountDown = Utils.FindChildByType<UILabel>(transform, "Txt_generalCountDown");
        labArrow = Utils.FindChildByType<UILabel>(transform, "labArrow");

        // Every enum value is tried. For a key whose integer value is 7, the search is for a child
        // named "activityBtn7" in activityBtnGrid. Keys with no such child get no entry, so
        // UpdateLimitActivityBtn and OnSelected ignore them.
        foreach(FEATURE_TIME_KEY key in Enum.GetValues(typeof(FEATURE_TIME_KEY)))
        {
            GameObject giftGo = Utils.FindChildByType<GameObject>(activityBtnGrid.transform, "activityBtn" + (int)key);
            if (giftGo)
            {
                // Dictionary.Add throws ArgumentException on a key already present, so each key
                // may be added only once across this loop, including the extra SEARCH_NOTICE_v2
                // entry.
                activityBtnDic.Add(key, giftGo);
                if (key == FEATURE_TIME_KEY.SEARCH_NOTICE)
                {
                    activityBtnDic.Add(FEATURE_TIME_KEY.SEARCH_NOTICE_v2, giftGo);

                }
                // The red dot is searched only inside its own button, as "activityBtnRed" plus the
                // same integer, so a key has a red entry only if it also has a button entry.
                GameObject redGo = Utils.FindChildByType<GameObject>(giftGo.transform, "activityBtnRed" + (int)key);
                if (redGo)
                {
                    activityBtnRedDic.Add(key, redGo);
                    if (key == FEATURE_TIME_KEY.SEARCH_NOTICE)
                    {
                        activityBtnRedDic.Add(FEATURE_TIME_KEY.SEARCH_NOTICE_v2, redGo);
                    }
                }
            }
        }


        // The menu buttons are the children of these grids, whose UISelector calls OnSelected
        // with the button clicked.
        foreach (string btnGrid in new string[] { "normalBtnGrid", "activityBtnGrid", "indexSceneWelfarePanel/welfareGrid" })
        {
            // transform.Find returns null for a missing path, so each of these three grid paths
            // must exist under the view, or .gameObject throws.
            GameObject grid = transform.Find(btnGrid).gameObject;
            if (grid.GetComponent<UISelector>() == null)
            {
                grid.AddComponent<UISelector>();
            }
        }

        // event
        UIEventListener.Get(gameObject).onClick = onClickItem;
        UIEventListener.Get(friend).onClick = onClickFriend;
        UIEventListener.Get(btnProject).onClick = onClickProject;
        UIEventListener.Get(limitDis).onClick = onClickLimitDis;
        // The screen-time button opens the screen-time proxy directly. show() can also queue this
        // panel once, when the proxy reports bHadSign as false.
        UIEventListener.Get(Btn_screenTime).onClick = (go) =>
        {
            Proxy.screenTimeProxy.show();
        };
        //规则
        UIEventListener.Get(Btn_outRule).onClick = (go) =>
        {
            // Opens the external rules page through Utils.jumpToURL, with an empty second
            // argument.
            Utils.jumpToURL("https://support.example/kefu/rules", string.Empty);
        };



        // red
        RedTipManager.setView(NOTICE_KEY.MAIL, mailRed);
        RedTipManager.setView(NOTICE_KEY.ACHIEVEMENT, achievementRed);
        RedTipManager.setView(NOTICE_KEY.TASK_DAILY, taskDailyRed);
        RedTipManager.setView(NOTICE_KEY.SIGN, signRed);
        RedTipManager.setView(NOTICE_KEY.ASTROLOGY, luckRed);
        RedTipManager.setView(FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY, luckRed);
        RedTipManager.setView(NOTICE_KEY.ACTION, luckyActivityRed);
        RedTipManager.setView(NOTICE_KEY.QQ_NORMAL, QQdtRed);
        RedTipManager.setView(NOTICE_KEY.QQ_BLUE_VIP, bluebg);
        RedTipManager.setView(NOTICE_KEY.WE_AWARD, WDRed);
        RedTipManager.setView(NOTICE_KEY.BATTLE_BOX, battleBoxRed);
        RedTipManager.setView(NOTICE_KEY.PASSPORT_LV, passportRed);
        RedTipManager.setView(NOTICE_KEY.LIMIT_BOX_NEW_USER, limitTimeBoxRed);

        RedTipManager.setView(NOTICE_KEY.EVENT_NOVICE, sevenDayActivityRed);
        RedTipManager.setView(NOTICE_KEY.VIP, vipRed);


        // Four activity keys have their red dots registered under a separate NOTICE_KEY. Every
        // other found red dot is registered under its FEATURE_TIME_KEY directly.
        foreach (KeyValuePair<FEATURE_TIME_KEY, GameObject> kv in activityBtnRedDic)
        {
            switch (kv.Key)
            {
                case FEATURE_TIME_KEY.EVERY_CHARGE_ACTION:
                    RedTipManager.setView(NOTICE_KEY.EVERY_CHARGE, kv.Value);
                    break;
                case FEATURE_TIME_KEY.ANNIVERSARY:
                    RedTipManager.setView(NOTICE_KEY.ANNIVERSARY_NOTICE, kv.Value);
                    break;
                case FEATURE_TIME_KEY.VIP_STONE:
                    RedTipManager.setView(NOTICE_KEY.VIP_STONE_NOTICE, kv.Value);
                    break;
                case FEATURE_TIME_KEY.CHESSBOARD_DRAW:
                    RedTipManager.setView(NOTICE_KEY.CHESSBOARD, kv.Value);
                    break;
                default:
                    RedTipManager.setView(kv.Key, kv.Value);
                    break;
            }
        }

        // 外围按钮 开启状态 与 红点
        heroYUANStarBagCountdown = 0;
        // These three entries start hidden. They appear only when redrawYuanUpStarTime,
        // redrawAllUpGrade or redrawLimitTimeBox decide to show them, and Reposition re-lays out
        // the grid after the change.
        btnYuanUpStar.SetActive(false);
        btnAllUpGrade.SetActive(false);
        btnLimitTimeBox.SetActive(false);
        activityBtnGrid.Reposition();

        // 常规
        indexSceneAllUpgradePanel.gameObject.SetActive(false);
        indexSceneLimitTimeBoxPanel.gameObject.SetActive(false);
        indexSceneEmojiChatPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Listeners are added on enable and removed in OnDisable, except PassportInfo, so the timing
    /// and login handlers run only while the view is active.
    /// </summary>
    private void OnEnable()
    {
        // 监听
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
        Model.eventManager.addEventListener(BaseEvent.LevelUp, onLevelUp);
        MsgManager.Instance.addEventListener(MSG.Login, onLogin);
        MsgManager.Instance.addEventListener(MSG.HeroYUANStarBag, onHeroYUANStarBg);
        MsgManager.Instance.addEventListener(MSG.PassportInfo, onPassportInfo);
    }

    /// <summary>
    /// PassportInfo stays listened to while the main city is hidden (the hero screen asks for it);
    /// adding it again on enable adds no second listener.
    /// </summary>
    private void OnDisable()
    {
        // 监听
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
        Model.eventManager.removeEventListener(BaseEvent.LevelUp, onLevelUp);
        MsgManager.Instance.removeEventListener(MSG.Login, onLogin);
        MsgManager.Instance.removeEventListener(MSG.HeroYUANStarBag, onHeroYUANStarBg);
    }

    /// <summary>
    /// Runs on each BaseEvent.Timing event. The limit box, four-hero entry and countdown labels are
    /// recomputed every time, while the star-bag countdown advances only while it is positive.
    /// </summary>
    private void onTiming(GameEventArgs e)
    {   
        redrawLimitTimeBox();

        // The guard keeps the countdown from going below zero. The tick that brings it to 0 hides
        // btnYuanUpStar through redrawYuanUpStarTime, and later ticks skip it.
        if (heroYUANStarBagCountdown > 0)
        {
            yuanUpStarTimeCountdown();
        }
        redrawFourHero();
        updateIndexBtnCountDownTime();
    }

    /// <summary>
    /// 升级后按等级不同处理首冲
    /// </summary>
    /// <param name="e"></param>
    private void onLevelUp(GameEventArgs e)
    {
        initFirstRecharge();
    }

    /// <summary>
    /// Moves the friend tip view; show() and hide() open and close that proxy with the main city.
    /// </summary>
    private void onClickFriend(GameObject go)
    {
        Proxy.friendTip2Proxy.view.move();
    }

    private void onClickItem(GameObject go)
    {
        indexSceneChatTipPanel.hide();
    }

    private void onClickProject(GameObject go)
    {
        Proxy.projectTipProxy.show();
    }

    private void onClickLimitDis(GameObject go)
    {
        Proxy.shopProxy.show(ShopTabEnum.discount);
    }

    /// <summary>
    /// The isSend block runs only on the first call. Everything after it runs on every call,
    /// resetting child panels to their default state and recomputing the visibility of each entry
    /// button.
    /// </summary>
    public override void show()
    {
        base.show();
        if (!isSend)
        {
            isSend = true;
             
            // Popups are queued with PopViewManager rather than shown at once. They start only
            // when tryPopView is called at the end of this block.
            PopViewManager.Instance.addPopViewFunc(() =>
           {
               View.main.StartCoroutine(Proxy.screenTimeDetailProxy.SendChenMiDetailData());
           }, false);

            // The seven-day request is queued only while EventNoviceActiveDay is not 0, which is
            // the same condition redrawSevenDayActivity uses to show its button.
            if (Proxy.sevenDayActivityProxy.EventNoviceActiveDay != 0)
            {
                //新7天活动
                PopViewManager.Instance.addPopViewFunc(() =>
                {
                    new BaseRqst(MSG.EventNoviceInfo).send();
                }, false);
            }
            //活动入口显示
            PopViewManager.Instance.addPopViewFunc(() =>
            {
                // jumpToTitleId is set before LimitActionList is sent, so it is already set when
                // the reply comes in.
                Proxy.luckyActivityProxy.jumpToTitleId = 2;
                new BaseRqst(MSG.LimitActionList).send();
            }, false);
            // The screen-time panel is queued only when the proxy says bHadSign is false.
            if (!Proxy.screenTimeProxy.bHadSign)
            {
                PopViewManager.Instance.addPopViewFunc(() =>
                {
                    Proxy.screenTimeProxy.show();
                }, false);
            }
           
            //弹奖励
            new BaseRqst(MSG.HourlyActivityInfo).send();
            // HourlyActivityInfo is sent at once, outside the queue. This call then starts the
            // popups queued above.
            PopViewManager.Instance.tryPopView();
        }
        
        // From here on, the view runs on every show(), even when the first-time block above is
        // skipped.
        newTip.SetActive(Proxy.indexSceneProxy.showNewTip());
        Proxy.friendTip2Proxy.show();
        indexSceneMyUserItem.updateData(new IndexSceneMyUserItemVo());
        // Shows the currency bar at a fixed position for this screen; hide() removes it.
        Proxy.userMoneyProxy.show(new Vector3(18f, 292f, 0));
        indexSceneChatPanel.show();
        indexSceneHornPanel.hide();
        indexSceneChatTipPanel.hide();
        indexSceneBattlePanel.hide();
        indexSceneRoomPanel.hide();
        indexSceneBroadNormalPanel.hide();
        indexSceneBroadSystemPanel.hide();

        //巡航播报
        Proxy.indexSceneProxy.showBroadSystem();
        // 首冲
        initFirstRecharge();
        // 送福利
        initLuckRecharge();

        // 红点赠送免费次数
        redrawDraw();
        // 其它福利
        initWelfare();
        //礼包
        initLimitTimeBox();
        // 图标
        redrawAllUpGrade();

        // 单冲礼包
        initOneBuy();
        // 击败4神武
        redrawFourHero();
        // 7日登录
        redrawSevenDayActivity();

        // 限时活动
        foreach (KeyValuePair<FEATURE_TIME_KEY, GameObject> keyValuePair in activityBtnDic)
        {
            // Each found activity key is updated without repositioning; the single Reposition at
            // the end of show() lays out the grid once.
            UpdateLimitActivityBtn(keyValuePair.Key);
        }

        // When level gating is on, each OpenLvBaseMap entry of Type 1 with the passport or
        // astrology subtype sets its button by level. For example, with Lv 20 a level 19 user sees
        // it hidden and a level 20 user sees it shown. If several entries share a subtype, the
        // last one read wins. Without any matching entry, the button keeps its earlier state.
        if (Proxy.indexSceneProxy.bActivityOrFuncCheckLvOpenAfterTime())
        {
            foreach (KeyValuePair<int, OpenLvBaseVo> keyValuePair in BaseData.OpenLvBaseMap)
            {
                if (keyValuePair.Value.Type == 1)
                {
                    switch (keyValuePair.Value.SubType)
                    {
                        case (int)ItemSubType.Passport_NewLv:
                            passport.SetActive((Model.userVo.commonUser.level >= keyValuePair.Value.Lv));
                            break;
                        case (int)ItemSubType.ASTROLOGY_ACTIVITY:
                            luck.SetActive((Model.userVo.commonUser.level >= keyValuePair.Value.Lv));
                            break;
                    }
                }
            }
        }
        else{
            //不受开放等级限制
            passport.SetActive(true);
            luck.SetActive(true); 
        }


        updateIndexBtnCountDownTime();
        // With Model.isFcm set, the project button, tip and online duration label are shown, and
        // the label is filled once here. Otherwise all three are hidden.
        if (Model.isFcm)
        {
            btnProject.SetActive(true);
            labTip.SetActive(true);
            labOnlineDuration.gameObject.SetActive(true);
            redrawOnlineDuration();
        }
        else
        {
            btnProject.SetActive(false);
            labTip.SetActive(false);
            labOnlineDuration.gameObject.SetActive(false);
        }



        // Redraw the model grid and discount badge, then lay out the activity grid once, after all
        // visibility changes above.
        redraw();
        activityBtnGrid.Reposition();
    }

    /// <summary>
    /// Besides hiding itself, the view closes the shared currency bar, friend tip and both
    /// broadcast panels it opened in show().
    /// </summary>
    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.hide();
        Proxy.friendTip2Proxy.hide();
        indexSceneBroadSystemPanel.hide();
        indexSceneBroadNormalPanel.hide();
    }

    /// <summary>
    /// isShow is true when isFirstRecharge holds and giftIndex is 0. Otherwise the level decides:
    /// for example, level 4 gives false and level 5 gives true. The popup is queued only while the
    /// proxy's showedFirstRecharge flag is still false. That flag stays set, so any later call,
    /// such as from onLevelUp, hides the panel instead.
    /// </summary>
    private void initFirstRecharge()
    {
        bool isShow = false;

        CommonFirstRecharge commonFirstRecharge = Proxy.indexSceneProxy.commonFirstRecharge;
        if (commonFirstRecharge.isFirstRecharge)
        {
            if (commonFirstRecharge.giftIndex == 0)
            {
                isShow = true;
            }
        }
        else
        {
            if (Model.userVo.commonUser.level >= 5)
            {
                isShow = true;
            }
        }

        if (!Proxy.indexSceneProxy.showedFirstRecharge && isShow)
        {
            Proxy.indexSceneProxy.showedFirstRecharge = true;
            PopViewManager.Instance.addPopViewFunc(() =>
            {
                indexSceneFirstRechargePanel.show();
            }, false);
        }
        else
        {
            indexSceneFirstRechargePanel.hide();
        }
    }

    #region 响应
    /// <summary>
    /// Called with the clicked button from the grids given a UISelector in Awake. The case is
    /// chosen by the button's GameObject name, so renaming a button in the scene disconnects it.
    /// </summary>
    private void OnSelected(GameObject go)
    {
        switch (go.name)
        {
            case "achievement":
                Proxy.achievement2Proxy.show();
                new AchievementLevelListRqst(Model.userVo.uid).send();
                break;
            case "mail":
                Proxy.mailProxy.show();
                new BaseRqst(MSG.MailList).send();
                break;
            case "daily":
                Proxy.taskDailyTipProxy.show();
                new BaseRqst(MSG.TaskDailyList).send();
                break;
            case "signin":
                Proxy.signInProxy.show();
                new BaseRqst(MSG.SignList).send();
                break;
            case "activity":
                new BaseRqst(MSG.LimitActionList).send();
                break;
            case "luck":
                new BaseRqst(MSG.AstrologyInfo).send();
                break;
            case "turn":
                new BaseRqst(MSG.HeroLotteryInfo).send();
                break;
            case "draw":
                Proxy.drawProxy.show();
                break;
            case "luckRecharge":
                Proxy.luckRechargeProxy.show();
                break;
            case "notice":
                Proxy.gxTipProxy.show();
                new GxGetRqst(0).send();
                break;
            case "shop":
                Proxy.shopProxy.showNormal();
                break;
            case "army"://整编
                Proxy.armyNewProxy.armyShowType = ArmyShowType.Normal;
                new BaseRqst(MSG.ArmyInfo).send();
                break;
            case "medal":
                Proxy.medalProxy.show(MedalTabEnum.adorn);
                break;
            case "hero":
                Proxy.heroProxy.show();
                break;
            case "rank":
                // The rank type, title id and tab are set before the request is sent and the view
                // is shown, so both use the personal max-score ranking.
                Proxy.rankProxy.rankType = RANK_TYPE.MAXSCORE;
                Proxy.rankProxy.rankTitleItemId = 2;
                Proxy.rankProxy.selectedTab = RankTabEnum.personInfo;
                new ArenaSubRankRqst(Proxy.rankProxy.rankType).send();
                Proxy.rankProxy.show();
                break;
            case "official":
                new BaseRqst(MSG.OfficialInfo).send();
                break;
            case "competition":
                Proxy.battlePrepareProxy.joinTheCompetitionMode();
                break;
            case "battleBox":
                new BaseRqst(MSG.BattleBoxInfo).send();
                break;
            case "btnYuanUpStar":
                // Passes the current countdown so the panel starts from the same remaining seconds
                // the entry button shows.
                View.indexSceneView.indexSceneYuanUpStarPanel.show(heroYUANStarBagCountdown);
                break;
            case "btnAllUpGrade":
                View.indexSceneView.indexSceneAllUpgradePanel.show();
                break;
            case "btnLimitTimeBox":
                new BaseRqst(MSG.LimitBoxInfo).send();
                break;
            case "passport":
                openPassportView();
                break;
            case "welfare":
                indexSceneWelfarePanel.show();
                break;
            case "oneBuy":
                new BaseRqst(MSG.OnePayInfo).send();
                break;
            case "fourHero":
                Proxy.fourHeroProxy.show();
                break;
            case "sevenDayActivity":
                new BaseRqst(protocol.MSG.EventNoviceInfo).send();
                break;
            case "chipMixShop"://碎片兑换
                new BaseRqst(protocol.MSG.ChipFuseInfo).send();
                break;
            default:
                // Names not listed above are matched against the activity buttons found in Awake.
                // Every dictionary entry whose object has the clicked name runs its case, and the
                // SEARCH_NOTICE button is stored under both its keys.
                foreach (KeyValuePair<FEATURE_TIME_KEY, GameObject> keyValuePair in activityBtnDic)
                {
                    if (keyValuePair.Value.name == go.name)
                    {
                        switch (keyValuePair.Key)
                        {
                            case FEATURE_TIME_KEY.DRAGON_LOOKING_UP:
                                new BaseRqst(MSG.HourlyActivityInfo).send();
                                new EventDataInfoRqst(FEATURE_TIME_KEY.DRAGON_LOOKING_UP).send();
                                break;
                            case FEATURE_TIME_KEY.SEARCH_NOTICE:
                            case FEATURE_TIME_KEY.SEARCH_NOTICE_v2:
                                // Each search-notice variant is requested only when its feature is
                                // open and checkIfLimitActivityHadGetItem for it does not return
                                // 2, the same test UpdateLimitActivityBtn uses to show the button.
                                if (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.SEARCH_NOTICE) && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)FEATURE_TIME_KEY.SEARCH_NOTICE) != 2)
                                {
                                    new EventDataInfoRqst(FEATURE_TIME_KEY.SEARCH_NOTICE).send();
                                }
                                if (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.SEARCH_NOTICE_v2) && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)FEATURE_TIME_KEY.SEARCH_NOTICE_v2) != 2)
                                {
                                    new EventDataInfoRqst(FEATURE_TIME_KEY.SEARCH_NOTICE_v2).send();
                                }
                                break;
                            case FEATURE_TIME_KEY.HOURLY_ACTIVITY:
                                //资格
                                Proxy.openRedpackProxy.show();
                                break;
                            case FEATURE_TIME_KEY.EVERY_CHARGE_ACTION:
                                new BaseRqst(MSG.EveryChargeInfo).send();
                                break;
                            case FEATURE_TIME_KEY.ARROW_DRAW:
                                new BaseRqst(MSG.ArrowDrawInfo).send();
                                break;
                            case FEATURE_TIME_KEY.ANNIVERSARY:
                                new BaseRqst(MSG.AnniversaryInfo).send();
                                break;
                            case FEATURE_TIME_KEY.VIP_STONE:
                                //限时商店
                                Proxy.vipStoneProxy.show();
                                break;
                            case FEATURE_TIME_KEY.CHESSBOARD_DRAW:
                                //掷色子
                                Proxy.chessboardDiceProxy.show();
                                break;
                            //春节活动
                            case FEATURE_TIME_KEY.SPRING_DRAW:
                                new BaseRqst(MSG.SpringDrawInfo).send();
                                break;
                            case FEATURE_TIME_KEY.GRAB_RED_PACK:
                                new BaseRqst(MSG.GrabRedPacketInfo).send();
                                break;
                            case FEATURE_TIME_KEY.LUCK_TREE_TIME:
                                new BaseRqst(MSG.LuckTreeInfo).send();
                                Proxy.springTreeProxy.resetRank();
                                break;
                            case FEATURE_TIME_KEY.OLD_INVITE:
                                Proxy.olderRecallProxy.selectedTab = OlderRecallEnum.recallWelfare;
                                Proxy.olderRecallProxy.show();
                                break;
                            case FEATURE_TIME_KEY.COST_SURPRISES:
                                Proxy.buyLuckyTipProxy.show();
                                break;
                            default:
                                // Any other activity key asks for its data with EventDataInfoRqst
                                // for that key.
                                new EventDataInfoRqst(keyValuePair.Key).send();//其他
                                break;
                        }
                    }
                }
                break;
        }
        // After every selection, including names that match nothing, the chat tip panel is closed.
        indexSceneChatTipPanel.hide();
    }
    #endregion

    #region 绘制
    public void redraw()
    {
        redrawModelGrid();

        // 打折
        redrawLimitDis();

    }

    /// <summary>
    /// The same list object given to modelGrid.init in Awake is cleared and refilled in place with
    /// four battle modes in a fixed order. flushData then pushes the new contents to the grid.
    /// </summary>
    private void redrawModelGrid()
    {
        modelList.Clear();
        modelList.Add(new IndexSceneModelItemVo(BATTLE_TYPE.MATCH));
        modelList.Add(new IndexSceneModelItemVo(BATTLE_TYPE.ONE_VS_ALL));
        modelList.Add(new IndexSceneModelItemVo(BATTLE_TYPE.ALL));
        modelList.Add(new IndexSceneModelItemVo(BATTLE_TYPE.MAX_RANK));

        modelGrid.flushData();
    }

    public void redrawLimitDis()
    {
        // The discount badge follows shopProxy.isInDiscount each time redraw runs; it is not
        // updated per tick.
        limitDis.SetActive(Proxy.shopProxy.isInDiscount());
    }

    /// <summary>
    /// Model.onlineDuration is read as seconds. For example, 3725 gives 01, 02 and 05.
    /// TimeSpan.Hours is only the 0 to 23 hour part, so whole days are not included in the text.
    /// </summary>
    public void redrawOnlineDuration()
    {

        TimeSpan timeSpan = TimeSpan.FromSeconds(Model.onlineDuration);

        labOnlineDuration.text = string.Format("您已在线 {0:00}小时{1:00}分{2:00}秒", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);

    }

    /// <summary>
    /// A days prefix is added only when Days is above 0. One day and five hours gives "1天5小时",
    /// while five hours thirty minutes gives "5小时", because minutes are not shown.
    /// </summary>
    private string getShowTime(TimeSpan timeSpan)
    {
        return string.Format("{0}{1}小时", timeSpan.Days > 0 ? string.Format("{0}天", timeSpan.Days) : string.Empty, timeSpan.Hours);
    }
    #endregion

    /// <summary>
    /// 限时礼包
    /// </summary>
    private void initLimitTimeBox()
    {
        // needShowLimitBox is a one-shot flag on the proxy. It is cleared before the request is
        // sent, so a second show() does not request again.
        if (Proxy.indexSceneProxy.needShowLimitBox)
        {
            Proxy.indexSceneProxy.needShowLimitBox = false;
            new BaseRqst(MSG.LimitBoxInfo).send();
        }
        redrawLimitTimeBox();
    }

    /// <summary>
    /// Runs every tick through onTiming. The button is hidden first, then shown only when a
    /// response exists, maxId is not 0 and the time left before minExpireUnix is positive. A span
    /// exactly equal to TimeSpan.Zero sends LimitBoxGet, and a negative span leaves the button
    /// hidden and sends nothing.
    /// </summary>
    public void redrawLimitTimeBox()
    {
        btnLimitTimeBox.SetActive(false);
        LimitBoxGetResponse limitBoxGetResponse = Proxy.indexSceneProxy.limitBoxGetResponse;

        if (limitBoxGetResponse != null)
        {
            if (limitBoxGetResponse.maxId != 0)
            {
                TimeSpan timeSpan = Proxy.timeProxy.getTimeSpan(limitBoxGetResponse.minExpireUnix);

                if (timeSpan > TimeSpan.Zero)
                {
                    btnLimitTimeBox.SetActive(true);
                    labLimitTimeBox.text = getShowTime(timeSpan);
                }

                if (timeSpan == TimeSpan.Zero)
                {
                    new BaseRqst(MSG.LimitBoxGet).send();
                }
            }
        }
        activityBtnGrid.Reposition();
    }

    /// <summary>
    /// 击败四神武
    /// </summary>
    public void redrawFourHero()
    {
        // Called every tick and on show(), so the entry follows fourHeroProxy.isInFourHero without
        // a separate event.
        fourHero.SetActive(Proxy.fourHeroProxy.isInFourHero());
        activityBtnGrid.Reposition();
    }

    /// <summary>
    /// 7日登录入口
    /// </summary>
    public void redrawSevenDayActivity()
    {
        // Visible only while EventNoviceActiveDay is not 0. show() checks the same value before
        // queueing the seven-day request.
        sevenDayActivity.SetActive(Proxy.sevenDayActivityProxy.EventNoviceActiveDay != 0);
        activityBtnGrid.Reposition();
    }

    public void redrawHourlyActivityRed(bool bRed)
    {
        // Requires that Awake found a red dot for HOURLY_ACTIVITY; without it the indexer throws
        // KeyNotFoundException.
        activityBtnRedDic[FEATURE_TIME_KEY.HOURLY_ACTIVITY].SetActive(bRed);
    }

    /// <summary>
    /// 各种全开礼包
    /// </summary>
    public void redrawAllUpGrade()
    {
        // Shown only when VIP_DOUBLE_BUFF is open and vipLevel is below 1; a user at VIP level 1
        // or higher never sees it.
        btnAllUpGrade.SetActive(
          Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.VIP_DOUBLE_BUFF)
          && Model.userVo.commonUser.vipLevel < 1
        );
    }

    /// <summary>
    /// 一元购礼包
    /// </summary>
    private void initOneBuy()
    {
        // Level 8 and above show the entry; level 7 hides it. It is re-checked only when show()
        // runs.
        oneBuy.SetActive(Model.userVo.commonUser.level >= 8);
    }

    #region 福利
    /// <summary>
    /// 送福利
    /// </summary>
    private void initLuckRecharge()
    {
        // The entry button is redrawn before luckRechargeNeedOpen is checked, so it is visible
        // behind the panel when the proxy opens it.
        redrawLuckRecharge();

        ClientJsonGetLuckRechargeResponse jsonGetLuckRechargeResponse = Proxy.luckRechargeProxy.luckRechargeResponse;
        if (jsonGetLuckRechargeResponse.luckRechargeNeedOpen)
        {
            Proxy.luckRechargeProxy.show();
        }
    }

    /// <summary>
    /// 送福利入口是否显示
    /// </summary>
    public void redrawLuckRecharge()
    {
        luckRecharge.SetActive(Proxy.luckRechargeProxy.isInLuckRecharge());
        activityBtnGrid.Reposition();
    }

    /// <summary>
    /// 红点赠送免费次数
    /// </summary>
    public void redrawDraw()
    {
        // The draw red dot follows drawProxy.isFree; redrawWelfare also counts the same value
        // toward the welfare red dot.
        drawRed.SetActive(Proxy.drawProxy.isFree());
    }

    /// <summary>
    /// 其它福利
    /// </summary>
    private void initWelfare()
    {
        // The welfare panel is closed on each show(), and its red dot is recomputed from current
        // notices.
        indexSceneWelfarePanel.hide();
        redrawWelfare();
    }

    /// <summary>
    /// 获取福利入口红点
    /// </summary>
    public void redrawWelfare()
    {

        // The welfare red dot is on if sign-in, battle box or free draw wants attention. Only
        // battle box and free draw are gated by level. For example, with a DAILY_BOX entry of Lv
        // 10, a level 9 user's battle-box notice is ignored here, while sign-in is always counted.
        bool isNoticeSignIn = Model.redTipVo.isNotice(NOTICE_KEY.SIGN);

        bool isOpenBattleBox = true, isOpenSendGoods = true;

        if (Proxy.indexSceneProxy.bActivityOrFuncCheckLvOpenAfterTime())
        {
            foreach (KeyValuePair<int, OpenLvBaseVo> keyValuePair in BaseData.OpenLvBaseMap)
            {
                if (keyValuePair.Value.Type == 1)
                {
                    switch (keyValuePair.Value.SubType)
                    {
                        case (int)ItemSubType.DAILY_BOX://战斗宝箱
                            if (keyValuePair.Value.Lv > Model.userVo.commonUser.level)
                            {
                                isOpenBattleBox = false;
                            }
                            break;
                        case (int)ItemSubType.Send_Goods://送好礼
                            if (keyValuePair.Value.Lv > Model.userVo.commonUser.level)
                            {
                                isOpenSendGoods = false;
                            }
                            break;
                    }
                }
            }
        }


        bool isNoticeBattleBox = Model.redTipVo.isNotice(NOTICE_KEY.BATTLE_BOX) && isOpenBattleBox;

        bool isFreeDraw = Proxy.drawProxy.isFree() && isOpenSendGoods;

        welfareRed.SetActive(isNoticeSignIn || isNoticeBattleBox || isFreeDraw);
    }
    #endregion


    #region 元武星力礼包开启
    /// <summary>
    /// One second is taken off per Timing event before the label is redrawn; the caller makes sure
    /// the value is positive first.
    /// </summary>
    private void yuanUpStarTimeCountdown()
    {
        heroYUANStarBagCountdown--;
        redrawYuanUpStarTime();
    }

    /// <summary>
    /// 刷新元武星力礼包入口与倒计时
    /// </summary>
    public void redrawYuanUpStarTime()
    {
        // Days are folded into the hour field so the label never wraps at 24 hours. For example,
        // 90061 seconds is 1 day, 1 hour, 1 minute and 1 second, shown as "25:01:01".
        if (heroYUANStarBagCountdown > 0)
        {
            TimeSpan tiemspan = TimeSpan.FromSeconds(heroYUANStarBagCountdown);
            btnYuanUpStar.SetActive(true);
            limitYuanUpStarLabel.text = string.Format("{0:00}:{1:00}:{2:00}", 24 * tiemspan.Days + tiemspan.Hours, tiemspan.Minutes, tiemspan.Seconds);
        }
        else
        {
            btnYuanUpStar.SetActive(false);
        }
        activityBtnGrid.Reposition();
    }

    /// <summary>
    /// The countdown is replaced from the login response, and the entry is shown or hidden at once
    /// instead of waiting for the next tick.
    /// </summary>
    private void onLogin(GameEventArgs e)
    {
        LoginResponse loginResponse = (e.data as Message).response.loginResponse;
        heroYUANStarBagCountdown = loginResponse.heroYUANStarBagCountdown;
        redrawYuanUpStarTime();
    }

    /// <summary>
    /// A HeroYUANStarBag message also replaces the countdown and redraws the entry; onTiming
    /// continues from the new value.
    /// </summary>
    private void onHeroYUANStarBg(GameEventArgs e)
    {
        HeroYUANStarBagResponse hyuanStarResponse = (e.data as Message).response.heroYUANStarBagResponse;
        heroYUANStarBagCountdown = hyuanStarResponse.countdown;
        redrawYuanUpStarTime();
    }
    #endregion


    #region 耀印功能开启
    /// <summary>
    /// The reply is handed to one of two passport proxies by termId: 4 goes to newPassportProxy and
    /// any other value to newPassportV2Proxy.
    /// </summary>
    private void onPassportInfo(GameEventArgs e)
    {
        var response = (e.data as Message).response.passportInfoResponse;
        if (response.termId == 4)
        {
            Proxy.newPassportProxy.onPassportInfo(e);
        }
        else
        {
            Proxy.newPassportV2Proxy.onPassportInfo(e);
        }
    }

    /// <summary>
    /// Only sends the request. The passport view is handled once the reply reaches onPassportInfo.
    /// </summary>
    public void openPassportView()
    {
       new BaseRqst(MSG.PassportInfo).send();
    }
    #endregion



    /// <summary>
    /// Each countdown label is hidden first and shown again only when its condition holds, so a
    /// label whose feature has ended disappears on the next tick.
    /// </summary>
    public void updateIndexBtnCountDownTime()
    {
        //7日活动
        Txt_sevenDayCountDown.gameObject.SetActive(false);
        if (Model.redTipVo.isNotice(RedTipManager.notice_+NOTICE_KEY.EVENT_NOVICE_LIMIT_TASK))
        {
            Txt_sevenDayCountDown.gameObject.SetActive(true);
            System.DateTime nowTimeStamp = Proxy.timeProxy.getNowDateTime();
            // Counts down to the next midnight of timeProxy.getNowDateTime. At 22:30:00 that is
            // 86400 − 81000 = 5400 seconds, an hour and a half.
            Txt_sevenDayCountDown.text = Proxy.timeProxy.getTimeRemainType2(86400 - (nowTimeStamp.Hour * 3600 + nowTimeStamp.Minute * 60 + nowTimeStamp.Second));
        }

        //狼医
        Txt_wolvesDocDiceCountDown.gameObject.SetActive(false);
        if(Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE)){
            Txt_wolvesDocDiceCountDown.gameObject.SetActive(true);
            // The remaining seconds are the feature's endTime minus timeProxy.getTimestampNow,
            // passed to getTimeRemain.
            Txt_wolvesDocDiceCountDown.text = Proxy.timeProxy.getTimeRemain(Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE).endTime - Proxy.timeProxy.getTimestampNow());
        }
        //虎牢战
        Txt_generalCountDown.gameObject.SetActive(false);
        if (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.LVBU_FESTIVAL))
        {
            Txt_generalCountDown.gameObject.SetActive(true);
            Txt_generalCountDown.text = Proxy.timeProxy.getTimeRemain(Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.LVBU_FESTIVAL).endTime - Proxy.timeProxy.getTimestampNow());
        }


        //箭矢许愿池
        labArrow.gameObject.SetActive(false);
        if (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.ARROW_DRAW))
        {
            labArrow.gameObject.SetActive(true);
            // The arrow draw label uses getShowTime, so it shows only days and hours until
            // arrowProxy.getArrowCloseTime.
            TimeSpan timeSpan = Proxy.timeProxy.getTimeSpan(Proxy.arrowProxy.getArrowCloseTime());
            labArrow.text = getShowTime(timeSpan);
        }


        // The competition label and glow are reset on every tick. They are shown only when
        // Constant.competitionVer is 2, with text and glow chosen by CompetitionV2Step.
        Txt_competitionCountDown.gameObject.SetActive(false);
        competitionEffect.SetActive(false);
        //赛事
        if (Constant.competitionVer == 2)
        {
            Txt_competitionCountDown.gameObject.SetActive(true);
            switch (Proxy.battlePrepareProxy.CompetitionV2Step)
            {
                case COMPETITIONV2STEP.UnOpen:
                    long competitionV2OpenTime = Proxy.battlePrepareProxy.getNextCompetitionV2OpenTime();
                    // The countdown and glow appear only when the next opening is more than 0 and
                    // under 1800 seconds away. For example, 1200 shows the countdown, while 3600
                    // shows the not-yet-open text.
                    if (competitionV2OpenTime > 0 && competitionV2OpenTime < 30 * 60)
                    {
                        Txt_competitionCountDown.text = string.Format("距开赛\n{0}", Proxy.timeProxy.getTimeRemainType3(competitionV2OpenTime));
                        competitionEffect.SetActive(true);
                    }
                    else
                    {
                        Txt_competitionCountDown.text = "争霸赛\n暂未开赛";

                    }
                    break;
                case COMPETITIONV2STEP.UnSign:
                    Txt_competitionCountDown.text = "争霸赛\n可报名";
                    competitionEffect.SetActive(true);

                    break;
                case COMPETITIONV2STEP.UnStart:
                    Txt_competitionCountDown.text = "争霸赛\n等待开赛";

                    break;
                case COMPETITIONV2STEP.UnStop:
                    Txt_competitionCountDown.text = string.Format("本轮剩余\n{0}", Proxy.timeProxy.getTimeRemainType3(Proxy.battlePrepareProxy.getCurRoundOverTime()));

                    break;
                case COMPETITIONV2STEP.WaitResult:
                    Txt_competitionCountDown.text = string.Format("距结算完毕\n{0}", Proxy.timeProxy.getTimeRemainType3(Proxy.battlePrepareProxy.getHadBattleOverWaitResultTime()));

                    break;
                case COMPETITIONV2STEP.FinalResult:
                    Txt_competitionCountDown.text = "争霸赛\n已结算";
                    competitionEffect.SetActive(true);
                    break;
            }
        }
    }

    /// <summary>
    /// Keys with no entry, or with a null object, are ignored. bReposition lets single updates lay
    /// out the grid themselves, while show() passes false and repositions once at the end.
    /// </summary>
    public void UpdateLimitActivityBtn(FEATURE_TIME_KEY featureTimeKey, bool bReposition = false)
    {
        if (activityBtnDic.ContainsKey(featureTimeKey) && activityBtnDic[featureTimeKey] != null)
        {
            switch (featureTimeKey)
            {
                // Both search keys share one object, so either key updates the same button. It is
                // hidden first and shown only if both open-level checks pass and at least one
                // variant is open with checkIfLimitActivityHadGetItem not equal to 2.
                case FEATURE_TIME_KEY.SEARCH_NOTICE:
                case FEATURE_TIME_KEY.SEARCH_NOTICE_v2:
                    activityBtnDic[featureTimeKey].SetActive(false);
                    if (Proxy.indexSceneProxy.bLimitActivityMeetOpenLv(FEATURE_TIME_KEY.SEARCH_NOTICE) && Proxy.indexSceneProxy.bLimitActivityMeetOpenLv(FEATURE_TIME_KEY.SEARCH_NOTICE_v2))
                    {
                        if ((Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.SEARCH_NOTICE) && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)FEATURE_TIME_KEY.SEARCH_NOTICE) != 2)
                            || (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.SEARCH_NOTICE_v2) && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)FEATURE_TIME_KEY.SEARCH_NOTICE_v2) != 2))
                        {
                            activityBtnDic[featureTimeKey].SetActive(true);
                        }
                    }
                    break;
                case FEATURE_TIME_KEY.COST_SURPRISES:
                case FEATURE_TIME_KEY.OLD_INVITE:
                case FEATURE_TIME_KEY.LUCK_TREE_TIME:
                case FEATURE_TIME_KEY.GRAB_RED_PACK:
                case FEATURE_TIME_KEY.SPRING_DRAW:
                case FEATURE_TIME_KEY.CHESSBOARD_DRAW:
                case FEATURE_TIME_KEY.VIP_STONE:
                case FEATURE_TIME_KEY.ANNIVERSARY:
                case FEATURE_TIME_KEY.ARROW_DRAW:
                case FEATURE_TIME_KEY.EVERY_CHARGE_ACTION:
                case FEATURE_TIME_KEY.HOURLY_ACTIVITY:
                    // For these keys, visibility depends only on the feature being open and the
                    // level check; the value of checkIfLimitActivityHadGetItem is not consulted.
                    activityBtnDic[featureTimeKey].SetActive(Model.featureVo.isFeatureOpen(featureTimeKey) && Proxy.indexSceneProxy.bLimitActivityMeetOpenLv(featureTimeKey));
                    break;
                default:
                    activityBtnDic[featureTimeKey].SetActive(Model.featureVo.isFeatureOpen(featureTimeKey) && Proxy.indexSceneProxy.bLimitActivityMeetOpenLv(featureTimeKey));
                    // Other keys are also hidden once checkIfLimitActivityHadGetItem returns 2.
                    // activeInHierarchy also needs every parent to be active, so when the grid's
                    // parents are inactive this second check is skipped and the button keeps the
                    // first result.
                    if (activityBtnDic[featureTimeKey].activeInHierarchy == true && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)featureTimeKey) == 2)
                    {
                        activityBtnDic[featureTimeKey].SetActive(false);
                    }
                    break;
            }

            if (bReposition)
            {
                activityBtnGrid.Reposition();
            }
        }
    }
}
