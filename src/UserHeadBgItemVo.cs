/*
 * Builds one head frame's display data. selected mirrors the panel's pending choice. The state is
 * adorned for the frame currently worn, and otherwise locked or unlock from the lock check; only
 * locked frames get a cost entry.
 */
using UnityEngine;
using protocol;

public class UserHeadBgItemVo : BaseUserItemVo {
	public bool selected;
	
	public UserHeadBgItemState currentState;
	
	public BaseCostItemVo baseCostItemVo;
	
	public UserHeadBgItemVo (int headBoxId) : base(string.Empty, 1, headBoxId, 0) {
		this.icon = string.Empty;
		
		this.selected = (headBoxId == Proxy.userProxy.selectedHeadBg);
		
		if (this.headBoxId == Model.userVo.commonUser.headBoxId) {
			this.currentState = UserHeadBgItemState.adorned;
		} else {
			bool locked = Proxy.userProxy.isPictureFrameLocked(ITEM_TYPE.HEAD_BOX_ID, headBoxId);
			if (locked) {
				this.currentState = UserHeadBgItemState.locked;
				this.baseCostItemVo = Proxy.userProxy.getPictureFrameBaseCostItemVo(headBoxId);
			} else {
				this.currentState = UserHeadBgItemState.unlock;
			}
		}
	}
}
