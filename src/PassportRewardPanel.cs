/*
 * Runs the passport reward tab. It shows a scrolling track with one row per level, a grade header,
 * and a summary of season, grade, level, experience and end date. It also opens the buy-level and
 * upgrade sub-panels and sends the claim-all request. redraw rebuilds everything and resets the
 * scroll view, while onlyFlushRewardData, which PassportProxy calls after level or claim changes,
 * rebuilds only the rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class PassportRewardPanel : MonoBehaviour
{
	public UISprite rewardType;
	public UISprite rewardNameType;
	public UILabel labLevel;
	public UILabel labTip;
	public UILabel labEndTime;
	public UILabel labExp;
	public TweenLoopFill exp;
	public ScrollViewReset rewardItems;
	public GameObject btnUp;
	public GameObject btnGet;
	public GameObject btnBuy;
	public GameObject btnTip;
	public DataGroup rewardTypeGrid;
	public DataGroup rewardGrid;

	/// <summary>
	/// Lets both Awake and show call init without binding anything twice.
	/// </summary>
	private bool isInit;
	public PassportBuyLevelPanel passportBuyLevelPanel;
	public PassportUpPanel passportUpPanel;
	public List<PassportRewardItemVo> rewardList = new List<PassportRewardItemVo>();
	public List<PassportRewardTypeItemVo> rewardTypeList = new List<PassportRewardTypeItemVo>();

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		Utils.addUIItemComponent(this, new string[]{"passportBuyLevelPanel", "passportUpPanel"});
		Utils.setUiItemWithSameName(this, new string[]{"rewardGrid"}, "rewardItems");
		Utils.setUiItemWithSameName(this, new string[] { "labExp", "exp" }, "reward/level/exp");
		Utils.setUiItemWithSameName(this, new string[]{"labLevel"}, "reward/level");
		Utils.setUiItemWithSameName(this, new string[]{"rewardType", "btnBuy", "rewardNameType", "labTip", "labEndTime", "btnUp", "btnTip"}, "reward");
		Utils.setUiItemWithSameName(this, new string[]{"rewardTypeGrid", "btnGet", "rewardItems"});
		rewardGrid.init(rewardList, typeof(PassportRewardItem));
		rewardTypeGrid.init(rewardTypeList, typeof(PassportRewardTypeItem));
		UIEventListener.Get(btnBuy).onClick = onClickBuy;
		UIEventListener.Get(btnGet).onClick = onClickGet;
		UIEventListener.Get(btnUp).onClick = onClickUp;
		UIEventListener.Get(btnTip).onClick = onClickTip;
	}

	private void onClickBuy(GameObject go)
	{
		passportBuyLevelPanel.show();
	}

	private void onClickGet(GameObject go)
	{
		// This is the claim-all request, sent with level 0 and grade -1 instead of one cell's
		// level and grade.
		new PassportLvAwardQuickGetRqst(0, -1).send();
	}

	private void onClickUp(GameObject go)
	{
		passportUpPanel.show();
	}

	private void onClickTip(GameObject go)
	{
		Proxy.introduceTipProxy.show(32);
	}

	void Awake()
	{
		init();
	}

	public void show()
	{
		init();
		gameObject.SetActive(true);
		// The sub-panels start hidden each time the tab opens.
		passportUpPanel.hide();
		passportBuyLevelPanel.hide();
		redraw();
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}

	public void redraw()
	{
		redrawRewardGrid();
		redrawRewardTypeGrid();
		redrawReward();
	}

	public void onlyFlushRewardData()
	{
		resetRewardList();
		// Skips the setRange and scroll reset that redrawRewardGrid does.
		rewardGrid.onlyFlushData();
	}

	private void resetRewardList()
	{
		rewardList.Clear();
		PassportInfoResponse passportInfoResponse = Proxy.passportProxy.passportInfoResponse;
		int maxLevel = 0;
		// Without passport info the list stays empty; otherwise each level from 1 to maxLevel gets
		// a row, so 30 levels give 30 rows.
		if (passportInfoResponse != null)
		{
			maxLevel = Proxy.passportProxy.getMaxLevel();
			for (int i = 1; i <= maxLevel; i++)
			{
				rewardList.Add(new PassportRewardItemVo(i));
			}
		}
	}

	private void redrawRewardGrid()
	{
		resetRewardList();
		// The range is zero-based over the rows: 30 levels give 0..29.
		rewardGrid.setRange(0, Proxy.passportProxy.getMaxLevel() - 1);
		rewardGrid.flushData();
		rewardItems.reset();
	}

	private void redrawRewardTypeGrid()
	{
		rewardTypeList.Clear();
		//0普通版、1优秀版、2完美版
		for (int i = 0; i <= 2; i++)
		{
			rewardTypeList.Add(new PassportRewardTypeItemVo(i));
		}
		rewardTypeGrid.flushData();
	}

	private void redrawReward()
	{
		int termId = 0;
		int grade = 0;
		int currentExp = 0;
		// Grade 0 and level 1 are the defaults used when no passport info has arrived.
		int currentLevel = 1;
		long endTime = 0;
		PassportInfoResponse passportInfoResponse = Proxy.passportProxy.passportInfoResponse;
		if (passportInfoResponse != null)
		{
			termId = passportInfoResponse.termId;
			grade = passportInfoResponse.grade;
			currentExp = passportInfoResponse.exp;
			currentLevel = passportInfoResponse.lv;
			endTime = passportInfoResponse.endTime;
		}

		PassportLvBaseVo currentPassportLvBaseVo = Proxy.passportProxy.getPassportLvBaseVo(grade, currentLevel);
		PassportLvBaseVo nextPassportLvBaseVo = Proxy.passportProxy.getPassportLvBaseVo(grade, currentLevel + 1);
		// timeProxy converts endTime; with no passport info endTime is 0.
		DateTime dateTime = Proxy.timeProxy.getDateTime(endTime);

		labTip.text = String.Format("通行证S{0}", termId);
		rewardType.spriteName = Proxy.passportProxy.getRewardType(grade);
		rewardNameType.spriteName = Proxy.passportProxy.getRewardNameType(grade);
		labLevel.text = currentLevel.ToString();
		// With no next level the bar is full and the label shows the max-level text; otherwise the
		// bar is exp divided by the current level's Exp, so 30/120 gives 0.25.
		exp.setEndValue(nextPassportLvBaseVo == null ? 1.0f : (float)currentExp / currentPassportLvBaseVo.Exp);
		labExp.text = nextPassportLvBaseVo == null ? "已满级" : String.Format("{0}/{1}", currentExp, currentPassportLvBaseVo.Exp);
		// Month and day are padded with zeros to two digits.
		labEndTime.text = String.Format("结束时间：{0}-{1:00}-{2:00}",
			dateTime.Year, dateTime.Month, dateTime.Day);
	}
}
