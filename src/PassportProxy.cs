/*
 * Holds the passport state that the passport panels share: the server's info reply, the level
 * table by grade and level, shop purchase counts, tasks and the friend-gift selection.
 * onPassportInfo stores the info, loads the table, registers eight message handlers and shows the
 * view; endAllMsgListener removes the same eight. Each handler writes its reply into this state,
 * updates the user model and redraws only the panels that are active. The getters turn a grade or
 * id into names, sprite names, costs and table rows.
 */
using System;
using System.Collections.Generic;
using protocol;

public class PassportProxy : UIProxy<PassportView>
{
	/// <summary>
	/// 当前选中的Tab，Passport充钱界面8
	/// </summary>
	public PassportTabEnum selectedTab;

	/// <summary>
	/// 通行证信息，Passport赛季信息界面13
	/// </summary>
	public PassportInfoResponse passportInfoResponse;

	/// <summary>
	/// 通行证标签名，Passport赛季信息界面12
	/// </summary>
	public Dictionary<PassportTabEnum, string> tabNames = new Dictionary<PassportTabEnum, string>();

	/// <summary>
	/// 通行证档次和等级对应信息，Passport赛季道具表9
	/// </summary>
	public Dictionary<int, Dictionary<int, PassportLvBaseVo>> grade2Level2PassportLvBaseVo
	= new Dictionary<int, Dictionary<int, PassportLvBaseVo>>();

	/// <summary>
	/// 通行证档次名
	/// </summary>
	public List<string> gradeNames = new List<string>(){"普通版", "优秀版", "完美版"};

	/// <summary>
	/// 通行证商店，Passport商店
	/// </summary>
	public List<CommonPassportShop> commonPassportShops = new List<CommonPassportShop>();

	/// <summary>
	/// 通行证任务，Passport任务界面
	/// </summary>
	public List<CommonPassportTask> commonPassportTasks = new List<CommonPassportTask>();

	/// <summary>
	/// 当前选中的Tab，Passport赠送好友界面
	/// </summary>
	public PassportUpFriendTabEnum selectedFriendTab;

	/// <summary>
	/// 被赠送好友，Passport赠送好友界面
	/// </summary>
	public CommonFriend presentFriend;

	/// <summary>
	/// 这周剩余的经验值，Passport任务界面
	/// </summary>
	public int weekAddExp;

	/// <summary>
	/// 被赠送者的档次，Passport赠送好友界面
	/// </summary>
	public int selectedGrade;

	/// <summary>
	/// Dictionary.Add throws on a repeated key, so each tab gets exactly one entry per instance.
	/// </summary>
	public PassportProxy() : base()
	{
		this.tabNames.Add(PassportTabEnum.reward, "奖励");
		this.tabNames.Add(PassportTabEnum.task, "任务");
		this.tabNames.Add(PassportTabEnum.shop, "商城");
	}

	public void endAllMsgListener()
	{
		// This list must name the same eight messages and handlers that onPassportInfo registers.
		MsgManager.Instance.removeEventListener(MSG.PassportBuyLevel, onPassportBuyLevel);
		MsgManager.Instance.removeEventListener(MSG.PassportPromotion, onPassportPromotion);
		MsgManager.Instance.removeEventListener(MSG.PassportPromotionForFriend, onPassportPromotionForFriend);
		MsgManager.Instance.removeEventListener(MSG.PassportLvAwardQuickGet, onPassportLvAwardQuickGet);
		MsgManager.Instance.removeEventListener(MSG.PassportShopInfo, onPassportShopInfo);
		MsgManager.Instance.removeEventListener(MSG.PassportShopBuy, onPassportShopBuy);
		MsgManager.Instance.removeEventListener(MSG.PassportTaskList, onPassportTaskList);
		MsgManager.Instance.removeEventListener(MSG.PassportGradeGet, onPassportGradeGet);
	}

	public void onPassportInfo(GameEventArgs e)
	{
		// The info is stored before the handlers are registered, because several handlers write
		// into this object.
		passportInfoResponse = (e.data as Message).response.passportInfoResponse;
		initPassport();
		MsgManager.Instance.addEventListener(MSG.PassportBuyLevel, onPassportBuyLevel);
		MsgManager.Instance.addEventListener(MSG.PassportPromotion, onPassportPromotion);
		MsgManager.Instance.addEventListener(MSG.PassportPromotionForFriend, onPassportPromotionForFriend);
		MsgManager.Instance.addEventListener(MSG.PassportLvAwardQuickGet, onPassportLvAwardQuickGet);
		MsgManager.Instance.addEventListener(MSG.PassportShopInfo, onPassportShopInfo);
		MsgManager.Instance.addEventListener(MSG.PassportShopBuy, onPassportShopBuy);
		MsgManager.Instance.addEventListener(MSG.PassportTaskList, onPassportTaskList);
		MsgManager.Instance.addEventListener(MSG.PassportGradeGet, onPassportGradeGet);

		show();
	}

