/*
 * Runs the local player's hero panel: portrait, passive skill, a four-slot skill grid, a health
 * fill, bullet counts and a button that toggles the army skill popup. show first copies the first
 * two army skill ids from the player's battle data into battleArmyProxy, then redraws, so
 * redrawInfo builds its army slots from those ids. In CLONE battles the panel reads the clone
 * battle data instead, and it redraws on the HeroRevive event for the local user.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleHeroPanel : MonoBehaviour
{
	public BaseHeroItem heroItem;
	
	public BattlePassiveSkillItem passiveSkillItem;
	
	public DataDynamic skillcdOvers;
	
	public DataGroup skillGrid;
	
	public TweenLoopFill blood;
	
	public List<BattleSkillItemVo> skillList = new List<BattleSkillItemVo>();
	
	public UILabel labCurrentBullet;
	
	public UILabel labTotalBullet;

	public GameObject Btn_exchangeArmySkill;
	
	private bool isInit = false;
	
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		
		Utils.addUIItemComponent(this, new string[]{"heroItem", "skillcdOvers", "passiveSkillItem" }, string.Empty);
		
		Utils.setUiItemWithSameName(this, new string[]{"skillGrid", "blood", "Btn_exchangeArmySkill" }, string.Empty);

		Utils.setUiItemWithSameName(this, new string[]{ "labCurrentBullet", "labTotalBullet" }, "bullet");

		// The grid is bound to skillList as the same list object, so redrawInfo only has to refill
		// the list and call flushData.
		skillGrid.init(skillList, typeof(BattleSkillItem));
		
		skillcdOvers.init(typeof(BattleSkillCdOverItem));
		
		UIEventListener.Get(Btn_exchangeArmySkill).onClick = onClickExchangeArmySkill;
	}

	public void onClickExchangeArmySkill(GameObject go)
	{
		// The same button opens the army popup at a fixed position for the local hero, or closes
		// it when it is already open.
		if(Proxy.battleArmyProxy.view.gameObject.activeInHierarchy == false)
		{
			HeroController heroController = HeroManger.Instance.getMyHero();

			if(heroController != null)
			{
				Proxy.battleArmyProxy.show(new UnityEngine.Vector3(317, -3, 0), (int)heroController.HeroId);
			}
		}
		else
		{
			Proxy.battleArmyProxy.hide();
		}
	}

	void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.HeroRevive, new VelvitroEvent(onHeroDead));
	}
	
	void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.HeroRevive, new VelvitroEvent(onHeroDead));
	}
	
	private void onHeroDead(GameEventArgs e)
	{
		HeroController data = e.data as HeroController;
		
		// Only CLONE battles rebuild the panel here, and only for the local player's hero.
		if (Model.battleVo.battleType != protocol.BATTLE_TYPE.CLONE)
		{
			return;
		}
		
		if (data == null)
		{
			return;
		}
		
		if (data.Uid.Equals(Model.userVo.uid) == false)
		{
			return;
		}
		
		redrawInfo();
	}
	
	private void Awake()
	{
		init();
	}
	
	public void show()
	{
		init();
		
		gameObject.SetActive(true);

		BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);

		if(battleUserVo != null)
		{
			List<int> armySkillInfo = battleUserVo.battleData.armsSkillIdList;

			if(armySkillInfo != null)
			{
				// With fewer than two ids, the proxy keeps whatever skill ids it already held.
				if(armySkillInfo.Count >= 2)
				{
					Proxy.battleArmyProxy.skill1 = armySkillInfo[0];
					Proxy.battleArmyProxy.skill2 = armySkillInfo[1];
				}
			}
		}

		// The exchange button starts hidden; updateExchangeArmySkillBtn can show it later.
		Btn_exchangeArmySkill.SetActive(false);

		redraw();
	}
	
	public void hide()
	{
		gameObject.SetActive(false);
		
		if (skillcdOvers != null)
		{
			skillcdOvers.clearAll();
		}
	}
	
	public void redraw()
	{
		redrawInfo();
		
		redrawBlood(1.0f);
		
		redrawBulletInfo();
	}
	
	private void redrawInfo()
	{
		BattleUserVo battleUserVo = new BattleUserVo();

		// CLONE battles keep the player's data in a separate clone record, and the lookup result
		// replaces the fresh object made above.
		if (Model.battleVo.battleType == protocol.BATTLE_TYPE.CLONE)
		{
			battleUserVo = Model.battleVo.getBattleCloneUserVo(Model.userVo.uid);
		}
		else
		{
			battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
		}

		// Without battle data or a known hero id, the panel keeps its previous content.
		if (battleUserVo == null || BaseData.HeroBaseMap.ContainsKey(battleUserVo.battleData.heroId) == false)
		{
			return;
		}
		
		HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[battleUserVo.battleData.heroId];
		
		heroItem.updateData(new BaseHeroItemVo(battleUserVo.battleData.skinId));
		
		passiveSkillItem.updateData(new BattlePassiveSkillItemVo(heroBaseVo.Skill2));

		// The list is rebuilt each time in a fixed order: hero skill, army skill 1, army skill 2,
		// then flash with id 0.
		skillList.Clear();

		skillList.Add(new BattleSkillItemVo(heroBaseVo.Skill1, BattleKeyEnum.skill));

		skillList.Add(new BattleSkillItemVo(Proxy.battleArmyProxy.skill1, BattleKeyEnum.armySkill1));

		skillList.Add(new BattleSkillItemVo(Proxy.battleArmyProxy.skill2, BattleKeyEnum.armySkill2));

		skillList.Add (new BattleSkillItemVo (0, BattleKeyEnum.flash));

		skillGrid.flushData();

		// The label shows the key currently bound to exchangeArmySkill in the battle settings.
		UILabel labKey = Utils.FindChild(Btn_exchangeArmySkill.transform, "labKey").GetComponent<UILabel>();

		if(labKey)
		{
			KeyCode key = Model.battleSetVo.getKeyCode(BattleKeyEnum.exchangeArmySkill);

			labKey.text = Proxy.battleProxy.getKeyCodeDescribe(key);
		}
	}

	public void updateSkillGrid()
	{
		redrawInfo();
	}
	
	/// <summary>
	/// percent becomes the fill tween's target value; redraw passes 1.0 for a full bar.
	/// </summary>
	public void redrawBlood(float percent)
	{
		blood.setEndValue(percent);
	}
	
	/// <summary>
	/// 重新绘制子弹信息
	/// </summary>
	private void redrawBulletInfo()
	{
		HeroController myHero = HeroManger.Instance.getMyHero();
		
		if (myHero != null && myHero.attrManager != null)
		{
			redrawBullet(myHero.attrManager);
		}
	}
	
	/// <summary>
	/// 重画我方子弹UI
	/// </summary>
	/// <param name="heroAttr">Hero attr.</param>
	public void redrawBullet(HeroAttr heroAttr)
	{
		// Writes the current count and, separately, a slash followed by the maximum, so the labels
		// read, for example, 12 and /30.
		labCurrentBullet.text = heroAttr.BulletBox.ToString();
		
		labTotalBullet.text = string.Format("/{0}", heroAttr.MaxBulletBox);
	}
	
	public void addSkillCdOverItem(Vector3 position)
	{
		skillcdOvers.addData(new BattleSkillCdOverItemVo(position));
	}

	/// <summary>
	/// 更新切换按钮状态
	/// </summary>
	/// <param name="bShow">If set to <c>true</c> b show.</param>
	public void updateExchangeArmySkillBtn(bool bShow)
	{
		Btn_exchangeArmySkill.SetActive (bShow);

		// Hiding the button also closes the popup, so the popup cannot stay open without its
		// button.
		if (bShow == false) 
		{
			Proxy.battleArmyProxy.hide();
		}
	}

	public bool isArmySkillBtnShow()
	{
		return Btn_exchangeArmySkill.activeInHierarchy;
	}
}
