/*
 * Confirms gifting a grade promotion to a friend, showing the friend chosen in the proxy and the
 * diamond cost of the proxy's selected grade. Both presentFriend and selectedGrade must be set
 * before show, since redraw reads them. Pressing present sends the request with that friend's uid
 * and closes at once without waiting for a reply.
 */
using protocol;

public class NewPassportUpPresentPanel:UnityEngine.MonoBehaviour {
	
	public UnityEngine.GameObject btnPresent;
	public UnityEngine.GameObject btnClose;

	public BaseUserItem baseUserItem;
	public BaseCostItem baseCostItem;
	private bool isInit = false;
	private void init() {
		if(isInit){
			return;
		}
		isInit = true;
		Utils.addUIItemComponent (this,new string[]{"baseUserItem","baseCostItem"});
		Utils.setUiItemWithSameName(this,new string[]{"btnPresent","btnClose"});
		UIEventListener.Get(btnPresent).onClick = delegate(UnityEngine.GameObject go) {
			new PassportPromotionForFriendRqst(Proxy.newPassportProxy.presentFriend.uid).send();
			hide();
		};
		UIEventListener.Get(btnClose).onClick = delegate(UnityEngine.GameObject go) {
			hide();
		};
	}
	
	public void show() {
		init();
		gameObject.SetActive(true);
		redraw ();
	}
	
	public void hide() {
		gameObject.SetActive(false);
	}
	
	public void redraw() {
		CommonFriend commonFriend = Proxy.newPassportProxy.presentFriend;
		baseUserItem.updateData(new BaseUserItemVo(commonFriend));
		baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.DIAM,Proxy.newPassportProxy.getGradeCost(Proxy.newPassportProxy.selectedGrade)));
	}
	
}