	private void onPassportBuyLevel(GameEventArgs e)
	{
		PassportBuyLevelResponse response = (e.data as Message).response.passportBuyLevelResponse;
		Model.userVo.update(response.commonUpdate);
		// Only the level changes here; the grade stays as it was.
		passportInfoResponse.lv = response.newLevel;
		if (view.passportRewardPanel.gameObject.activeInHierarchy)
		{
			view.passportRewardPanel.onlyFlushRewardData();
		}
		// The buy-level panel sits inside the reward panel and is redrawn so that its target level
		// and price use the new level.
		if (view.passportRewardPanel.passportBuyLevelPanel.gameObject.activeInHierarchy)
		{
			view.passportRewardPanel.passportBuyLevelPanel.redraw();
		}
	}

	private void onPassportPromotion(GameEventArgs e)
	{
		PassportPromotionResponse response = (e.data as Message).response.passportPromotionResponse;
		Model.userVo.update(response.commonUpdate);
		passportInfoResponse.lv = response.newLevel;
		passportInfoResponse.grade = response.newGrade;
		if (view.passportRewardPanel.gameObject.activeInHierarchy)
		{
			view.passportRewardPanel.onlyFlushRewardData();
		}
		if (view.passportRewardPanel.passportUpPanel.gameObject.activeInHierarchy)
		{
			view.passportRewardPanel.passportUpPanel.redraw();
		}
	}

	/// <summary>
	/// Only updates the user model and shows a tip; no passport state changes.
	/// </summary>
	private void onPassportPromotionForFriend(GameEventArgs e)
	{
		PassportPromotionForFriendResponse response = (e.data as Message).response.passportPromotionForFriendResponse;
		Model.userVo.update(response.commonUpdate);
		Proxy.textTipProxy.addText("成功赠送通行证");
	}

	private void onPassportLvAwardQuickGet(GameEventArgs e)
	{
		PassportLvAwardQuickGetResponse response = (e.data as Message).response.passportLvAwardQuickGetResponse;
		// These are the claimed-up-to levels, one per grade, and they decide which reward cells
		// show as claimed or claimable.
		passportInfoResponse.awardNormal = response.awardNormal;
		passportInfoResponse.awardGood = response.awardGood;
		passportInfoResponse.awardPerfect = response.awardPerfect;

		// commonUpdate can be null, and in that case no reward tip is shown.
		if (response.commonUpdate != null)
		{
			Model.userVo.update(response.commonUpdate);
			Proxy.rewardTipProxy.updateReward(response.commonUpdate);
			Proxy.rewardTipProxy.show();
		}
		if (view.passportRewardPanel.gameObject.activeInHierarchy)
		{
			view.passportRewardPanel.onlyFlushRewardData();
		}
	}

	private void onPassportShopInfo(GameEventArgs e)
	{
		PassportShopInfoResponse response = (e.data as Message).response.passportShopInfoResponse;
		commonPassportShops = response.list;
		if (view.passportShopPanel.gameObject.activeInHierarchy)
		{
			view.passportShopPanel.redraw();
		}
	}

	private void onPassportShopBuy(GameEventArgs e)
	{
		PassportShopBuyResponse response = (e.data as Message).response.passportShopBuyResponse;
		// The shop item id is taken from the request this client sent for the same message.
		PassportShopBuyRequest request = NetManager.Instance.getRqstMessage(MSG.PassportShopBuy).request.passportShopBuyRequest;
		// Counts are kept locally: a first purchase adds an entry with buyNum 1 and each later one
		// adds 1, so buying id 5 twice gives 2.
		CommonPassportShop buyShop = commonPassportShops.Find(a => a.id == request.id);
		if (buyShop == null)
		{
			buyShop = new CommonPassportShop();
			buyShop.buyNum = 1;
			buyShop.id = request.id;
			commonPassportShops.Add(buyShop);
		}
		else
		{
			buyShop.buyNum = buyShop.buyNum + 1;
		}
		Model.userVo.update(response.commonUpdate);
		Proxy.rewardTipProxy.updateReward(response.commonUpdate);
		Proxy.rewardTipProxy.show();
		if (view.passportShopPanel.gameObject.activeInHierarchy)
		{
			view.passportShopPanel.redraw();
		}
	}

