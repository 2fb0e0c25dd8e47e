/*
 * Tab button for the army panel: a click passes its tab enum to selectTab, and data that is not an
 * ArmyTabItemVo hides it.
 */
using UnityEngine;
using protocol;

public class ArmyTabItem : BaseTabItem {
	private ArmyTabItemVo armyTabItemVo;
	
	protected override void onClickItem (GameObject go)
	{
		View.armyView.armyPanel.selectTab(armyTabItemVo.armyTabEnum);
	}
	public override void updateData (object data)
	{
		base.updateData (data);
		armyTabItemVo = data as ArmyTabItemVo;
		if(armyTabItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		
		gameObject.SetActive (true);
	}
}
