/*
 * Drives the army contribution panel from Model.armyVo. It shows eight per-id contribution counts
 * and the reward box states in two DataGroups. It shows a progress bar of the player's weekly
 * contribution measured against the last award tier, a separate count for id 9, and the army's
 * weekly total and rank. init runs once to find the named children and bind each DataGroup to its
 * list. Each redraw then refills those same lists in place and calls flushData, so the lists must
 * never be replaced.
 */
using System.Collections.Generic;
using System.Linq;
using protocol;
using UnityEngine;

public class ArmyGoodPanel : MonoBehaviour
{
	public UISprite progressBar;
	public UISprite smallProgress;
	/// <summary>
	/// Bound to tabItemGroup in init and cleared and refilled in place by redrawGoodItemList before
	/// each flushData.
	/// </summary>
	public List<ArmyGoodItemVo> armyGoodItemList = new List<ArmyGoodItemVo>();
	/// <summary>
	/// Bound to tabBoxGroup in init and rebuilt in place by redrawBoxItemList, one entry per reward
	/// state.
	/// </summary>
	public List<ArmyBoxItemVo> armyBoxItemList = new List<ArmyBoxItemVo>();

	public DataGroup tabBoxGroup;
	public DataGroup tabItemGroup;

	public UILabel weeklabel;
	public UILabel weekRanklabel;
	public UILabel itemLabel;
	public UILabel theNumLabel;

	private bool isInit = false;
	
	public void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] { "tabBoxGroup", "tabItemGroup", "weeklabel", "weekRanklabel" }, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "progressBar", "theNumLabel"}, "progress");
		Utils.setUiItemWithSameName(this, new string[] { "smallProgress", "itemLabel"}, "progress");
		tabBoxGroup.init(armyBoxItemList, typeof(ArmyBoxItem));
		tabItemGroup.init(armyGoodItemList, typeof(ArmyGoodItem));
	}

	private void Awake()
	{
		init();
	}
	
	public void show()
	{
		gameObject.SetActive(true);
		redraw();
	}

	public void redraw()
	{
		redrawGoodItemList();
		redrawBoxItemList();
		redrawProgressBar();
		redrawArmyRank();
	}

	private void redrawArmyRank()
	{
		weeklabel.text = string.Format("军队总贡献点：{0}", Model.armyVo.armyWeekDevoteValue);
		// A weekly total of zero shows the "no rank" text instead of armyRank.
		if (Model.armyVo.armyWeekDevoteValue == 0) {
			weekRanklabel.text = "军队贡献排名：无排名";
		} else {
			weekRanklabel.text = string.Format("军队贡献排名：{0}", Model.armyVo.armyRank);
		}
	}

	private void redrawProgressBar()
	{
		// Divides the player's weekly value by NeedDevote of the last entry LINQ's Last() yields
		// from DevoteAwardBaseMap, e.g. 300 / 600 = 0.5; a NeedDevote of 0 gives an infinite or
		// NaN float instead of an exception.
		float percent = ((float)Model.armyVo.weekDeviteValue) / ((float)BaseData.DevoteAwardBaseMap.Last().Value.NeedDevote);
		progressBar.fillAmount = percent;
		theNumLabel.text = Model.armyVo.weekDeviteValue.ToString();
		// The label slides from x = -500 at 0 to x = +500 at 1 (0.5 puts it at 0) and is pinned at
		// 500 once the ratio passes 1.
		if (percent > 1f ) {
			theNumLabel.gameObject.transform.localPosition = new Vector3(500f,0f,0f);
		} else {
			theNumLabel.gameObject.transform.localPosition  = new Vector3(-500f + (1000f * percent),0f,0f);
		}
	}

	private void redrawBoxItemList()
	{
		armyBoxItemList.Clear();
		for (int i = 0; i < Model.armyVo.rewardStateList.Count; i++) {
			armyBoxItemList.Add(new ArmyBoxItemVo(Model.armyVo.rewardStateList[i]));
		}
		tabBoxGroup.flushData();
	}

	private void redrawGoodItemList()
	{
		armyGoodItemList.Clear();
		// Always builds exactly eight entries for ids 1 to 8, filling any id missing from
		// devoteNumList with a count of 0; id 9 is handled separately below.
		for (int i = 0; i < 8; i++) {
			CommonDevoteNum commonDevoteNum = new CommonDevoteNum();
			if (Model.armyVo.devoteNumList.Find(x => { return x.id == i + 1; })!=null) {
				commonDevoteNum.id = Model.armyVo.devoteNumList.Find(x => { return x.id == i + 1; }).id;
				commonDevoteNum.num = Model.armyVo.devoteNumList.Find(x => { return x.id == i + 1; }).num;
				armyGoodItemList.Add(new ArmyGoodItemVo(commonDevoteNum));
			} else {
				commonDevoteNum.id = i+1;
				commonDevoteNum.num = 0;
				armyGoodItemList.Add(new ArmyGoodItemVo(commonDevoteNum));
			}
		}
		// Id 9 gets its own count/limit label and small bar; ArmyGoodBaseMap must contain key 9 or
		// the indexer throws in either branch.
		if (Model.armyVo.devoteNumList.Find(x => { return x.id == 9; })!=null) {
			itemLabel.text = string.Format("{0}/{1}", Model.armyVo.devoteNumList.Find(x => { return x.id == 9; }).num, BaseData.ArmyGoodBaseMap[9].LimitNum);
			smallProgress.fillAmount = (float)Model.armyVo.devoteNumList.Find(x => { return x.id == 9; }).num/(float)BaseData.ArmyGoodBaseMap[9].LimitNum;
		} else {
			itemLabel.text = string.Format("{0}/{1}", 0, BaseData.ArmyGoodBaseMap[9].LimitNum);
			// With a nonzero LimitNum this is simply 0.
			smallProgress.fillAmount = 0f/BaseData.ArmyGoodBaseMap[9].LimitNum;
		}
		tabItemGroup.flushData();
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}
}
