/*
 * Renders one reward row of an activity list from an ActivityRewardItemVo. updateData sets up the
 * item on first use, sets the title from switchCondition, and picks one of three states: a claimed
 * sprite, an unmet sprite, or the claim button. redrawMailRewardGrid then fills the cost and
 * reward lists that the two DataGroups were bound to in init. The button records the row's ids on
 * luckyActivityProxy and sends a claim request.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class ActivityRewardItem : BaseItemRender
{
	public UISprite getSprite;
	public UISprite exchangeTip;
	public UILabel titleLabel;
	public UILabel btnGetLabel;
	public UILabel titleGetLabel;
	public GameObject btnGet;
	public ActivityRewardItemVo vo;

	public DataGroup rwardGroup;
	public DataGroup costRewardGroup;

	public MailRewardItem costRewardItem;

	private bool isInit = false;
	public List<MailRewardItemVo> mailRewardList = new List<MailRewardItemVo>();
	public List<MailRewardItemVo> costRewardList = new List<MailRewardItemVo>();

	/// <summary>
	/// The body runs once per instance, guarded by isInit. updateData calls init on every refresh,
	/// so the lookups, the click handler and the group bindings are set only on the first call.
	/// </summary>
	protected virtual void init()
	{
		if (isInit) return;
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] {
            "getSprite",
            "rwardGroup",
            "titleLabel",
            "costRewardGroup",
            "btnGet",
			"exchangeTip",
			"titleGetLabel",
		}, string.Empty);
		Utils.setUiItemWithSameName(
			this, new string[] { "btnGetLabel" }, "btnGet");

		Utils.addUIItemComponent(this, new string[]{
            "costRewardItem" }, string.Empty);

		UIEventListener.Get(btnGet).onClick = onAchievementReward;
		// The groups are bound to these two list fields here. redrawMailRewardGrid later clears
		// and refills the same lists before calling flushData.
		rwardGroup.init(mailRewardList, typeof(MailRewardItem));
		costRewardGroup.init(costRewardList, typeof(MailRewardItem));
	}

	void onAchievementReward(GameObject go)
	{
		Proxy.luckyActivityProxy.selectedSubId = vo.subId;
		Proxy.luckyActivityProxy.selectedId = vo.actId;
		// Type 33 is the type the level-award constructor of ActivityRewardItemVo sets, so those
		// rows send LevelAwardRqst with the required level. All other rows send
		// ActionConditionAwardRqst with actId and subId.
		if (vo.conditionType == 33) {
			new LevelAwardRqst(vo.conNum).send();
		} else {
			new ActionConditionAwardRqst(vo.actId, vo.subId).send();
		}
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		vo = data as ActivityRewardItemVo;
		if (vo == null)
		{
			this.gameObject.SetActive(false);
			return;
		}
		this.gameObject.SetActive(true);
		titleLabel.text = switchCondition(vo.conditionType, vo.conNum, vo.conNum2, vo.curConNum);
		btnGet.SetActive(false);
		getSprite.gameObject.SetActive(false);
		// The checks run in order, so a used-up row shows "get" even when its condition is met.
		// takeLimit 1 with curTakeNum 1 gives "get". curTakeNum 0 with curConNum 3 of conNum 5
		// gives "unget". curConNum 5 of 5 shows the button. The last branch is reached only when
		// curConNum >= conNum.
		if (vo.curTakeNum >= vo.takeLimit)
		{
			getSprite.gameObject.SetActive(true);
			getSprite.spriteName = "get";
		}
		else if (vo.curConNum < vo.conNum)
		{
			getSprite.gameObject.SetActive(true);
			getSprite.spriteName = "unget";
		}
		else if (vo.curConNum >= vo.conNum)
		{
			btnGet.SetActive(true);
		}
		redrawMailRewardGrid();
    }

	private void redrawMailRewardGrid()
	{
		mailRewardList.Clear();
		costRewardList.Clear();
		exchangeTip.gameObject.SetActive(false);

		// A positive costItem.ItemNum makes the row an exchange, and the title shows the remaining
		// uses, takeLimit - curTakeNum (5 - 2 gives 3). Level-award rows set ItemNum to -1 and
		// take the plain claim branch.
		if (vo.costItem.ItemNum > 0) {
			btnGetLabel.text = "兑换";
			titleGetLabel.text = string.Format("[be5b00]剩余兑换次数：[-][00b221]{0}[-][be5b00]次[-]", vo.takeLimit - vo.curTakeNum);
			costRewardItem.updateData(null);
			if (vo.costItem.ItemType != ITEM_TYPE.GIFT) {
				costRewardList.Add(new MailRewardItemVo(vo.costItem, vo.costItem.ItemNum, Model.userVo.getItemValue(vo.costItem.ItemType, vo.costItem.ItemId)));
			} else {
				// A gift cost is expanded into its GiftBaseMap entries, one cost cell each. Each
				// cell carries the player's held amount.
				IList<GiftBaseVo> list = BaseData.GiftBaseMap[vo.costItem.ItemId];
				foreach (GiftBaseVo item in list) {
					CommonItem commonItem = new CommonItem();
					commonItem.ItemId = item.ItemId;
					commonItem.ItemType = (ITEM_TYPE) item.ItemType;
					commonItem.ItemNum = item.ItemNum;
					costRewardList.Add(new MailRewardItemVo(commonItem, commonItem.ItemNum, Model.userVo.getItemValue(commonItem)));
				}
			}
			// The reward group and the tip move 70 units right for each extra cost cell. One cell
			// puts them at x -154.58 and -210; three cells put them at -14.58 and -70.
			rwardGroup.gameObject.transform.localPosition = new Vector3(-154.58f + (costRewardList.Count - 1) * 70, -8f);
			exchangeTip.gameObject.transform.localPosition = new Vector3(-210f + (costRewardList.Count - 1) * 70, -9f);
			exchangeTip.gameObject.SetActive(true);
		} else {
			btnGetLabel.text = "领取奖励";
			titleGetLabel.text = string.Empty;
			costRewardItem.updateData(null);
			rwardGroup.gameObject.transform.localPosition = new Vector3(-269.7f, -8f);
		}

		for (int i = 0; i < vo.commonItems.Count; i++) {
			mailRewardList.Add(new MailRewardItemVo(vo.commonItems[i], vo.commonItems[i].ItemNum));
		}
		costRewardGroup.flushData();
		rwardGroup.flushData();
	}

	/// <summary>
	/// Returns the title as NGUI color markup with progress shown as current/target ({1}/{0}). For
	/// example, CurConNum 3 and ConNum 7 show 3/7 in the unmet color, and the other color applies
	/// once CurConNum reaches ConNum.
	/// </summary>
	public string switchCondition(int condition, int ConNum, int ConNum2, int CurConNum)
	{
		string colorStart;
		if(CurConNum >= ConNum) {
			colorStart = "00b221";
		} else {
			colorStart = "ff0404";
		}
		switch (condition)
		{
			case 1:
				return string.Format("[be5b00]连续登陆[-][{2}]{1}/{0}[-][be5b00]天[-]", ConNum, CurConNum,colorStart);
			case 2:
				return string.Format("[be5b00]与好友进行[-][{2}]{1}/{0}[-][be5b00]次战斗[-]", ConNum, CurConNum, colorStart);
			case 3:
				return string.Format("[be5b00]与[-][{2}]{1}/{0}[-][be5b00]名好友进行战斗", ConNum, CurConNum, colorStart);
			case 4:
				return string.Format("[be5b00]与军队成员进行[-][{2}]{1}/{0}[-][be5b00]次战斗", ConNum, CurConNum,colorStart);
			case 5:
				return string.Format("[be5b00]与[-][{2}]{1}/{0}[-][be5b00]名军队成员进行战斗", ConNum, CurConNum, colorStart);
			case 6:
				return string.Format("[be5b00]累计充值[-][{2}]{1}/{0}[-][be5b00]元人民币", ConNum, CurConNum, colorStart);
			case 7:
				return string.Format("[be5b00]累计消耗[-][{2}]{1}/{0}[-][be5b00]钻石", ConNum, CurConNum, colorStart);
			case 8:
				// Cases 8, 9 and 15 use ConNum2 as a key into OpenBaseMap or HeroBaseMap and
				// insert a name as {3}. Cases 14 and 17 show no progress, and a type with no case,
				// such as 19, yields an empty title.
				return string.Format("[be5b00]累计参加{3}[-][{2}]{1}/{0}[-][be5b00]场", ConNum, CurConNum, colorStart, BaseData.OpenBaseMap[ConNum2].Name);
			case 9:
				return string.Format("[be5b00]累计使用{3}[-][{2}]{1}/{0}[-][be5b00]场", ConNum, CurConNum, colorStart, BaseData.HeroBaseMap[ConNum2].Name);
			case 10:
				return string.Format("[be5b00]累计参与卡牌抽奖[-][{2}]{1}/{0}[-][be5b00]次", ConNum, CurConNum, colorStart);
			case 11:
				return string.Format("[be5b00]累计参与英雄转盘[-][{2}]{1}/{0}[-][be5b00]次", ConNum, CurConNum, colorStart);
			case 12:
				return string.Format("[be5b00]本周首次单次充值[-][{2}]{1}/{0}[-][be5b00]元以上", ConNum, CurConNum, colorStart);
			case 13:
				return string.Format("[be5b00]本日首次单次充值[-][{2}]{1}/{0}[-][be5b00]元以上", ConNum, CurConNum, colorStart);
			case 14:
				return string.Format ("[be5b00]消耗道具兑换[-]");
			case 15:
				return string.Format ("[be5b00]累计参加{3}胜利[-][{2}]{1}/{0}[-][be5b00]场", ConNum, CurConNum, colorStart, BaseData.OpenBaseMap[ConNum2].Name);
			case 16:
				return string.Format ("[be5b00]回归第[-][{2}]{1}/{0}[-][be5b00]天", ConNum, CurConNum, colorStart);
			case 17:
				return string.Format ("[be5b00]获得争霸赛冠军");
			case 18:
				return string.Format ("[be5b00]充值[-][{2}]{1}/{0}[-][be5b00]天", ConNum, CurConNum, colorStart);
			case 20:
				return string.Format ("[be5b00]英雄升星[-][{2}]{1}/{0}[-][be5b00]次[-]", ConNum, CurConNum, colorStart);
			case 33:
				return string.Format ("[be5b00]等级达到[-][{2}]{1}/{0}[-][be5b00]级可领取礼包", ConNum, CurConNum, colorStart);
			case 301:
				return string.Format ("[be5b00]手游连续登陆[-][{2}]{1}/{0}[-][be5b00]天", ConNum, CurConNum, colorStart);
			case 302:
				return string.Format ("[be5b00]手游等级达到[-][{2}]{1}/{0}[-][be5b00]级", ConNum, CurConNum, colorStart);
			case 303:
				return string.Format ("[be5b00]手游连续[-][{2}]{1}/{0}[-][be5b00]天完成战斗", ConNum, CurConNum, colorStart);
			case 304:
				return string.Format ("[be5b00]手游充值[-][{2}]{1}/{0}[-][be5b00]次(不限制额度)", ConNum, CurConNum, colorStart);
			case 305:
				return string.Format ("[be5b00]手游添加[-][{2}]{1}/{0}[-][be5b00]位好友", ConNum, CurConNum, colorStart);
			case 306:
				return string.Format ("[be5b00]手游累积消费[-][{2}]{1}/{0}[-][be5b00]钻石(以下奖励随机一个)", ConNum, CurConNum, colorStart);
			default:
				return string.Empty;
		}
	}
}
