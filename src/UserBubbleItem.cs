/*
 * One chat-bubble cell: it draws the vo's lock state, selection mark and price, and shows a name
 * and description tooltip on hover. On click it either opens the purchase confirm or selects the
 * bubble in the bubble panel.
 */
using UnityEngine;

public class UserBubbleItem : BaseUserItem
{
	private UIState uiState;
	public GameObject selected;
	public BaseCostItem baseCostItem;
	private UserBubbleItemVo userBubbleItemVo;
	
	protected override void initItem ()
	{
		base.initItem ();
		uiState = GetComponent<UIState> ();
		Utils.addUIItemComponent (this, new string[]{"baseCostItem" }, string.Empty);
		Utils.setUiItemWithSameName (this, new string[]{ "selected" }, string.Empty);
		UIEventListener.Get (gameObject).onClick = onClickItem;
		UIEventListener.Get (gameObject).onHover = onHoverItem;
	}

	private void onHoverItem (GameObject go, bool isHover)
	{
		if (isHover) {
			// The text uses inline colour tags, and the tooltip sits 80 units above the cell.
			PictureFrameBaseVo vo = BaseData.PictureFrameBaseMap[userBubbleItemVo.bubbleId];
			string text = string.Format ("[ff8143]{0}[-][ffd943]聊天泡泡[-]\n[1aff5b]{1}[-]", vo.Name, vo.Des);
			View.userView.userDataPanel.userHeadDescPanel.show (text, transform.position, new Vector3(0, 80, 0));
		} else {
			View.userView.userDataPanel.userHeadDescPanel.hide ();
		}
	}

	private void onClickItem (GameObject go)
	{
		// A locked bubble never becomes selected, and it opens the confirm panel only when a price
		// is known.
		if (userBubbleItemVo.currentState == UserBubbleItemState.locked) {
			if (userBubbleItemVo.baseCostItemVo != null) {
				View.userView.userDataPanel.userBubblePanel.userBubbleConfirmPanel.show (userBubbleItemVo.bubbleId);
			}
			return;
		}
		View.userView.userDataPanel.userBubblePanel.selectBubble (userBubbleItemVo.bubbleId);
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		userBubbleItemVo = data as UserBubbleItemVo;
		if (userBubbleItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);
		// UIState needs states named after the enum members, because the name string picks the
		// look.
		uiState.ChangeToState (userBubbleItemVo.currentState.ToString ());
		selected.SetActive (userBubbleItemVo.selected);
		baseCostItem.updateData (userBubbleItemVo.baseCostItemVo);
	}
}
