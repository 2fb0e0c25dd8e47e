/*
 * Renders the lucky tree screen: tree sprite and progress bar from the growth value, item and
 * limit counts, activity dates, rules text and a paged ranking. Click handlers send sign-in,
 * water, fertilizer and award requests and set proxy flags right away, before any reply. Replies
 * reach SpringTreeProxy, which calls redraw or redtawTheRank on this view. Awake runs init once to
 * bind fields and handlers. Rules and limits are read from comma-separated strings in variable
 * table entries 44, 45 and 47.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

using System.Text;



public class SpringTreeView : ModuleBaseView
{
	public GameObject btnBack;
	public GameObject btnMuck;
	public GameObject btnWater;
	public GameObject btnGet;
	public GameObject btnSign;
	/// <summary>
	/// Filled by redrawTheTextGrid, so onClickWater depends on redraw having run, which show does.
	/// </summary>
	private int waterTotal;
	
	public UISprite animationItem;
	public UISprite progressBar;
	public UISprite treeBg;
	public UISprite bgTreasure;
	
	public UILabel addText;
	public UILabel theNumLabel;
	public UILabel bgLabel;
	public UILabel contentLabel;
	public UILabel signText;
	public UILabel waterMaxnumText;
	public UILabel waterNumText;
	public UILabel muckNumText;
	
	public BattlePrepareCompetitionItem competitionItem;
	public UIScrollView competionScrollView;
	public List<BattlePrepareCompetitionItemVo> competitionList = new List<BattlePrepareCompetitionItemVo>();
	public DataGroup competitionGroup;
	
	bool isInit = false;
	
	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		
		// The listed strings match the public field names above and must follow any rename.
		Utils.setUiItemWithSameName(this, new string[] { "btnBack", "btnMuck", "btnWater", "btnGet", "animationItem", "btnSign", "treeBg", "addText" }, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "signText", "waterMaxnumText", "waterNumText", "muckNumText" }, "textGrid");
		Utils.setUiItemWithSameName(this, new string[] { "progressBar", "theNumLabel" }, "progress");
		Utils.setUiItemWithSameName(this, new string[] { "competionScrollView" }, "springTreeRank");
		Utils.setUiItemWithSameName(this, new string[] { "competitionGroup" }, "springTreeRank/competionScrollView");
		Utils.setUiItemWithSameName(this, new string[] { "bgLabel", "bgTreasure", "contentLabel" }, "bgGrid");
		Utils.addUIItemComponent(this, new string[] { "competitionItem" }, "springTreeRank");

		//button
		UIEventListener.Get(btnMuck).onClick = onClickMuck;
		UIEventListener.Get(btnWater).onClick = onClickWater;
		UIEventListener.Get(btnGet).onClick = onClickRewardGet;
		UIEventListener.Get(btnBack).onClick = onClickBack;
		UIEventListener.Get(btnSign).onClick = onClickSignIn;
		// Hovering the treasure sprite shows a gift tooltip, and leaving it hides the tooltip.
		UIEventListener.Get(bgTreasure.gameObject).onHover = onHoverItem;
		
		competitionGroup.init(competitionList, typeof(BattlePrepareCompetitionItem));
		competionScrollView.onMovingBottom = onMovingBottom;

	}

	void onHoverItem(GameObject go, bool isHover)
	{
		if (isHover)
		{
			// The second comma field of entry 47 is passed to getGiftContent; Convert.ToInt32
			// throws if it is not numeric.
			int x = Convert.ToInt32(BaseData.VariableBaseMap[47].stringValue.Split(new char[] { ',' })[1]);
			string desText = "以下奖励随机一个: " + Proxy.userProxy.getGiftContent(x);
			Proxy.descTipProxy.show(desText, base.gameObject.transform.position, new Vector3(200, 200, 0), true);
		}
		else
		{
			Proxy.descTipProxy.hide();
		}
	}

	void onMovingBottom()
	{
		// Stops paging when fewer rows than requested have come back; the count is read from
		// the tree rank list.
		if (Proxy.springTreeProxy.rankList.Count < Proxy.rankProxy.scrollInt)
			return;
		
		Proxy.rankProxy.isResetPosition = false;
		// Example: scrollInt 20 with 20 rows held requests rows 21 to 40 and sets scrollInt to 40.
		// The reply is appended because isResetPosition is now false.
		int startIndex = Proxy.rankProxy.scrollInt + 1;
		Proxy.rankProxy.scrollInt = Proxy.rankProxy.scrollInt + 20;
		new LuckTreeRankRqst(startIndex, Proxy.rankProxy.scrollInt).send();
	}

	//签到
	void onClickSignIn(GameObject go)
	{
		// signState 1 means already signed. It is set locally right after sending, so a second
		// click sends nothing.
		if (Proxy.springTreeProxy.signState == 1)
		{
			return;
		}
		new BaseRqst(MSG.LuckTreeSignIn).send();
		Proxy.springTreeProxy.signState = 1;
	}
	//返回
	void onClickBack(GameObject go)
	{
		Proxy.springTreeProxy.hide();
	}
	//领奖
	void onClickRewardGet(GameObject go)
	{
		// The award needs growth of at least 1000 and awardState 0. awardState is set to 1 at once
		// to block repeat requests.
		if (Proxy.springTreeProxy.treeDrgree < 1000)
		{
            Proxy.textTipProxy.addText("成长值不足");
			return;
		}
		if (Proxy.springTreeProxy.awardState == 1)
		{
			Proxy.textTipProxy.addText("奖励已经领取");
			return;
		}
		new BaseRqst(MSG.LuckTreeGetAward).send();
		Proxy.springTreeProxy.awardState = 1;
	}

	//浇水
	void onClickWater(GameObject go)
	{
		//判断道具
		if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 25) <= 0)
		{
			Proxy.textTipProxy.addText("浇水道具不足");
			return;
		}
		// remainNum counts uses so far today. Example: a limit of 10 with 10 used blocks watering.
		if (Proxy.springTreeProxy.remainNum >= waterTotal)
		{
			Proxy.textTipProxy.addText("今天浇水次数用尽啦");
			return;
		}
		// Argument 1 is used for watering and 2 for fertilizer. The local count is bumped now
		// because the reply updates growth but not this count.
		new LuckTreeUseWaterRqst(1).send();
		Proxy.springTreeProxy.remainNum = Proxy.springTreeProxy.remainNum + 1;
		redrawAnimation(false);
	}
	//施肥
	void onClickMuck(GameObject go)
	{
		// Returns without sending when costItemEnough reports one of item 26 is not available.
		if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 26, 1, true))
        {
            return;
        }
		new LuckTreeUseWaterRqst(2).send();
		redrawAnimation(true);
	}
	// Use this for initialization

	void Awake()
	{
		init();
	}

	public override void show()
    {
		base.show();
		Proxy.userMoneyProxy.show();
		
		animationItem.gameObject.SetActive(false);
		addText.gameObject.SetActive(false);
		
		redraw();
    }
	public void redraw()
	{
		redrawTheTextGrid();
		redrawTreeBg();
		redrawTheTimeGrid();
		redrawTheBgGrid();
		redrawBtn();
	}

	private void redrawBtn()
	{
		// The sign button is shown only while signState is 0.
		btnSign.SetActive(Proxy.springTreeProxy.signState == 0);
	}
	
	private void redrawTheBgGrid()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append("1.每个玩家每天可以签到一次，增加");
		// Entry 44 gives three growth amounts in order: sign-in, water and fertilizer. Entry 45
		// field 1 gives the daily water limit, also used in redrawTheTextGrid.
		sb.Append(BaseData.VariableBaseMap[44].stringValue.Split(new char[] { ',' })[0]);
		sb.Append("点成长值；使用1次雨露增加");
		sb.Append(BaseData.VariableBaseMap[44].stringValue.Split(new char[] { ',' })[1]);
		sb.Append("点成长值，每日限使用");
		sb.Append(BaseData.VariableBaseMap[45].stringValue.Split(new char[] { ',' })[1]);
		sb.Append("次；使用1次化肥增加");
		sb.Append(BaseData.VariableBaseMap[44].stringValue.Split(new char[] { ',' })[2]);
		sb.Append("点成长值，没有次数限制");
		contentLabel.text = sb.ToString();
	}
	
	private void redrawTheTimeGrid()
	{
		CommonFeatureTime treeTime = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.LUCK_TREE_TIME);

		// Only month and day are shown, so the label carries no year.
		DateTime b = Proxy.timeProxy.getDateTime(treeTime.beginTime);
		DateTime e = Proxy.timeProxy.getDateTime(treeTime.endTime);
		StringBuilder sb = new StringBuilder();
		sb.Append("活动说明（");
		sb.Append(b.Month);
		sb.Append("月");
		sb.Append(b.Day);
		sb.Append("日");
		sb.Append("至");
		sb.Append(e.Month);
		sb.Append("月");
		sb.Append(e.Day);
		sb.Append("日）");
		bgLabel.text = sb.ToString();
	}
	public void redtawTheRank()
	{
		redrawTheCompetitionGroup();
		redrawCompetitionItem();
	}
	private void redrawTreeBg()
	{
		// Example: growth 450 is not below 300 but is below 600, so springTree2 is used; 1000 or
		// more shows springTree4.
		treeBg.spriteName = Proxy.springTreeProxy.treeDrgree < 300 ? "springTree1" :
			Proxy.springTreeProxy.treeDrgree < 600 ? "springTree2" :
			Proxy.springTreeProxy.treeDrgree < 1000 ? "springTree3" : "springTree4";
	}
	
	private void redrawTheTextGrid()
	{
		waterTotal = int.Parse(BaseData.VariableBaseMap[45].stringValue.Split(new char[] { ',' })[1]);
		// Example: signState 0 gives "1/1" in green, and signState 1 gives "0/1" in red.
		signText.text = string.Format("[{1}]{0}/1[-]", (1 - Proxy.springTreeProxy.signState), (Proxy.springTreeProxy.signState == 1) ? "ff4d4d" : "66ff4d");
		// Shows remaining uses over the limit. Example: limit 10 with 3 used shows "7/10".
		waterMaxnumText.text = string.Format("{0}/{1}", waterTotal - Proxy.springTreeProxy.remainNum, waterTotal);
		waterNumText.text = string.Format("{0}", Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 25));
		muckNumText.text = string.Format("{0}", Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 26));
		// Example: growth 250 fills a quarter of the bar; 1000 fills it.
		progressBar.fillAmount = (float)Proxy.springTreeProxy.treeDrgree / 1000f;
		theNumLabel.text = Proxy.springTreeProxy.treeDrgree + "";
		if (Proxy.springTreeProxy.treeDrgree >= 1000)
		{
			theNumLabel.gameObject.transform.localPosition = new Vector3(500, 0, 0);
		}
		else
		{
			// The label slides with growth from x -500 at 0 toward 500. Example: 250 puts it at
			// -250; from 1000 up it is pinned at 500.
			theNumLabel.gameObject.transform.localPosition = new Vector3(-500 + Proxy.springTreeProxy.treeDrgree, 0, 0);
		}
	}
	/// <summary>
	/// 排行榜
	/// </summary>
	/// 
	public void redrawTheCompetitionGroup()
	{
		competitionList.Clear();
		for (int i = 0; i < Proxy.springTreeProxy.rankList.Count; i++)
		{
			competitionList.Add(new BattlePrepareCompetitionItemVo(Proxy.springTreeProxy.rankList[i]));
		}
		competitionGroup.flushData();
		// Scroll position resets only for a first page, so appended pages keep the user's place.
		if (Proxy.rankProxy.isResetPosition)
		{
			competionScrollView.ResetPosition();
		}
	}

	//自己的排名
	private void redrawCompetitionItem()
	{
		competitionItem.updateData(new BattlePrepareCompetitionItemVo(Proxy.springTreeProxy.myRank));
		competitionItem.index = 5;
	}
	
	public override void hide()
	{
		Proxy.userMoneyProxy.hide();
		// Destroying the view means the next open creates a new one and runs init again.
		Destroy(gameObject);
	}
	
	void redrawAnimation(bool isMuck)
	{
		// The gain labels are fixed texts and are not read from entry 44.
		addText.text = isMuck ? "+20" : "+5";
		animationItem.spriteName = isMuck ? "muck" : "water";
		// Stopping by name before starting restarts the one-second effect on rapid clicks instead
		// of running two copies. Unity stops a coroutine by name only if it was started by that
		// string name.
		StopCoroutine("showTheAnimation");
		StartCoroutine("showTheAnimation");
	}
	
	IEnumerator showTheAnimation()
	{
		addText.gameObject.SetActive(true);
		animationItem.gameObject.SetActive(true);
		// Resetting the tweens replays them from the start on each run.
		addText.gameObject.GetComponent<TweenPosition>().ResetToBeginning();
		animationItem.gameObject.GetComponent<TweenRotation>().ResetToBeginning();
		yield return new WaitForSeconds(1f);
		addText.gameObject.SetActive(false);
		animationItem.gameObject.SetActive(false);
	}
	
}
