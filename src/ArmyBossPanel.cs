/*
 * Shows the selected army boss: its attributes with next-level values, six skill slots, four
 * upgrade materials, and the upgrade, rob and revenge buttons. init runs once, from either Awake
 * or show. It binds child widgets by name and attaches each DataGroup to one of the lists below.
 * Every redraw step reads the cached Proxy.armyNewProxy.armyBossInfoResponse and indexes
 * armyBossUidList with Proxy.armyNewProxy.selectedPosition to pick the boss. The boss uid is used
 * directly as a key into BaseData.ArmyBossBaseMap, and the next level's config is looked up at uid
 * + 1. Upgrading turns any material shortfall into a diamond price and asks for confirmation
 * before sending the request.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class ArmyBossPanel : MonoBehaviour
{
	public ArmyBossMaterialDescPanel armyBossMaterialDescPanel;
	public GameObject btnTip;
	public GameObject btnUp;
	public GameObject btnRevenge;
	public GameObject btnRob;
	public DataGroup materialGrid;
	public DataGroup bossGrid;
	public DataGroup attrGrid;
	public DataGroup skillGrid;
	/// <summary>
	/// Guards init so its name bindings and click handlers are set only once, since both Awake and
	/// show call it.
	/// </summary>
	private bool isInit;
	/// <summary>
	/// The redraw methods clear and refill these same list instances and then call flushData on the
	/// grid bound to them, instead of assigning new lists.
	/// </summary>
	public List<ArmyBossItemVo> bossList = new List<ArmyBossItemVo>();
	public List<ArmyBossAttrItemVo> attrList = new List<ArmyBossAttrItemVo>();
	public List<ArmyBossSkillItemVo> skillList = new List<ArmyBossSkillItemVo>();
	public List<ArmyBossMaterialItemVo> materialList = new List<ArmyBossMaterialItemVo>();

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		// The material description panel is looked up under the "material" prefix, the same prefix
		// used for materialGrid and btnUp below.
		Utils.addUIItemComponent(this, new string[]
		{
			"armyBossMaterialDescPanel"
		}, "material");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"skillGrid"
		}, "skill");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"materialGrid",
			"btnUp"
		}, "material");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"attrGrid"
		}, "attr");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnTip",
			"bossGrid",
			"btnRob",
			"btnRevenge"
		}, string.Empty);
		// Each grid is bound to its backing list and to the renderer type it builds per entry.
		this.bossGrid.init(this.bossList, typeof(ArmyBossItem));
		this.attrGrid.init(this.attrList, typeof(ArmyBossAttrItem));
		this.skillGrid.init(this.skillList, typeof(ArmyBossSkillItem));
		this.materialGrid.init(this.materialList, typeof(ArmyBossMaterialItem));
		UIEventListener.Get(this.btnTip).onClick = new UIEventListener.VoidDelegate(this.onClickTip);
		UIEventListener.Get(this.btnUp).onClick = new UIEventListener.VoidDelegate(this.onClickUp);
		UIEventListener.Get(this.btnRob).onClick = new UIEventListener.VoidDelegate(this.onClickRob);
		UIEventListener.Get(this.btnRevenge).onClick = new UIEventListener.VoidDelegate(this.onClickRevenge);
	}

	private void onClickTip(GameObject go)
	{
		Proxy.introduceTipProxy.show(0x11);
	}

	private void onClickUp(GameObject go)
	{
		ArmyBossInfoResponse armyBossInfoResponse = Proxy.armyNewProxy.armyBossInfoResponse;
		// Returns silently while no boss info or material counts have been received.
		if (armyBossInfoResponse == null || armyBossInfoResponse.armyBossUidList == null || armyBossInfoResponse.materialList == null)
		{
			return;
		}
		// The uid at the selected position doubles as the config key; a missing key throws from
		// the dictionary indexer.
		int bossId = armyBossInfoResponse.armyBossUidList[Proxy.armyNewProxy.selectedPosition];
		ArmyBossBaseVo armyBossBaseVo = BaseData.ArmyBossBaseMap[bossId];
		ArmyBossBaseVo armyBossBaseVo2 = null;
		int key = bossId + 1;
		if (BaseData.ArmyBossBaseMap.ContainsKey(key))
		{
			armyBossBaseVo2 = BaseData.ArmyBossBaseMap[key];
		}
		// A missing uid + 1 entry means the boss has no next level, so a max-level tip is shown
		// and nothing is sent.
		if (armyBossBaseVo2 == null)
		{
			Proxy.textTipProxy.addText("已达到最高级！");
			return;
		}
		// Sums the diamonds needed to cover every material shortfall, rounding each up. Example:
		// need 25, own 10, rate 4 gives 15 / 4 = 3 with remainder 3, so 4 diamonds.
		int num = 0;
		for (int i = 0; i <= 3; i++)
		{
			int num2 = armyBossInfoResponse.materialList[i];
			int material = this.getMaterial(armyBossBaseVo, i);
			int num3 = Proxy.armyNewProxy.diamToMaterials[i];
			if (num2 < material)
			{
				int num4 = (material - num2) / num3;
				int num5 = (material - num2) % num3;
				num += ((num5 <= 0) ? num4 : (num4 + 1));
			}
		}
		// On confirm, the request is sent with the flag true to pay with diamonds; cancel does
		// nothing. The position is sent one-based.
		if (num > 0)
		{
			Proxy.errorcodeTipProxy.show(string.Format("材料不足，是否用{0}钻石来补足", num), delegate
			{
				new ArmyBossUpgradeRqst(Proxy.armyNewProxy.selectedPosition + 1, true).send();
			}, delegate
			{
			});
			return;
		}
		// All four materials are sufficient, so the upgrade is sent with the flag false.
		new ArmyBossUpgradeRqst(Proxy.armyNewProxy.selectedPosition + 1, false).send();
	}

	private void onClickRob(GameObject go)
	{
		// Rob and revenge open the same battle preparation view and differ only in the mode flag
		// set before show.
		Proxy.battlePrepareProxy.selectArmyRevengeMode(false);
		Proxy.battlePrepareProxy.show();
	}

	private void onClickRevenge(GameObject go)
	{
		Proxy.battlePrepareProxy.selectArmyRevengeMode(true);
		Proxy.battlePrepareProxy.show();
	}

	private void Awake()
	{
		this.init();
	}

	public void show()
	{
		this.init();
		base.gameObject.SetActive(true);
		// The reply is not handled here, so the redraw at the end uses whatever response is
		// already cached in armyNewProxy.
		new BaseRqst(MSG.ArmyBossInfo).send();
		// Selection goes back to the first boss, and hasBossModel is cleared until redrawBossGrid
		// finds at least one boss.
		Proxy.armyNewProxy.selectedPosition = 0;
		Proxy.armyNewProxy.hasBossModel = false;
		this.armyBossMaterialDescPanel.hide();
		this.redraw();
	}

	public void hide()
	{
		base.gameObject.SetActive(false);
	}

	public void redraw()
	{
		this.redrawAttrGrid();
		this.redrawSkillGrid();
		this.redrawMaterialGrid();
		this.redrawBtn();
		// The boss grid is drawn last, and hasBossModel is only set true there.
		this.redrawBossGrid();
	}

	private void redrawBossGrid()
	{
		// An empty list is still flushed, which clears the grid when there is no response.
		this.bossList.Clear();
		ArmyBossInfoResponse armyBossInfoResponse = Proxy.armyNewProxy.armyBossInfoResponse;
		if (armyBossInfoResponse != null && armyBossInfoResponse.armyBossUidList != null)
		{
			for (int i = 0; i < armyBossInfoResponse.armyBossUidList.Count; i++)
			{
				this.bossList.Add(new ArmyBossItemVo(armyBossInfoResponse.armyBossUidList[i]));
			}
		}
		this.bossGrid.flushData();
		if (this.bossList.Count > 0)
		{
			Proxy.armyNewProxy.hasBossModel = true;
		}
	}

	private void redrawAttrGrid()
	{
		this.attrList.Clear();
		ArmyBossInfoResponse armyBossInfoResponse = Proxy.armyNewProxy.armyBossInfoResponse;
		if (armyBossInfoResponse != null && armyBossInfoResponse.armyBossUidList != null)
		{
			int key = armyBossInfoResponse.armyBossUidList[Proxy.armyNewProxy.selectedPosition];
			// Current level config, and the next level at key + 1 when it exists.
			ArmyBossBaseVo armyBossBaseVo = BaseData.ArmyBossBaseMap[key];
			ArmyBossBaseVo armyBossBaseVo2 = null;
			int key2 = key + 1;
			if (BaseData.ArmyBossBaseMap.ContainsKey(key2))
			{
				armyBossBaseVo2 = BaseData.ArmyBossBaseMap[key2];
			}
			for (int i = 0; i < Proxy.armyNewProxy.bossShowAttrs.Length; i++)
			{
				int num = Proxy.armyNewProxy.bossShowAttrs[i];
				string labName = string.Format("{0}:{1}", Proxy.armyNewProxy.getBossAttrName(num), Proxy.armyNewProxy.getBossAttrValue(armyBossBaseVo, num));
				// At max level, the next value is empty and the arrow is hidden. The two strings
				// are hex colours passed to the attribute item.
				string value = (armyBossBaseVo2 == null) ? string.Empty : Proxy.armyNewProxy.getBossAttrValue(armyBossBaseVo2, num);
				bool showArrow = armyBossBaseVo2 != null;
				this.attrList.Add(new ArmyBossAttrItemVo(labName, value, "fefefe", "6ffd47", showArrow));
			}
		}
		this.attrGrid.flushData();
	}

	private void redrawSkillGrid()
	{
		this.skillList.Clear();
		ArmyBossInfoResponse armyBossInfoResponse = Proxy.armyNewProxy.armyBossInfoResponse;
		if (armyBossInfoResponse != null && armyBossInfoResponse.armyBossUidList != null)
		{
			int key = armyBossInfoResponse.armyBossUidList[Proxy.armyNewProxy.selectedPosition];
			ArmyBossBaseVo armyBossBaseVo = BaseData.ArmyBossBaseMap[key];
			// Six skill slots, indices 0 to 5. Each gets its level and the boss level that unlocks
			// it; the VO decides whether it is locked.
			for (int i = 0; i <= 5; i++)
			{
				int bossSkill = Proxy.armyNewProxy.getBossSkill(armyBossBaseVo, i);
				int bossSkillLv = Proxy.armyNewProxy.getBossSkillLv(armyBossBaseVo, i);
				int bossSkillUnlockBossLevel = Proxy.armyNewProxy.getBossSkillUnlockBossLevel(armyBossBaseVo.BossId, i);
				this.skillList.Add(new ArmyBossSkillItemVo(bossSkill, bossSkillLv, armyBossBaseVo.Lv, bossSkillUnlockBossLevel));
			}
		}
		this.skillGrid.flushData();
	}

	private void redrawMaterialGrid()
	{
		this.materialList.Clear();
		ArmyBossInfoResponse armyBossInfoResponse = Proxy.armyNewProxy.armyBossInfoResponse;
		if (armyBossInfoResponse != null && armyBossInfoResponse.armyBossUidList != null)
		{
			int key = armyBossInfoResponse.armyBossUidList[Proxy.armyNewProxy.selectedPosition];
			ArmyBossBaseVo bossBaseVo = BaseData.ArmyBossBaseMap[key];
			// Four material slots, indices 0 to 3, matching getMaterial. If materialList is null,
			// owned shows 0.
			for (int i = 0; i <= 3; i++)
			{
				int num = 0;
				if (armyBossInfoResponse.materialList != null)
				{
					num = armyBossInfoResponse.materialList[i];
				}
				int material = this.getMaterial(bossBaseVo, i);
				string labInfo = string.Format("{0}/{1}", num, material);
				// Red background when the owned count is below the requirement. For example, "3/5"
				// is red and "5/5" is white.
				Color bgColor = (num >= material) ? Color.white : Color.red;
				this.materialList.Add(new ArmyBossMaterialItemVo(i, labInfo, bgColor));
			}
		}
		this.materialGrid.flushData();
	}

	/// <summary>
	/// Maps slot index 0 to 3 onto Material1 to Material4; any other index requires 0.
	/// </summary>
	private int getMaterial(ArmyBossBaseVo bossBaseVo, int index)
	{
		switch (index)
		{
		case 0:
			return bossBaseVo.Material1;
		case 1:
			return bossBaseVo.Material2;
		case 2:
			return bossBaseVo.Material3;
		case 3:
			return bossBaseVo.Material4;
		default:
			return 0;
		}
	}

	private void redrawBtn()
	{
		// Upgrade is offered only to the commander. Revenge stays hidden until a response arrives
		// with needRevenge set.
		this.btnUp.SetActive(Proxy.armyNewProxy.isCommander());
		this.btnRevenge.SetActive(false);
		ArmyBossInfoResponse armyBossInfoResponse = Proxy.armyNewProxy.armyBossInfoResponse;
		if (armyBossInfoResponse != null)
		{
			this.btnRevenge.SetActive(armyBossInfoResponse.needRevenge);
		}
	}
}
