/*
 * Builds view-models and list renderers for the anniversary screen. Count items turn the proxy's
 * AnniversaryInfoResponse into a label, progress and tip for one of three daily counters. Draw
 * items turn a TwoYearsLotteryBaseMap row into a reward and a highlight flag. Each renderer binds
 * its child widgets by name once and hides itself when given anything other than its own Vo type.
 */
using System;
using System.Linq;
using UnityEngine;
using protocol;


public class YearCelebrateCountItemVo
{
	public string labTip;
	public string labCount;
	public string labName;

	public YearCelebrateCountItemVo(int index)
	{
		AnniversaryInfoResponse data = Proxy.yearCelebrateProxy.anniversaryInfoResponse;
		string labName = string.Empty;
		string labT = string.Empty;
		int value1 = 1;
		int value2 = 1;
		int max = 1;
		
		// Only indexes 1–3 are handled; any other index keeps the empty strings and the 1/1/1
		// defaults, which gives "1/1" with an empty tip.
		switch (index)
		{
		case 1:
			{
				labName = "战斗：";
				labT = "今日已战斗{0}场";
				value1 = data.battleNum;
				value2 = 3;
				max = 3;
			}
			break;
		case 2:
			{
				labName = "任务活跃：";
				labT = "今日任务活跃已达{0}";
				value1 = data.taskAc;
				value2 = 1;
				max = 100;
			}
			break;
		case 3:
			{
				labName = "消耗银币数：";
				labT = "今日已消耗银币{0}";
				value1 = data.costCoinNum;
				value2 = 1;
				max = 1000;
			}
			break;
		}

		
		// value1 is divided by max as integers and the result is clamped to 0..value2. For
		// example, taskAc 150 gives 150/100 = 1 and shows "1/1", while taskAc 60 gives 0 and shows
		// "0/1".
		int c = Math.Max(0, Math.Min(value2, value1 / max));
		this.labName = labName;
		this.labCount = String.Format("{0}/{1}", c, value2);
		this.labTip = String.Format(labT, value1);
	}
}

public class YearCelebrateCountItem : BaseItemRender
{

	public UILabel labTip;
	public UILabel labCount;
	public UILabel labName;
	
	private bool isInit = false;

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		// Fills the public UILabel fields from child objects with the same names; updateData also
		// calls init because it can run before Awake.
		Utils.setUiItemWithSameName(this, new string[]{"labName", "labCount", "labTip"}, string.Empty);

	}

	private void Awake()
	{
		init();
	}
	
	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		YearCelebrateCountItemVo vo = data as YearCelebrateCountItemVo;
		if (null == vo)
		{
			gameObject.SetActive(false);
			return;
		}
		else
		{
			gameObject.SetActive(true);

		}

		labName.text = vo.labName;
		labCount.text = vo.labCount;
		labTip.text = vo.labTip;
	}
}







public class YearCelebrateDrawItemVo
{
	public string labCount;
	public RewardItemVo rewardItem;
	public bool bgSelected;

	public YearCelebrateDrawItemVo(int id)
	{
		TwoYearsLotteryBaseVo vo = BaseData.TwoYearsLotteryBaseMap[id];

		// Highlights the row whose id equals the proxy's showIndex.
		bgSelected = id == Proxy.yearCelebrateProxy.showIndex;
		labCount = vo.ItemNum.ToString();
		rewardItem = new RewardItemVo((ITEM_TYPE)vo.ItemType, vo.ItemId, vo.ItemNum);
	}


}


public class YearCelebrateDrawItem : BaseItemRender
{
	public GameObject bgSelected;
	public UILabel labCount;
	public RewardItem rewardItem; 
	
	private bool isInit = false;

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;

		Utils.addUIItemComponent(this, new string[] {"rewardItem"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] {"labCount", "bgSelected"}, string.Empty);

	}
	
	private void Awake()
	{
		init();
	}
	
	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		
		YearCelebrateDrawItemVo vo = data as YearCelebrateDrawItemVo;
		if (null == vo)
		{
			gameObject.SetActive(false);
			return;
		}
		else
		{
			gameObject.SetActive(true);
			
		}
		rewardItem.updateData(vo.rewardItem);
		labCount.text = vo.labCount;
		bgSelected.SetActive(vo.bgSelected);
	}
}