	private void onPassportTaskList(GameEventArgs e)
	{
		PassportTaskListResponse response = (e.data as Message).response.passportTaskListResponse;
		// The task list and the weekly exp value are replaced as a whole, and the task panel
		// redraws only if it is open.
		commonPassportTasks = response.list;
		weekAddExp = response.weekAddExp;
		if (view.passportTaskPanel.gameObject.activeInHierarchy)
		{
			view.passportTaskPanel.redraw();
		}
	}

	private void onPassportGradeGet(GameEventArgs e)
	{
		PassportGradeGetResponse response = (e.data as Message).response.passportGradeGetResponse;
		// Grade 2 is the last entry in gradeNames; in that case the tip is shown and selectedGrade
		// is left unchanged.
		if (response.grade == 2)
		{
			Proxy.textTipProxy.addText("对方已拥有完美通行卡！");
			return;
		}
		selectedGrade = response.grade;
		if (view.passportRewardPanel.gameObject.activeInHierarchy)
		{
			view.passportRewardPanel.passportUpPanel.passportUpPresentPanel.show();
		}
	}

	private void initPassport()
	{
		// Replaces the empty dictionary from the field initializer with the level table, keyed by
		// grade and then by level.
		grade2Level2PassportLvBaseVo = BaseData.PassportLvDetailMap0;
	}

	public PassportLvBaseVo getPassportLvBaseVo(int grade, int level)
	{
		// Returns null for an unknown grade or an unknown level instead of throwing.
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

	/// <summary>
	/// 得到通行证档次名
	/// </summary>
	/// <param name="grade">0普通版、1优秀版、2完美版</param>
	/// <returns></returns>
	public string getGradeName(int grade)
	{
		// A grade outside 0..2 throws ArgumentOutOfRangeException from the list indexer.
		return gradeNames[grade];
	}

	/// <summary>
	/// 得到通行证背景地址
	/// </summary>
	/// <param name="grade">0普通版、1优秀版、2完美版</param>
	/// <returns></returns>
	public string getRewardType(int grade)
	{
		// Grade 1 gives the sprite name type1.
		return String.Format("type{0}", grade);
	}

	/// <summary>
	/// 得到通行证名称背景地址
	/// </summary>
	/// <param name="grade">0普通版、1优秀版、2完美版</param>
	/// <returns></returns>
	public string getRewardNameType(int grade)
	{
		return String.Format("nameType{0}", grade);
	}

	/// <summary>
	/// 得到通行证总等级
	/// </summary>
	/// <returns></returns>
	public int getMaxLevel()
	{
		// Counts the levels of grade 0. The table must already be loaded, because the initial
		// empty dictionary has no key 0 and the indexer would throw KeyNotFoundException.
		return grade2Level2PassportLvBaseVo[0].Count;
	}

	/// <summary>
	/// 得到通行证任务
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public CommonPassportTask getPassportTask(int id)
	{
		// Returns null when no task has this id.
		CommonPassportTask commonPassportTask = commonPassportTasks.Find(a => a.id == id);
		return commonPassportTask;
	}

	/// <summary>
	/// 得到通行证商店兑换数量
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public int getBuyNum(int id)
	{
		// Items that were never bought have no entry and report 0.
		CommonPassportShop commonPassportShop = commonPassportShops.Find(a => a.id == id);
		if (commonPassportShop != null)
		{
			return commonPassportShop.buyNum;
		}
		return 0;
	}

	/// <summary>
	/// 到达档次花费
	/// </summary>
	/// <param name="grade"></param>
	/// <returns></returns>
	public int getGradeCost(int grade)
	{
		string str = BaseData.VariableBaseMap[77].stringValue;
		string[] strArr = str.Split(',');
		// The config string holds comma-separated costs: grade 0 takes the first value, grade 1
		// the second, and any other grade gets 0. For example, a value of 100,200 gives 200 for
		// grade 1.
		return grade == 0 ? int.Parse(strArr[0]) : grade == 1 ? int.Parse(strArr[1]) : 0;
	}
}
