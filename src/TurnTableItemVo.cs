/*
 * Slot data for the wheel. isShow marks hero test items. For a medal found in MedalBaseMap, the
 * sprite names are built from its type and level, so type 2 level 3 gives medal_2_3 with
 * background medal_2. Every other item gets empty names.
 */
using System;
using protocol;

public class TurnTableItemVo
{
	public CommonItem commonItem;
	public string bgLevel;
	public string level;
	public int count;
	public bool isShow;

	public TurnTableItemVo(CommonItem commonItem, int count)
	{
		this.commonItem = commonItem;
		this.count = count;
		if(commonItem.ItemType == ITEM_TYPE.HERO_TEST || commonItem.ItemType == ITEM_TYPE.HERO_TEST_DAY)
		{
			isShow = true;
		}else
		{
			isShow = false;
		}
		init(commonItem);
	}

	protected void init(CommonItem commonItem)
	{
		MedalBaseVo medalBaseVo = BaseData.MedalBaseMap.ContainsKey(commonItem.ItemId)
			&& commonItem.ItemType == ITEM_TYPE.MEDAL_ID ? 
			BaseData.MedalBaseMap[commonItem.ItemId] : null;

		init(medalBaseVo,commonItem.ItemNum);
	}

	protected void init(MedalBaseVo medalBaseVo,int count)
	{
		if(medalBaseVo == null)
		{
			level = string.Empty;
			bgLevel = string.Empty;
		}else
		{
			level = string.Format("medal_{0}_{1}",medalBaseVo.Type,medalBaseVo.Lv);
			bgLevel = string.Format("medal_{0}",medalBaseVo.Type);
		} 
	}
}
