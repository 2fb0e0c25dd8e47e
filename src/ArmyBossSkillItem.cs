/*
 * Renders one boss skill slot in ArmyBossPanel's skill grid. It shows either the skill icon with
 * its level, or a lock overlay with the unlock level. Hovering shows the skill tip.
 */
using protocol;
using UnityEngine;

public class ArmyBossSkillItem : BaseSkillItem
{
	public GameObject locked;

	public UILabel labLocked;

	public UILabel labLevel;

	private ArmyBossSkillItemVo armyBossSkillItemVo;

	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]
		{
			"labLevel",
			"labLocked",
			"locked"
		}, string.Empty);
		UIEventListener.Get(base.gameObject).onHover = new UIEventListener.BoolDelegate(this.onHoverItem);
	}

	/// <summary>
	/// The tip opens only for skill ids present in SkillBaseMap; leaving hover always hides it.
	/// </summary>
	private void onHoverItem(GameObject go, bool isHover)
	{
		if (isHover)
		{
			if (BaseData.SkillBaseMap.ContainsKey(this.armyBossSkillItemVo.skillId))
			{
				Proxy.battleSkillTipProxy.show(this.armyBossSkillItemVo.skillId, base.transform.position, true);
			}
		}
		else
		{
			Proxy.battleSkillTipProxy.hide();
		}
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		// init is called before the VO is read so the named label and lock objects are bound.
		this.init();
		this.armyBossSkillItemVo = (data as ArmyBossSkillItemVo);
		if (this.armyBossSkillItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		this.labLevel.text = this.armyBossSkillItemVo.labLevel;
		this.labLocked.text = this.armyBossSkillItemVo.labLocked;
		// Locked and unlocked visuals are exclusive: the overlay and unlock label show when
		// locked, and the icon and level label show otherwise.
		this.locked.SetActive(this.armyBossSkillItemVo.locked);
		this.labLocked.gameObject.SetActive(this.armyBossSkillItemVo.locked);
		this.icon.gameObject.SetActive(!this.armyBossSkillItemVo.locked);
		this.labLevel.gameObject.SetActive(!this.armyBossSkillItemVo.locked);
	}
}
