/*
 * Works out one bubble's display state. The bubble the user has on is adorned; any other bubble is
 * either locked with a price or unlocked. selected is set separately from the state.
 */
using UnityEngine;

public class UserBubbleItemVo : BaseUserItemVo
{
	public bool selected;
	public BaseCostItemVo baseCostItemVo;
	public UserBubbleItemState currentState;
	public UserBubbleItemVo (int bubbleId) : base (string.Empty, 1, 0, 0, bubbleId)
	{
		selected = bubbleId == Proxy.userProxy.selectedBubble;
		if (this.bubbleId == Model.userVo.commonUser.chatBoxId) {
			currentState = UserBubbleItemState.adorned;
			return;
		}
		bool isLocked = Proxy.userProxy.isPictureFrameLocked (protocol.ITEM_TYPE.CHAT_BOX_ID, bubbleId);
		if (isLocked) {
			currentState = UserBubbleItemState.locked;
			baseCostItemVo = Proxy.userProxy.getPictureFrameBaseCostItemVo (bubbleId);
		} else {
			currentState = UserBubbleItemState.unlock;
		}
	}
}
