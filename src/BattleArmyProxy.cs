/*
 * Holds the two army skills chosen for a hero and the state of the selection panel, and stores the
 * pair in PlayerPrefs per hero and battle type. show and resetHero load the stored pair through
 * resetSkill before anything is drawn. changeSkill writes into the slot named by
 * selectedSkillIndex (1 is the first slot, anything else the second), then refreshes the view and
 * the ban proxy, and during battle the player's hero controller.
 */
using System;
using UnityEngine;

public class BattleArmyProxy : UIProxy<BattleArmyView>
{
	public int skill1;

	public int skill2;

	public Boolean showSelectSkill;

	public int selectedSkillIndex;

	public Vector3 localPosition = Vector3.zero;

	private int heroId;

	public void show(Vector3 localPosition, int selectedHeroId)
	{
		this.localPosition = localPosition;
		this.heroId = selectedHeroId;
		resetSkill();
		show();
	}

	public void resetHero(int heroId)
	{
		this.heroId = heroId;
		resetSkill();
		if (view.gameObject.activeInHierarchy)
		{
			view.redrawSelectedArmySkillGrid();
			view.redrawSelectArmySkill();
		}
	}

	public void changeSkill(int id)
	{
		// A skill already held in either slot is ignored, so this method never puts the same id in
		// both slots.
		if (skill1 == id || skill2 == id)
		{
			return;
		}
		if (selectedSkillIndex == 1)
		{
			skill1 = id;
		}
		else
		{
			skill2 = id;
		}
		if (view.gameObject.activeInHierarchy)
		{
			view.redraw();
		}
		Proxy.battleBanProxy.changeArmySkill();
		if (Proxy.battleProxy.view.gameObject.activeInHierarchy)
		{
			Proxy.battleProxy.view.battleHeroPanel.updateSkillGrid();
			HeroController heroController = HeroManger.Instance.getMyHero();
			if (heroController != null)
			{
				heroController.ArmySkill1 = skill1;
				heroController.ArmySkill2 = skill2;
				heroController.skillManager.updateArmySkillId();
				// The pair is saved only while the battle view is active and the player's hero
				// exists.
				recordSkill();
			}
		}

	}

	public Boolean isSelectedSkill(int id)
	{
		return id == skill1 || id == skill2;
	}

	public void recordSkill()
	{
		PlayerPrefs.SetString(getRecordKey(), string.Format("{0}_{1}", skill1, skill2));
	}

	/// <summary>
	/// Starts from 1000 and 1001, takes a stored "a_b" pair instead when both parts are nonzero,
	/// then replaces 1009 in either slot. Example: "1009_1009" first gives skill1 1001 (skill2 is
	/// not 1001), then skill2 1002 because skill1 is now 1001.
	/// </summary>
	private void resetSkill()
	{
		skill1 = 1000;
		skill2 = 1001;
		String recordKey = getRecordKey();
		if (PlayerPrefs.HasKey(recordKey))
		{
			String arms = PlayerPrefs.GetString(recordKey);
			String[] armsArray = arms.Split('_');
			if (armsArray.Length >= 2)
			{
				// These locals shadow the fields, and int.Parse throws if a stored part is not a
				// number.
				int skill1 = int.Parse(armsArray[0]);
				int skill2 = int.Parse(armsArray[1]);
				if (skill1 != 0 && skill2 != 0)
				{
					this.skill1 = skill1;
					this.skill2 = skill2;
				}
			}
		}
		if (skill1 == 1009)
		{
			if (skill2 == 1001)
			{
				skill1 = 1002;
			}
			else
			{
				skill1 = 1001;
			}
		}
		if (skill2 == 1009)
		{
			if (skill1 == 1001)
			{
				skill2 = 1002;
			}
			else
			{
				skill2 = 1001;
			}
		}
		Proxy.battleBanProxy.changeArmySkill();
	}

	private String getRecordKey()
	{
		// One stored pair is kept for each combination of hero id and battle type.
		return string.Format("hero_{0}_{1}", heroId, SingtonMgr.gameManager.BattleType);
	}
}
