/*
 * Player entry in the battle select user list. The VO copies the player's name and skin ID from
 * their battle record. It marks the local player by comparing uid with AppDelegate.UID, and marks
 * players whose status is SEL_SKIN as selected. The item shows the name and toggles the self
 * background and the selected marker.
 */
using UnityEngine;

public class BattleSelectUserItemVo : BaseHeroItemVo {
	public string labName;
	public bool isSelf;
	public bool isSelected;
	public BattleSelectUserItemVo ( BattleUserVo battleUserVo ) : base(battleUserVo.battleData.skinId) {
		this.labName = battleUserVo.battleData.name;
		this.isSelf = battleUserVo.uid.Equals(AppDelegate.UID);
		// True only when the status is SEL_SKIN; any other status leaves the marker off.
		this.isSelected = ( battleUserVo.status == protocol.BATTLE_STATUS.SEL_SKIN );
	}
}

public class BattleSelectUserItem : BaseHeroItem {
	public GameObject bgSelf;
	public GameObject selected;
	public UILabel labName;

	protected override void initItem () {
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[] { "labName", "selected", "bgSelf" });
	}

	public override void updateData ( object data ) {
		base.updateData(data);
		init();
		BattleSelectUserItemVo vo = data as BattleSelectUserItemVo;
		// Any other data hides the entry.
		if ( vo == null ) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);

		labName.text = vo.labName;
		bgSelf.SetActive(vo.isSelf);
		selected.SetActive(vo.isSelected);
	}

	
}
