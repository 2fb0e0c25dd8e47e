/*
 * Shows a hero's skills in a grid. The data object looks up the hero and lists its first and
 * second skills. The item hides itself when given anything other than that data object.
 */
using System.Collections.Generic;
using UnityEngine;

public class FourHeroItemVo
{
	public List<BaseSkillItemVo> skillList = new List<BaseSkillItemVo>();

	public FourHeroItemVo(int heroId)
	{
		HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[heroId];
		skillList.Clear();
		skillList.Add(new BaseSkillItemVo(heroBaseVo.Skill1, true));
		skillList.Add(new BaseSkillItemVo(heroBaseVo.Skill2, true));
	}
}
public class FourHeroItem : BaseItemRender
{
	public DataGroup skillGrid;

	private bool isInit;

	/// <summary>
	/// Called from both Awake and updateData; the flag limits the grid lookup and binding to a
	/// single run.
	/// </summary>
	private void init()
	{
		if (!isInit)
		{
			isInit = true;
			Utils.setUiItemWithSameName(this, new string[] { "skillGrid" }, string.Empty);
			skillGrid.init(null, typeof(BaseSkillItem));
		}
	}

	private void Awake()
	{
		init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		FourHeroItemVo fourHeroItemVo = data as FourHeroItemVo;
		if (fourHeroItemVo == null)
		{
			base.gameObject.SetActive(false);
		}
		else
		{
			base.gameObject.SetActive(true);
			skillGrid.flushData(fourHeroItemVo.skillList);
		}
	}
}
