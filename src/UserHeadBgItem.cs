/*
 * Grid cell for one head frame: shows the frame's state, cost and selection, and pops a
 * description tooltip on hover. On click it opens the purchase confirmation for a locked frame
 * with a cost, or otherwise makes the frame the panel's pending selection.
 */
using UnityEngine;

public class UserHeadBgItem : BaseUserItem {
	private UIState uiState;
	
	public GameObject selected;
	public BaseCostItem baseCostItem;
	
	private UserHeadBgItemVo userHeadBgItemVo;
	
	public UserHeadBgItem()
	{
	}
	
	protected override void initItem()
	{
		base.initItem();
		
		uiState = GetComponent<UIState>();
		
		Utils.addUIItemComponent(this, new string[] { "baseCostItem" }, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "selected" }, string.Empty);
		
		UIEventListener.Get(gameObject).onClick = onClickItem;
		UIEventListener.Get(gameObject).onHover = onHoverItem;
	}
	
	private void onHoverItem(GameObject go, bool isHover) 
	{
		if (isHover) 
		{
		    // The tooltip joins the frame's Name and Des using NGUI color tags and is placed 80
		    // units above the item.
		    PictureFrameBaseVo vo = BaseData.PictureFrameBaseMap[userHeadBgItemVo.headBoxId];
            string desStr = string.Format("[ff8143]{0}[-][ffd943]头像框[-]\n[1aff5b]{1}[-]", vo.Name, vo.Des);
			View.userView.userDataPanel.userHeadDescPanel.show(desStr, transform.position, new Vector3(0, 80, 0));
		} 
		else 
		{
			View.userView.userDataPanel.userHeadDescPanel.hide();	
		}

    }

    private void onClickItem(GameObject go)
	{
		// A locked frame without a cost entry does nothing on click and cannot be selected.
		if (userHeadBgItemVo.currentState == UserHeadBgItemState.locked) {
			if (userHeadBgItemVo.baseCostItemVo != null) {
				View.userView.userDataPanel.userHeadBgPanel.userHeadBgConfirmPanel.show(userHeadBgItemVo.headBoxId);
			}
			return;
		}
		
		View.userView.userDataPanel.userHeadBgPanel.selectHeadBg(userHeadBgItemVo.headBoxId);
	}
	
	public override void updateData(object data)
	{
		base.updateData(data);
		
		init();
		
		userHeadBgItemVo = data as UserHeadBgItemVo;
		if (userHeadBgItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		
		gameObject.SetActive (true);
		
		// The state enum's name picks the UIState state, so the UIState on this object needs
		// states named after the UserHeadBgItemState members.
		uiState.ChangeToState(userHeadBgItemVo.currentState.ToString());
		
		selected.SetActive(userHeadBgItemVo.selected);
		icon.gameObject.SetActive(false);
		baseCostItem.updateData(userHeadBgItemVo.baseCostItemVo);
	}
}
