/*
 * Keeps the lucky activity window in step with the server. init registers one handler per response
 * message plus a local level-award refresh event. Each handler writes its response into
 * Model.luckyActivityVo or Model.userVo and then redraws LuckyActivityView. The public selection
 * fields are shared state read by the view and the tab items. onLimitActionList sets selectedId
 * and opens the window, and the condition list, red-point and claim handlers then look entries up
 * by selectedId and selectedSubId, so both must name the right entries when a response arrives.
 */
using System;
using System.Linq;
using UnityEngine;

using protocol;

public class LuckyActivityProxy : UIProxy<LuckyActivityView>
{
    /// <summary>
    /// Current tab: 1 draws the selected action's rewards in the view, 2 the limited-time list and
    /// picture; tab items compare their id against it to mark themselves selected.
    /// </summary>
    public int selectedTitleId = 1;

    /// <summary>
    /// FEATURE_TIME_KEY value, as an int, of the limited-time entry chosen in the view; the picture
    /// click uses it to decide which requests to send.
    /// </summary>
    public int selectedLimitActId;
    /// <summary>
    /// actId of the selected CommonLimitAction; set from the limit action list response and used by
    /// every lookup of the selected action, including the red point and the free-draw label.
    /// </summary>
    public int selectedId;
    /// <summary>
    /// Matched against CommonActionCondition.subId or CommonLevelAwardList.id to find the entry
    /// whose claim response arrives.
    /// </summary>
    public int selectedSubId;

	public int userLevel;

    /// <summary>
    /// Tab to open next; the view honours 2 only when limited-time entries exist.
    /// </summary>
    public int jumpToTitleId = 1;

	/// <summary>
	/// When set, the view shows the free-draw panel and countdown instead of reward lists.
	/// </summary>
	public bool isFreeOrder;

    public LuckyActivityProxy()
    {
    }

	protected override void init() 
	{
        base.init();
                
		MsgManager.Instance.addEventListener(MSG.LimitActionList, new VelvitroEvent(onLimitActionList));
		MsgManager.Instance.addEventListener(MSG.ActionConditionList, new VelvitroEvent(onActionConditionList));
		MsgManager.Instance.addEventListener(MSG.ActionConditionAward, new VelvitroEvent(onActionConditionAward));
		MsgManager.Instance.addEventListener(MSG.LevelAwardList, new VelvitroEvent(onLevelAwardList));
		Model.eventManager.addEventListener(BaseEvent.LevelAwardRefresh, new VelvitroEvent(onLevelAwardRefresh));
		MsgManager.Instance.addEventListener(MSG.LevelAward, new VelvitroEvent(onLevelAward));

        MsgManager.Instance.addEventListener(MSG.ActionBoxPutInSlot, new VelvitroEvent(onActionBoxPutInSlot));
        MsgManager.Instance.addEventListener(MSG.ActionBoxSlotOpen, new VelvitroEvent(onActionBoxSlotOpen));
        MsgManager.Instance.addEventListener(MSG.ActionBoxOpen, new VelvitroEvent(onActionBoxOpen));
	}

    private void onActionBoxOpen(GameEventArgs e)
    {
        // Opening a box grants items, so the user model and reward tip are updated before the box
        // state; the redraw keeps both scroll positions (false, false).
        ActionBoxOpenResponse response = (e.data as Message).response.actionBoxOpenResponse;

        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        Model.luckyActivityVo.update(response.Box);

        Proxy.luckyActivityProxy.view.resetConditionMode();
        Proxy.luckyActivityProxy.view.redraw(false, false);
    }

	private void onActionBoxSlotOpen(GameEventArgs e)
	{
        // Unlike opening a box, a slot opening updates only slot and user data and shows no reward
        // tip.
        ActionBoxSlotOpenResponse response = (e.data as Message).response.actionBoxSlotOpenResponse;

		Model.luckyActivityVo.update(response.commonActionBoxSlot);
		Model.userVo.update(response.commonUpdate);

		Proxy.luckyActivityProxy.view.resetConditionMode();
		Proxy.luckyActivityProxy.view.redraw(false, false);
	}

