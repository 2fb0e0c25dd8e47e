/*
 * Draws the end-of-battle result panel from the BattleEndResponse stored in BattleArmyRewardProxy:
 * a contribution line, a row of score sprites, material counts and reward items. Each redraw step
 * clears its list, refills it from the response and calls flushData so the bound DataGroup
 * rebuilds its items. With no response, every grid ends up empty.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class BattleArmyRewardPanel : MonoBehaviour
{
	/* 自动生成代码，请勿修改 start */
	public GameObject scoreNone;
	public GameObject rewardNone;
	public UILabel labDevote;
	public DataGroup scoreGrid;
	public DataGroup rewardGrid;
	public DataGroup materialGrid;
	public List<BattleArmyRewardScoreItemVo> scoreList = new List<BattleArmyRewardScoreItemVo>();
	public List<ArmyBossMaterialItemVo> materialList = new List<ArmyBossMaterialItemVo>();
	public List<RewardItemVo> rewardList = new List<RewardItemVo>();
	/* 自动生成代码，请勿修改 end */

	private Boolean isInit = false;

	/// <summary>
	/// Runs once. Both Awake and show call it, so the grids are bound even when show runs before
	/// the object has been activated.
	/// </summary>
	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		/* 自动生成代码，请勿修改 start */
		this.setUiItemWithSameName(new String[] { "scoreGrid", "scoreNone" }, "score");
		this.setUiItemWithSameName(new String[] { "rewardGrid", "rewardNone", "materialGrid" }, "reward");
		this.setUiItemWithSameName(new String[] { "labDevote"}, "");

		scoreGrid.init(scoreList, typeof(BattleArmyRewardScoreItem));
		materialGrid.init(materialList, typeof(ArmyBossMaterialItem));
		rewardGrid.init(rewardList, typeof(RewardItem));
		/* 自动生成代码，请勿修改 end */
	}

	private void Awake()
	{
		init();
    }

	public void show()
	{
		init();
		gameObject.SetActive(true);
		redraw();
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}

	public void redraw()
	{
		redrawDevote();
		redrawScoreGrid();
		redrawMaterialGrid();
		redrawRewardGrid();
	}

	private void redrawDevote()
	{
		String labOnlyTip = String.Empty;
		BattleEndResponse battleEndResponse = Proxy.battleArmyRewardProxy.battleEndResponse;
		if (battleEndResponse != null)
		{
			// The line stays empty unless some contribution was gained.
			if (battleEndResponse.AddDevote > 0)
			{
				labOnlyTip = string.Format("军队贡献+{0}", battleEndResponse.AddDevote);
			}
		}
		labDevote.text = labOnlyTip;

	}

	private void redrawScoreGrid()
	{
		scoreList.Clear();
		scoreNone.SetActive(false);
		BattleEndResponse battleEndResponse = Proxy.battleArmyRewardProxy.battleEndResponse;
		if (battleEndResponse != null)
		{
			// Grades 1 to 3 give three, two or one "reward0" sprites. Grades 4 to 6 give one
			// sprite numbered grade minus 3, so grade 5 gives "reward2". Any other grade shows
			// scoreNone with an empty row.
			switch (battleEndResponse.Grade)
			{
				case 1:
					scoreList.Add(new BattleArmyRewardScoreItemVo(0));
					scoreList.Add(new BattleArmyRewardScoreItemVo(0));
					scoreList.Add(new BattleArmyRewardScoreItemVo(0));
					break;
				case 2:
					scoreList.Add(new BattleArmyRewardScoreItemVo(0));
					scoreList.Add(new BattleArmyRewardScoreItemVo(0));
					break;
				case 3:
					scoreList.Add(new BattleArmyRewardScoreItemVo(0));
					break;
				case 4:
				case 5:
				case 6:
					scoreList.Add(new BattleArmyRewardScoreItemVo(battleEndResponse.Grade - 3));
					break;
				default:
					scoreNone.SetActive(true);
					break;
			}
		}
		scoreGrid.flushData();
	}

	private void redrawMaterialGrid()
	{
		materialList.Clear();
		BattleEndResponse battleEndResponse = Proxy.battleArmyRewardProxy.battleEndResponse;
		// Materials and rewards are both skipped when PlunderNoMoreAward is set.
		if (battleEndResponse != null && battleEndResponse.MaterialList != null && !battleEndResponse.PlunderNoMoreAward)
		{
			// Reads entries 0 to 3, so MaterialList must hold at least four counts; each count is
			// shown as text together with its index.
			for (int i = 0; i <= 3; i++)
			{
				int num = battleEndResponse.MaterialList[i];
				materialList.Add(new ArmyBossMaterialItemVo(i, num.ToString(), Color.white));
            }
		}
		materialGrid.flushData();
    }

	private void redrawRewardGrid()
	{
		rewardList.Clear();
		BattleEndResponse battleEndResponse = Proxy.battleArmyRewardProxy.battleEndResponse;
		if (battleEndResponse != null)
		{
			if (battleEndResponse.commonUpdate != null && battleEndResponse.commonUpdate.addItemList != null && !battleEndResponse.PlunderNoMoreAward)
			{
				for (int i = 0; i < battleEndResponse.commonUpdate.addItemList.Count; i++)
				{
					rewardList.Add(new RewardItemVo(battleEndResponse.commonUpdate.addItemList[i]));
				}
			}
			// rewardNone is shown exactly when PlunderNoMoreAward is set. With no response it
			// keeps its previous state.
			rewardNone.SetActive(battleEndResponse.PlunderNoMoreAward);
		}
		rewardGrid.flushData();
	}
}
