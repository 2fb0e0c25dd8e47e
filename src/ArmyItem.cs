/*
 * Renders one row of the army list. ArmyItemVo turns a CommonArmy into display strings, resolving
 * the join requirement's rank id to a name through BaseData.RankBaseMap. ArmyItem is a
 * BaseItemRender. Each updateData wires its join button once and fills three coloured labels. The
 * button sends ArmyJoinRqst with the row's army id.
 */
using System;
using UnityEngine;
using protocol;

public class ArmyItemVo 
{
	public string armyName;
	public string armyMenberNum;
	public string armyMenberRequire;
	public int armyId;


	public ArmyItemVo(CommonArmy commonArmy)
	{
		armyId = commonArmy.id;
		armyName = commonArmy.name;
		armyMenberNum = commonArmy.num.ToString();
		// Ids up to the map's Count are looked up directly and must exist as keys; any larger id
		// shows the fallback text instead.
		if (commonArmy.limitRankId <= BaseData.RankBaseMap.Count) {
			armyMenberRequire = BaseData.RankBaseMap[commonArmy.limitRankId].Name;
		} else {
			armyMenberRequire = "无法获取";
		}
	}
}

public class ArmyItem : BaseItemRender
{
	public GameObject joinBtn;
	public UILabel armyName;
	public UILabel armyMenberNum;
	public UILabel armyMenberRequire;

	private ArmyItemVo vo;

	private bool isInit = false;
	
	protected void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] { "joinBtn", "armyName", "armyMenberNum", "armyMenberRequire" }, string.Empty);
		UIEventListener.Get(joinBtn).onClick = OnClick;
	}

	private void OnClick(GameObject go)
	{
		new ArmyJoinRqst(vo.armyId).send();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		
		init();
		
		// Data that is null or not an ArmyItemVo hides the row, and vo stays null until valid data
		// arrives.
		vo = data as ArmyItemVo;
		if (vo == null)
		{ 
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		// The bracketed hex codes are NGUI colour tags and [-] ends a colour.
		armyName.text  = "[ab6900]军队名称：[-]" + string.Format("[ff6000]{0}[-]", vo.armyName);
		
		armyMenberNum.text = "[ab6900]成员：[-]" + string.Format("[ff6000]{0}/50[-]", vo.armyMenberNum);
		
		armyMenberRequire.text = "[ab6900]加入要求：[-]" + string.Format("[ff6000]{0}", vo.armyMenberRequire);
	}
}
