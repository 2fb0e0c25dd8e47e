/*
 * Army skill panel with a grid of the two chosen slots and a sliding info section that lists
 * candidate skills; the Change and Close buttons open and close that section. Its state lives in
 * BattleArmyProxy. showSelectArmy flips showSelectSkill, redraws everything and plays the slide
 * tween, and the item classes read that flag to decide highlighting and tips. Each redraw rebuilds
 * the data lists and flushes them into their DataGroups.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class BattleArmyView : UIBaseView
{
	/* 自动生成代码，请勿修改 start */
	public UILabel labTip;
	public GameObject btnChange;
	public GameObject btnClose;
	public GameObject bgLeft;
	public UISprite bgCenter;
	public BattleArmyOnlyItem battleArmyOnlyItem;
	public TweenPosition tweenPosition;
	public DataGroup armyInfoGrid;
	public DataGroup armyGrid;
	public List<BattleArmyItemVo> armyList = new List<BattleArmyItemVo>();
	public List<BattleArmyInfoItemVo> armyInfoList = new List<BattleArmyInfoItemVo>();
	/* 自动生成代码，请勿修改 end */

	private void Awake()
	{
		/* 自动生成代码，请勿修改 start */
		this.addUIItemComponent(new String[] { "battleArmyOnlyItem" }, "info/tweenPosition");
		this.setUiItemWithSameName(new String[] { "armyInfoGrid", "labTip", "bgLeft", "bgCenter" }, "info/tweenPosition");
		this.setUiItemWithSameName(new String[] { "tweenPosition" }, "info");
		this.setUiItemWithSameName(new String[] { "armyGrid", "btnClose", "btnChange" }, "");

		// armyGrid shows the chosen slots and armyInfoGrid the candidates; both render from the
		// lists declared above.
		armyGrid.init(armyList, typeof(BattleArmyItem));
		armyInfoGrid.init(armyInfoList, typeof(BattleArmyInfoItem));
		
		UIEventListener.Get(btnClose).onClick = onClickClose;
		UIEventListener.Get(btnChange).onClick = onClickChange;
		/* 自动生成代码，请勿修改 end */
	}

	private void onClickClose(GameObject go)
	{
		showSelectArmy(false);
	}

	private void onClickChange(GameObject go)
	{
		showSelectArmy(true);
    }

	public void showSelectArmy(Boolean isShow)
	{
		Proxy.battleArmyProxy.showSelectSkill = isShow;
		redraw();
		tweenPosition.enabled = true;
		if (isShow)
		{
			tweenPosition.PlayForward();
		}
		else
		{
			tweenPosition.PlayReverse();
			// Closing while the battle view is active also hides this whole view.
			if (Proxy.battleProxy.view.gameObject.activeInHierarchy) {
				hide ();
			}
		}
	}

	override public void show()
	{
		base.show();

		transform.localPosition = Proxy.battleArmyProxy.localPosition;
		// Each show starts by editing slot 1 and puts the tween back at its start position, so the
		// slide always begins from a known place.
		Proxy.battleArmyProxy.selectedSkillIndex = 1;
		tweenPosition.enabled = false;
		tweenPosition.ResetToBeginning();
		tweenPosition.transform.localPosition = tweenPosition.from;
		// During battle the panel opens straight into selection; otherwise it opens with selection
		// closed.
		if (Proxy.battleProxy.view.gameObject.activeInHierarchy)
		{
			Proxy.battleArmyProxy.showSelectSkill = true;
			tweenPosition.Toggle();
			showSelectArmy(true);
		}
		else
		{
			Proxy.battleArmyProxy.showSelectSkill = false;
			redraw();
		}

	}

	override public void hide()
	{
		base.hide();
		Proxy.battleSkillTipProxy.hide();
	}

	public void redraw()
	{
		redrawModel();
		redrawBtn();
		redrawSelectedArmySkillGrid();
		redrawSelectArmySkill();
	}

	private void redrawModel()
	{
		BattleArmyOnlyItemVo battleArmyOnlyItemVo = null;
		float leftX = -480;
		int centerWidth = 427;
		if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
		{
			// Only rank battles show the exclusive entry, for skill 1008. Other battle types pass
			// null, which hides the entry.
			battleArmyOnlyItemVo = new BattleArmyOnlyItemVo(1008, "推塔专属");
		}
		battleArmyOnlyItem.updateData(battleArmyOnlyItemVo);
		bgLeft.transform.localPosition = new Vector3(leftX, 0, 0);
		bgCenter.width = centerWidth;
	}



	private void redrawBtn()
	{
		btnChange.SetActive(!Proxy.battleArmyProxy.showSelectSkill);
		btnClose.SetActive(Proxy.battleArmyProxy.showSelectSkill);
	}

	public void redrawSelectedArmySkillGrid()
	{
		// Slot indexes 1 and 2 are the values that changeSkill and BattleArmyItemVo's selected
		// test compare against.
		armyList.Clear();
		armyList.Add(new BattleArmyItemVo(Proxy.battleArmyProxy.skill1, 1));
		armyList.Add(new BattleArmyItemVo(Proxy.battleArmyProxy.skill2, 2));
		armyGrid.flushData();
	}


	public void redrawSelectArmySkill()
	{
		redrawSelectArmySkillTip();
		redrawSelectArmySkillGrid();
	}

	public void redrawSelectArmySkillTip()
	{
		labTip.text = string.Format("请选[ffcc00]第{0}个[-]军备技能", Proxy.battleArmyProxy.selectedSkillIndex);
	}

	private void redrawSelectArmySkillGrid()
	{
		armyInfoList.Clear();
		// Lists ids 1000 to 1007 and then 1010, nine entries in all. 1009 is absent, and
		// resetSkill also replaces it.
		for (int skillId = 1000; skillId < 1008; skillId++)
		{
			armyInfoList.Add(new BattleArmyInfoItemVo(skillId));
		}
		armyInfoList.Add(new BattleArmyInfoItemVo(1010));
		armyInfoGrid.flushData();
    }
}