	private void onActionBoxPutInSlot(GameEventArgs e)
	{
        ActionBoxPutInSlotResponse response = (e.data as Message).response.actionBoxPutInSlotResponse;

		Model.luckyActivityVo.update(response.Box);

		Proxy.luckyActivityProxy.view.resetConditionMode();
		Proxy.luckyActivityProxy.view.redraw(false, false);
	}

    private void onLevelAward(GameEventArgs e)
    {
        LevelAwardResponse response = (e.data as Message).response.levelAwardResponse;
        
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        // Marks the claimed level reward as taken locally and re-sorts the list instead of waiting
        // for a fresh list.
        CommonLevelAwardList commonLevelAwardList = Model.luckyActivityVo.commonLevelAwards.Find(delegate(CommonLevelAwardList x) { return x.id == selectedSubId; });
        commonLevelAwardList.state = true;
        Model.luckyActivityVo.resortLevelList();

        // The red point is recomputed before the tab buttons are rebuilt below, since
        // updateTitleBtnState reads it.
        ResetRedTip();

        // The view is redrawn only while it is active; the model changes above apply either way.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.resetLevelMode();
            view.redrawActivityLevelRewardInfo();
            view.updateTitleBtnState();
        }
    }

    private void onLevelAwardRefresh(GameEventArgs e)
    {
        Proxy.luckyActivityProxy.view.resetLevelMode();
        Proxy.luckyActivityProxy.view.redrawActivityLevelRewardInfo();
    }

    private void onLevelAwardList(GameEventArgs e)
    {
        LevelAwardListResponse response = (e.data as Message).response.levelAwardListResponse;
        
        Model.luckyActivityVo.update(response.levelAwardList);
        userLevel = response.userLevel;
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Only tab 1 shows this data. With at most one limit action the level rewards are
            // shown and selectedId is forced to 1; with two or more, the condition list is drawn.
            if (selectedTitleId == 1)
            {
                if (Model.luckyActivityVo.commonLimitActions.Count <= 1)
                {
                    Proxy.luckyActivityProxy.view.resetLevelMode();
                    selectedId = 1;
                    view.redrawActivityLevelRewardInfo();
                }
                else
                {
                    Proxy.luckyActivityProxy.view.resetConditionMode();
                    view.redraw(false, false);
                }
            }
            view.updateTitleBtnState();
        }
    }

    private void onActionConditionAward(GameEventArgs e)
    {
        ActionConditionAwardResponse response = (e.data as Message).response.actionConditionAwardResponse;
        
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        CommonActionCondition commonActionCondition = Model.luckyActivityVo.commonActionConditions.Find(delegate(CommonActionCondition x) { return x.subId == selectedSubId; });
        // Counts the claim locally, so the next redraw and the red-point check see the new take
        // count.
        commonActionCondition.curTakeNum++;
        
        ResetRedTip();

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.resetConditionMode();
            view.redraw(false, false);
            view.updateTitleBtnState();
        }
    }

    public CommonLimitAction getSelectedLimitAction()
    {
        return Model.luckyActivityVo.commonLimitActions.Find(delegate(CommonLimitAction x) { return x.actId == selectedId; });
    }

    /// <summary>
    /// Recomputes the red point of the selected action only. When selectedId equals the number of
    /// actions, the flag comes from isTheLevelGetState. Otherwise it turns on if any condition is
    /// claimable: for conditionType 14, when takeLimit is positive and the user holds at least
    /// costNum of the cost item; for other types, when curTakeNum differs from takeLimit and
    /// curConNum equals conNum. Example: takeLimit 3, curTakeNum 1, conNum 5, curConNum 5 gives a
    /// red point.
    /// </summary>
    void ResetRedTip()
    {
        Model.luckyActivityVo.commonLimitActions.Find(delegate(CommonLimitAction x) { return x.actId == selectedId; }).redPoint = false;

        if (selectedId == Model.luckyActivityVo.commonLimitActions.Count)
        {
            Model.luckyActivityVo.commonLimitActions.Find(delegate(CommonLimitAction x) { return x.actId == selectedId; }).redPoint = Model.luckyActivityVo.isTheLevelGetState();
        }
        else
        {
            foreach (CommonActionCondition commonActionCondition in Model.luckyActivityVo.commonActionConditions)
            {
                if (commonActionCondition.conditionType == 14)
                {
                    if (commonActionCondition.takeLimit > 0 && Model.userVo.getItemValue(commonActionCondition.costType, commonActionCondition.costId) >= commonActionCondition.costNum)
                    {
                        Model.luckyActivityVo.commonLimitActions.Find(delegate(CommonLimitAction x) { return x.actId == selectedId; }).redPoint = true;
                        continue;
                    }
                }
                else
                {
                    if (!commonActionCondition.curTakeNum.Equals(commonActionCondition.takeLimit))
                    {
                        if (commonActionCondition.curConNum.Equals(commonActionCondition.conNum))
                        {
                            Model.luckyActivityVo.commonLimitActions.Find(delegate(CommonLimitAction x) { return x.actId == selectedId; }).redPoint = true;
                            continue;
                        }
                    }
                }
            }
        }
    }
    
    private void onActionConditionList(GameEventArgs e)
    {
        ActionConditionListResponse response = (e.data as Message).response.actionConditionListResponse;
        
        Model.luckyActivityVo.update(response.actionConditionList);

        Model.luckyActivityVo.update(response.commonActionBox);
        Model.luckyActivityVo.update(response.commonActionBoxSlot);

        // Must be set before the redraw below, which branches on it.
        isFreeOrder = response.isFreeOrder;

        Proxy.luckyActivityProxy.view.activityLabel.text = Model.luckyActivityVo.commonLimitActions.Find(delegate(CommonLimitAction x) { return x.actId == selectedId; }).desc;
        
	    Proxy.luckyActivityProxy.view.resetConditionMode();

	    // Keeps the left list's scroll position but resets the right list's.
	    Proxy.luckyActivityProxy.view.redraw(false, true);

        if (response.isLinkage && !response.commonLinkage.isBind)
        {
            Proxy.linkPageTipProxy.code = response.commonLinkage.code;
            Proxy.linkPageTipProxy.codeUnix = response.commonLinkage.codeUnix;
            Proxy.linkPageTipProxy.show();
        }
    }

    private void onLimitActionList(GameEventArgs e)
    {
        LimitActionListResponse response = (e.data as Message).response.limitActionListResponse;
        
        Model.luckyActivityVo.update(response.actionConditionList);
        Model.luckyActivityVo.update(response.limitActionList);

        Model.luckyActivityVo.update(response.commonActionBox);
        Model.luckyActivityVo.update(response.commonActionBoxSlot);

        // Model data and isFreeOrder are stored even when the empty check below returns.
        isFreeOrder = response.isFreeOrder;

        // Only when both lists are empty is a text tip shown, and the window is then left closed.
        if (response.limitActionList.Count <= 0 && response.actionConditionList.Count <= 0)
        {
            Proxy.textTipProxy.addText("没有活动信息");
            return;
        }

        selectedId = response.selectedId;
        // Index 0 exists only when limitActionList is non-empty; with only conditions the label
        // keeps its text.
        if (response.limitActionList.Count > 0)
        {
            Proxy.luckyActivityProxy.view.activityLabel.text = response.limitActionList[0].desc;
        }
        
        Proxy.luckyActivityProxy.show();

        // Reset after showing, so later openings start on tab 1 unless a caller sets it again.
        jumpToTitleId = 1;

        if (response.isLinkage && !response.commonLinkage.isBind)
        {
            Proxy.linkPageTipProxy.code = response.commonLinkage.code;
            Proxy.linkPageTipProxy.codeUnix = response.commonLinkage.codeUnix;
            Proxy.linkPageTipProxy.show();
        }
    }
}
