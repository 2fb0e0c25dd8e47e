/*
 * Confirmation dialog for buying a locked head frame with diamonds. show() stores the frame id and
 * renders it through userHeadBgItem, and the confirm button prices the frame from the first
 * LockConBaseMap entry for that id.
 */
using UnityEngine;
using protocol;

public class UserHeadBgConfirmPanel : MonoBehaviour {
	public GameObject btnClose;
	public GameObject btnSure;
	
	public UserHeadBgItem userHeadBgItem;
	
	private bool isInit;
	private int headBoxId;

	public UserHeadBgConfirmPanel()
	{
	}
	
	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		
		Utils.addUIItemComponent(this, new string[] { "userHeadBgItem" }, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "btnSure", "btnClose" }, string.Empty);
		
		UIEventListener.Get(btnSure).onClick = onClickSure;
		UIEventListener.Get(btnClose).onClick = onClickClose;
	}
	
	private void onClickSure(GameObject go)
	{
		// Only the first lock-condition entry sets the price. When diamonds fall short no request
		// is sent, and the dialog stays open after sending.
		LockConBaseVo lockConBaseVo = BaseData.LockConBaseMap[headBoxId] [0];
		
		if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, lockConBaseVo.LockNum, true)) {
			return;
		}
		
		new HeadBoxBuyRqst(headBoxId).send();
	}
	
	private void onClickClose(GameObject go)
	{
		this.hide();
	}
	
	private void Awake()
	{
		this.init();
	}
	
	public void show(int headBoxId)
	{
		this.init();
		
		gameObject.SetActive(true);
		
		this.headBoxId = headBoxId;
		
		this.redraw();
	}
	
	public void hide()
	{
		gameObject.SetActive (false);
	}
	
	public void redraw()
	{
		userHeadBgItem.updateData(new UserHeadBgItemVo(headBoxId));
	}
}
