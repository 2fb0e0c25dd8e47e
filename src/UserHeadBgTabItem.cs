/*
 * Tab button for one head frame type: a click forwards its type to the head frame panel's
 * selectTab, and null data hides the button.
 */
using UnityEngine;

public class UserHeadBgTabItem : BaseTabItem {
	
    
	private UserHeadBgTabItemVo userHeadBgTabItemVo;
	
	public UserHeadBgTabItem()
	{
	}
	
	
	
	protected override void onClickItem(GameObject go)
	{
        View.userView.userDataPanel.userHeadBgPanel.selectTab(userHeadBgTabItemVo.type);
    }
    
	
	public override void updateData(object data)
	{
		base.updateData(data);
		
		userHeadBgTabItemVo = data as UserHeadBgTabItemVo;
		if (userHeadBgTabItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		
		gameObject.SetActive (true);
		
	}
}
