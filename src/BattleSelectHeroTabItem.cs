/*
 * Tab VO and tab button for the hero panel. Each VO records its tab and is marked selected when it
 * matches the proxy's selectedHeroTab at construction. Clicking a tab asks the hero panel to
 * switch, unless the player has already confirmed.
 */
using UnityEngine;

public class BattleSelectHeroTabItemVo : BaseTabItemVo {
	public BattleSelectHeroTabEnum battleSelectHeroTabEnum;
	public BattleSelectHeroTabItemVo ( string labName, BattleSelectHeroTabEnum battleSelectHeroTabEnum ) : base(labName, battleSelectHeroTabEnum == Proxy.battleSelectProxy.selectedHeroTab) {
		this.battleSelectHeroTabEnum = battleSelectHeroTabEnum;
	}
}

public class BattleSelectHeroTabItem : BaseTabItem {
	private BattleSelectHeroTabItemVo battleSelectHeroTabItemVo;
	protected override void onClickItem ( GameObject go ) {
		// Once hasSure is set the tabs are locked, and a tip is shown instead.
		if(Proxy.battleSelectProxy.hasSure)
		{
			Proxy.textTipProxy.addText("已选定英雄，无法切换！");
			return;
		}
		View.battleSelectView.battleSelectHeroPanel.selectTab(battleSelectHeroTabItemVo.battleSelectHeroTabEnum);
	}
	public override void updateData ( object data ) {
		base.updateData(data);
		battleSelectHeroTabItemVo = data as BattleSelectHeroTabItemVo;
		// Data of any other type hides the tab.
		if ( battleSelectHeroTabItemVo == null ) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
	}
}
