/*
 * Row VO and renderer that show a single tip text in a list; the renderer hides itself when given
 * anything other than this VO.
 */
using UnityEngine;

public class BattleSelectLineupItemVo {
	public string labTip;
	public BattleSelectLineupItemVo ( string labTip ) {
		this.labTip = labTip;
	}
}

public class BattleSelectLineupItem : BaseItemRender {
	public UILabel labTip;

	private bool isInit = false;

	private void init() {
		if ( isInit ) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] { "labTip" });
	}

	void Awake () {
		init();
	}
	public override void updateData ( object data ) {
		base.updateData(data);
		// init runs here as well, so labTip is bound even if data arrives before Awake has run on
		// an inactive object.
		init();
		BattleSelectLineupItemVo vo = data as BattleSelectLineupItemVo;
		if ( vo == null ) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);

		labTip.text = vo.labTip;
	}
}
