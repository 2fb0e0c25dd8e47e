/*
 * Skill VO and icon for the battle select skill grid. Hovering an icon shows the skill tip at the
 * icon's position, and moving off hides it.
 */
using UnityEngine;

public class BattleSelectSkillItemVo : BaseSkillItemVo {
	public BattleSelectSkillItemVo ( int skillSkillId ) : base(skillSkillId, false) {
	}
}

public class BattleSelectSkillItem : BaseSkillItem {
	public BattleSelectSkillItemVo battleSelectSkillItemVo;
	protected override void initItem () {
		base.initItem();
		// Subscribed with += so other hover handlers on the same listener are kept.
		UIEventListener.Get(gameObject).onHover += onHoverItem;
	}
	private void onHoverItem ( GameObject go, bool isHover ) {
		if ( isHover ) {
			Proxy.battleSkillTipProxy.show(battleSelectSkillItemVo.skillId, transform.position, true);
		} else {
			Proxy.battleSkillTipProxy.hide();
		}
	}
	public override void updateData ( object data ) {
		base.updateData(data);
		init();
		battleSelectSkillItemVo = data as BattleSelectSkillItemVo;
		// Non-skill data hides the icon and leaves battleSelectSkillItemVo null.
		if ( battleSelectSkillItemVo == null ) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
	}
}
