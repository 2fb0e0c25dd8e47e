/*
 * Draws the lucky activity window, which has two tabs. Tab 1 lists the limit actions on the left
 * and, on the right, a free-draw panel, a condition reward list, treasure box and slot grids, or
 * level rewards, all taken from Model.luckyActivityVo. Tab 2 lists limited-time feature activities
 * that show() collects into luckLimitActArr, with a picture whose click sends requests and closes
 * the window. Awake binds each grid to a list once, and every redraw method refills that same list
 * and calls flushData. While the view is enabled, the timing event refreshes the free-draw
 * countdown.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using protocol;

/// <summary>
/// One entry of tab 2. SeriesIdArr holds the keys requested together when the picture is clicked;
/// an empty list means the entry's own Id is requested.
/// </summary>
public class LuckyActivityLimitAct
{
    public FEATURE_TIME_KEY Id;
    public long BeginTime;
    public string Name;
    public string Pic;
    public bool bRedPoint;
    public List<FEATURE_TIME_KEY> SeriesIdArr = new List<FEATURE_TIME_KEY>();
}

public class LuckyActivityView : UIBaseView
{
    public UILabel timeLabel;
    public UILabel activityLabel;

    public UILabel labFreeDraw;
    public UILabel labFreeDrawCountdown;

    public DataGroup activityGrid;
    public DataGroup infoGrid;

    public DataGroup activityTreasureBoxGrid;
    public DataGroup activityTreasureGrid;

    public UIScrollView infoItems;

    public UIScrollView activityItems;
    public UIScrollView activityTreasureItems;

    public UITable activityTreasureTable;

    public GameObject btnClose;

    public GameObject activityTime;
    public GameObject freeDraw;
    public GameObject activity;

    public GameObject title;
    public GameObject tab;

    public UISprite bg;

    public DataGroup tabGrid;
    
    
    /// <summary>
    /// Each list below is bound to its grid in Awake and later cleared and refilled in place, so it
    /// must keep the same instance; infoList serves both tabs.
    /// </summary>
    public List<ActivityRewardItemVo> activityList = new List<ActivityRewardItemVo>();
    public List<ActivityInfoItemVo> infoList = new List<ActivityInfoItemVo>();

    public List<ActivityTreasureBoxItemVo> treasureBoxList = new List<ActivityTreasureBoxItemVo>();
    public List<ActivityTreasureItemVo> treasureList = new List<ActivityTreasureItemVo>();

    public List<LuckyActivityTabItemVo> tabList = new List<LuckyActivityTabItemVo>();


    /// <summary>
    /// GB_LimitActivityBg holds tab 2's picture and GB_WeekActivity holds tab 1's content; the
    /// redraw paths show one and hide the other.
    /// </summary>
    GameObject GB_LimitActivityBg;
    GameObject GB_WeekActivity;
    UITexture Img_LimitActivity;
    public List<LuckyActivityLimitAct> luckLimitActArr = new List<LuckyActivityLimitAct>();

	void Awake()
	{
        // Binds the serialized fields to children under each given path; the grids initialised at
        // the end of Awake depend on these bindings.
        Utils.setUiItemWithSameName(this, new string[] { "activityGrid" }, "GB_WeekActivity/activity/activityItems");
		Utils.setUiItemWithSameName(this, new string[] { "labFreeDraw", "labFreeDrawCountdown" }, "GB_WeekActivity/activity/freeDraw");
		
		Utils.setUiItemWithSameName(this, new string[] { "infoItems" }, "info");


		Utils.setUiItemWithSameName(this, new string[] { "activityItems", "activityTreasureItems", "freeDraw" }, "GB_WeekActivity/activity");
		
		Utils.setUiItemWithSameName(this, new string[] { "infoGrid" }, "info/infoItems");
		
		Utils.setUiItemWithSameName(this, new string[] { "btnClose", "title", "tab" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "timeLabel", "bg", "activityLabel" }, "GB_WeekActivity/activityTime");
		Utils.setUiItemWithSameName(this, new string[] { "activityTreasureTable" }, "GB_WeekActivity/activity/activityTreasureItems");
		Utils.setUiItemWithSameName(this, new string[] { "activityTreasureBoxGrid", "activityTreasureGrid" }, "GB_WeekActivity/activity/activityTreasureItems/activityTreasureTable");
		
		Utils.setUiItemWithSameName(this, new string[] { "tabGrid" }, "tab");
		
		Utils.setUiItemWithSameName(this, new string[] { "activity", "activityTime" }, "GB_WeekActivity");

        GB_LimitActivityBg = Utils.FindChild(transform, "GB_LimitActivityBg").gameObject;
        // Picture click: ANNIVERSARY sends its own info request. Any other key finds its entry and
        // requests either the key itself, when SeriesIdArr is empty, or each series key that is
        // open and whose check result is not 2. The window closes afterwards even if no entry
        // matched and nothing was sent.
        UIEventListener.Get(GB_LimitActivityBg).onClick = delegate(GameObject go)
        {
            FEATURE_TIME_KEY key_id = (FEATURE_TIME_KEY)Proxy.luckyActivityProxy.selectedLimitActId;
            switch(key_id)
            {
                case FEATURE_TIME_KEY.ANNIVERSARY:
                    new BaseRqst(MSG.AnniversaryInfo).send();
                    break;
                default:
                    for(int iRow = 0;iRow < luckLimitActArr.Count;iRow++)
                    {
                        if(Proxy.luckyActivityProxy.selectedLimitActId == (int)luckLimitActArr[iRow].Id)
                        {
                            if(luckLimitActArr[iRow].SeriesIdArr.Count == 0)
                            {
                                new EventDataInfoRqst((FEATURE_TIME_KEY)Proxy.luckyActivityProxy.selectedLimitActId).send();
                            }
                            else
                            {
                                for(int iInlaid = 0;iInlaid < luckLimitActArr[iRow].SeriesIdArr.Count;iInlaid++)
                                {
                                    if(Model.featureVo.isFeatureOpen(luckLimitActArr[iRow].SeriesIdArr[iInlaid]) && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)luckLimitActArr[iRow].SeriesIdArr[iInlaid]) != 2)
                                    {
                                        new EventDataInfoRqst(luckLimitActArr[iRow].SeriesIdArr[iInlaid]).send();
                                    }
                                }
                            }
                            break;
                        }
                    }
                    break;
            }
            onClickBack(null);
        };
        // Both panels start hidden; show() decides which one appears.
        GB_LimitActivityBg.SetActive(false);
        GB_WeekActivity = Utils.FindChild(transform, "GB_WeekActivity").gameObject;
        GB_WeekActivity.SetActive(false);
        Img_LimitActivity = GB_LimitActivityBg.GetComponent<UITexture>();
        
		infoGrid.init(infoList, typeof(ActivityInfoItem));
		activityGrid.init(activityList, typeof(ActivityRewardItem));

		activityTreasureBoxGrid.init(treasureBoxList, typeof(ActivityTreasureBoxItem));
		activityTreasureGrid.init(treasureList, typeof(ActivityTreasureItem));

		UIEventListener.Get(btnClose).onClick = onClickBack;

		tabGrid.init(tabList, typeof(LuckyActivityTabItem));
    }

    void onClickBack(GameObject go)
    {
        Proxy.luckyActivityProxy.hide();
    }

    /// <summary>
    /// Rebuilds tab 2's entries on every opening, then picks the tab and draws it.
    /// </summary>
    public override void show()
    {
		base.show();
        luckLimitActArr.Clear();
        foreach(FEATURE_TIME_KEY eState in Enum.GetValues(typeof(FEATURE_TIME_KEY)))
        {
            // SEARCH_NOTICE and SEARCH_NOTICE_v2 become one entry under SEARCH_NOTICE. It is
            // listed if either key meets the level and is open with a check result other than 2,
            // is red when either has a notice, and is dated by the later begin time. v2 is
            // excluded from the branch below so it is not listed twice.
            if(eState == FEATURE_TIME_KEY.SEARCH_NOTICE)
            {
                if(Proxy.indexSceneProxy.bLimitActivityMeetOpenLv(FEATURE_TIME_KEY.SEARCH_NOTICE)
                || Proxy.indexSceneProxy.bLimitActivityMeetOpenLv(FEATURE_TIME_KEY.SEARCH_NOTICE_v2))
                {
                    if((Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.SEARCH_NOTICE) && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)FEATURE_TIME_KEY.SEARCH_NOTICE) != 2) ||
                    (Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.SEARCH_NOTICE_v2) && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)FEATURE_TIME_KEY.SEARCH_NOTICE_v2) != 2))
                    {
                        LuckyActivityLimitAct luckyLimitAct = new LuckyActivityLimitAct();
                        luckyLimitAct.Id = FEATURE_TIME_KEY.SEARCH_NOTICE;
                        luckyLimitAct.SeriesIdArr.Add(FEATURE_TIME_KEY.SEARCH_NOTICE);
                        luckyLimitAct.SeriesIdArr.Add(FEATURE_TIME_KEY.SEARCH_NOTICE_v2);
                        luckyLimitAct.Name = "寻人启事";
                        luckyLimitAct.Pic = String.Format("Img_limitActivity{0}", (int)eState);
                        luckyLimitAct.bRedPoint = (Model.redTipVo.isNotice(FEATURE_TIME_KEY.SEARCH_NOTICE) || Model.redTipVo.isNotice(FEATURE_TIME_KEY.SEARCH_NOTICE_v2));
                        long lBeginTime1 = Model.featureVo.getBeginTime(FEATURE_TIME_KEY.SEARCH_NOTICE);
                        long lBeginTime2 = Model.featureVo.getBeginTime(FEATURE_TIME_KEY.SEARCH_NOTICE_v2);
                        luckyLimitAct.BeginTime = (lBeginTime1 > lBeginTime2)?lBeginTime1:lBeginTime2;
                        luckLimitActArr.Add(luckyLimitAct);
                    }
                }
            }
            else if(Proxy.indexSceneProxy.bLimitActivityMeetOpenLv(eState) && Model.featureVo.isFeatureOpen(eState) 
            && Proxy.indexSceneProxy.checkIfLimitActivityHadGetItem((int)eState) != 2

            && (int)eState >= 20

            && eState != FEATURE_TIME_KEY.SEARCH_NOTICE_v2

            && eState != FEATURE_TIME_KEY.HOURLY_ACTIVITY

            && eState != FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY

            && eState != FEATURE_TIME_KEY.EVERY_CHARGE_ACTION

            && eState != FEATURE_TIME_KEY.ARROW_DRAW
            )
            {
                // Other keys qualify only when they meet the level, are open, have a check result
                // other than 2, have a value of at least 20, and are not one of the excluded keys.
                LuckyActivityLimitAct luckyLimitAct = new LuckyActivityLimitAct();
                luckyLimitAct.Id = eState;
                
                // The name is the desc of the first EventTypeBaseMap entry whose param equals the
                // key; it stays null when none matches.
                foreach(KeyValuePair<int, EventTypeBaseVo> kvp in BaseData.EventTypeBaseMap)
                {
                    if(kvp.Value.param == (int)eState)
                    {
                        luckyLimitAct.Name = kvp.Value.desc;
                        break;
                    }
                }
                // The picture name appends the key's number, e.g. key value 25 gives
                // Img_limitActivity25.
                luckyLimitAct.Pic = String.Format("Img_limitActivity{0}", (int)eState);
                luckyLimitAct.bRedPoint = Model.redTipVo.isNotice(eState);
                luckyLimitAct.BeginTime = Model.featureVo.getBeginTime(eState);
                luckLimitActArr.Add(luckyLimitAct);
            }
        }
        // Newest first: begin times 100, 300, 200 sort to 300, 200, 100, so index 0 is the latest
        // activity.
        luckLimitActArr.Sort(delegate (LuckyActivityLimitAct a, LuckyActivityLimitAct b)
        {
            return -a.BeginTime.CompareTo(b.BeginTime);
        });
        // Tab 1 by default. With no entries the tab bar stays hidden, the title shows and
        // jumpToTitleId is ignored, which also keeps updateLimitActivityBtn from reading index 0
        // of an empty list.
        Proxy.luckyActivityProxy.selectedTitleId = 1;
        title.SetActive(false);
        tab.SetActive(false);
        if(luckLimitActArr.Count <= 0)
        {
            title.SetActive(true);
        }
        else
        {
            tab.SetActive(true);
            if (Proxy.luckyActivityProxy.jumpToTitleId == 2)
            {
                Proxy.luckyActivityProxy.selectedTitleId = 2;
            }
        }
        if (Proxy.luckyActivityProxy.selectedTitleId == 1)
        {
             redraw();
        }
        else if (Proxy.luckyActivityProxy.selectedTitleId == 2)
        {
            updateLimitActivityBtn();
            updateLimitActivityAdvertisingMap();
        }
        updateTitleBtnState();
    }

    void OnEnable()
    {
        // Paired with OnDisable, so the countdown updates only while the view is enabled.
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }
    
    void onTiming(GameEventArgs e)
    {
        redrawFreeDrawCountdown();
    }

    /// <summary>
    /// The defaults reset both scroll positions; the proxy's handlers pass false to keep them.
    /// </summary>
    public void redraw(bool bResetPos = true, bool bResetRightView = true)
    {
        GB_LimitActivityBg.SetActive(false);
        GB_WeekActivity.SetActive(true);
        redrawActivityInfo(bResetPos);
        redrawActivityReward(bResetRightView);
    }

    public void redrawActivityLevelRewardInfo()
    {
        // The left list keeps its scroll position; the level reward list always resets its own.
        redrawActivityInfo(false);
        redrawActivityLevelReward();
    }

    /// <summary>
    /// The left list gets one item per limit action, in model order.
    /// </summary>
    public void redrawActivityInfo(bool bResetPos = true)
    {
        infoList.Clear();
        for (int i = 0; i < Model.luckyActivityVo.commonLimitActions.Count; i++)
        {
            infoList.Add(new ActivityInfoItemVo(Model.luckyActivityVo.commonLimitActions[i]));
        }
        infoGrid.flushData();
        if (bResetPos)
        {
            infoItems.ResetPosition();
        }
    }

    public void updateLimitActivityBtn(bool bResetPos = true)
    {
        infoList.Clear();
        if (bResetPos)
        {
            // A reset selects the first, newest entry, which requires luckLimitActArr to be
            // non-empty.
            Proxy.luckyActivityProxy.selectedLimitActId = (int)luckLimitActArr[0].Id;
        }
        for (int i = 0; i < luckLimitActArr.Count; i++)
        {
            infoList.Add(new ActivityInfoItemVo((int)luckLimitActArr[i].Id, luckLimitActArr[i].Name, 1, luckLimitActArr[i].bRedPoint));
        }
        infoGrid.flushData();
        if (bResetPos)
        {
            infoItems.ResetPosition();
        }
    }

    public void updateLimitActivityAdvertisingMap()
    {
        GB_WeekActivity.SetActive(false);
        // The picture panel appears after a 0.1 second delay through a coroutine. The texture
        // comes from the entry matching selectedLimitActId, and no match leaves the previous
        // texture.
        StartCoroutine(Utils.callFuncAfterDelayTime(0.1f, delegate() {
            GB_LimitActivityBg.SetActive(true);
        }));
        for (int i = 0; i < luckLimitActArr.Count; i++)
        {
            if ((int)luckLimitActArr[i].Id == Proxy.luckyActivityProxy.selectedLimitActId)
            {
               Img_LimitActivity.mainTexture = View.ui.getUIresTexture(luckLimitActArr[i].Pic, 12);
                break;
            }
        }
    }

    void redrawFreeDrawCountdown()
    {
		// Runs only in free-order mode, where the selected action supplies the end time.
		if (!Proxy.luckyActivityProxy.isFreeOrder)
		{
			return;
		}

        CommonLimitAction commonLimitAction = Proxy.luckyActivityProxy.getSelectedLimitAction();

        TimeSpan diffTime = Proxy.timeProxy.getTimeSpan(commonLimitAction.endUnix);
		
		// One day or more shows whole days; less shows two-digit hours, minutes and seconds, e.g.
		// 5 h 7 min 9 s gives 05:07:09.
		if (diffTime.Days >= 1)
		{
			labFreeDrawCountdown.text = string.Format("免单抽取抽取倒计时：{0}天", diffTime.Days);
		}
		else
		{
			labFreeDrawCountdown.text = string.Format("免单抽取抽取倒计时：{0:00}:{1:00}:{2:00}", diffTime.Hours, diffTime.Minutes, diffTime.Seconds);
		}
    }

	public void redrawActivityReward(bool bResetPos = true)
	{
		// All three right-hand parts are hidden first, and each branch below shows exactly one.
		activity.SetActive(true);

		activityTreasureItems.gameObject.SetActive(false);
		activityItems.gameObject.SetActive(false);
		freeDraw.SetActive(false);

		if (Proxy.luckyActivityProxy.isFreeOrder)
		{
			freeDraw.SetActive(true);

			// The free-draw condition is the one whose actId equals the selected action. Progress
			// is coloured by whether curConNum has reached conNum, e.g. 80 of 100 shows 80/100 in
			// the not-reached colour.
			CommonActionCondition commonActionCondition = Model.luckyActivityVo.commonActionConditions.Find(delegate(CommonActionCondition x) { return x.actId == Proxy.luckyActivityProxy.selectedId; });
			
			string color = commonActionCondition.curConNum >= commonActionCondition.conNum ? "00b221" : "ff0404";
			
			labFreeDraw.text = string.Format("[be5b00]当前消费[-][{2}]{0}/{1}[-][be5b00]钻石[-]", commonActionCondition.curConNum, commonActionCondition.conNum, color);
			
			redrawFreeDrawCountdown();
		}
		else
		{
			// Without box slots the plain condition list is shown; with slots, the treasure view
			// is.
			if (Model.luckyActivityVo.commonActionBoxSlots.Count <= 0)
			{
				activityItems.gameObject.SetActive(true);
				
				activityList.Clear();
				for (int i = 0; i < Model.luckyActivityVo.commonActionConditions.Count; i++)
				{
					activityList.Add(new ActivityRewardItemVo(Model.luckyActivityVo.commonActionConditions[i]));
				}
				activityGrid.flushData();
				if (bResetPos)
				{
					activityItems.ResetPosition();
				}
                bg.spriteName = "bgdi";
                
            }
            else
            {
                activityTreasureItems.gameObject.SetActive(true);
                
                redrawVip();
                bg.spriteName = "VipBg";
                
                // The table is repositioned after the grids refill, so the scroll reset uses the
                // new layout; this branch resets the scroll regardless of bResetPos.
                activityTreasureTable.Reposition();
                activityTreasureItems.ResetPosition();
            }
		}
	}

    public void redrawVip()
    {
        // Treasures are refilled before the box slots; both read Model.luckyActivityVo.
        redrawTreasure();
        redrawTreasureBox();
    }

    private void redrawTreasureBox()
    {
        treasureBoxList.Clear();
        for (int i = 0; i < Model.luckyActivityVo.commonActionBoxSlots.Count; i++)
        {
            treasureBoxList.Add(new ActivityTreasureBoxItemVo(Model.luckyActivityVo.commonActionBoxSlots[i]));
        }
        activityTreasureBoxGrid.flushData();
    }

    private void redrawTreasure()
    {
        treasureList.Clear();
        for (int i = 0; i < Model.luckyActivityVo.commonActionBoxs.Count; i++)
        {
            treasureList.Add(new ActivityTreasureItemVo(Model.luckyActivityVo.commonActionBoxs[i]));
        }
        activityTreasureGrid.flushData();
    }

    public void redrawActivityLevelReward()
    {
        // Level rewards reuse activityList and activityGrid, so they replace any condition rewards
        // shown there.
        activityTreasureItems.gameObject.SetActive(false);
        activityItems.gameObject.SetActive(true);

        activityList.Clear();
        for (int i = 0; i < Model.luckyActivityVo.commonLevelAwards.Count; i++)
        {
            activityList.Add(new ActivityRewardItemVo(Model.luckyActivityVo.commonLevelAwards[i]));
        }
        activityGrid.flushData();
        activityItems.ResetPosition();
    }

    public void resetLevelMode()
    {
        // Level mode hides the time bar and label and gives the list a taller clip region: height
        // 452 centred at y 103, against 314 at y 34 in condition mode.
        activityTime.SetActive(false);
        activityLabel.gameObject.SetActive(false);
        activityItems.GetComponent<UIPanel>().baseClipRegion = new Vector4(92, 103, 652, 452);
    }

    public void resetConditionMode()
    {
        activityTime.SetActive(true);
        activityLabel.gameObject.SetActive(true);
        activityItems.GetComponent<UIPanel>().baseClipRegion = new Vector4(92, 34, 652, 314);
    }

    public void updateTitleBtnState()
    {
        // Tab 1 is red when any limit action has a red point, and tab 2's flag is always on. The
        // tab vos read selectedTitleId when they are built, so callers must set it first.
        bool bRedPoint = false;
        for (int i = 0; i < Model.luckyActivityVo.commonLimitActions.Count; i++)
        {
            if (Model.luckyActivityVo.commonLimitActions[i].redPoint)
            {
                bRedPoint = true;
                break;
            }
        }
        tabList.Clear(); 
        tabList.Add(new LuckyActivityTabItemVo("周常活动", 1, bRedPoint));
        tabList.Add(new LuckyActivityTabItemVo("限时上新", 2, true));

        tabGrid.flushData();
    }
    public void selectTab(int shopTabEnum)
    {
        // Clicking the current tab does nothing. Otherwise selectedTitleId is set before
        // updateTitleBtnState, so the highlight follows the click.
        if (Proxy.luckyActivityProxy.selectedTitleId == shopTabEnum)
        {
            return;
        }
        Proxy.luckyActivityProxy.selectedTitleId = shopTabEnum;
        updateTitleBtnState();
        if (shopTabEnum == 1)
        {
             redraw();
        }
        else
        {
            updateLimitActivityBtn();
            updateLimitActivityAdvertisingMap();
        }
    }

}
