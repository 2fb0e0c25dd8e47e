/*
 * Confirms buying a locked chat bubble. show records the bubble id and draws a preview cell for
 * it, and the sure button checks the diamond cost before sending a buy request.
 */
using UnityEngine;

public class UserBubbleConfirmPanel : MonoBehaviour
{
	public GameObject btnClose;
	public GameObject btnSure;
	public UserBubbleItem userBubbleItem;

	private bool isInit;
	private int bubbleId;
	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.addUIItemComponent (this, new string[]{"userBubbleItem" }, string.Empty);
		Utils.setUiItemWithSameName (this, new string[]{"btnSure", "btnClose" }, string.Empty);
		UIEventListener.Get (btnSure).onClick = onClickSure;
		UIEventListener.Get (btnClose).onClick = onClickClose;
	}

	private void onClickSure (GameObject go)
	{
		// The price is the first lock condition listed for this bubble. When costItemEnough
		// returns false for that diamond amount, no request is sent.
		LockConBaseVo lockConBaseVo = BaseData.LockConBaseMap[bubbleId][0];
		if (!Proxy.userProxy.costItemEnough (protocol.ITEM_TYPE.DIAM, lockConBaseVo.LockNum, true)) {
			return;
		}
		new ChatBoxBuyRqst (bubbleId).send ();
	}

	private void onClickClose (GameObject go)
	{
		hide ();
	}

	private void Awake ()
	{
		init ();
	}

	public void show (int headBgId)
	{
		init ();
		gameObject.SetActive (true);
		bubbleId = headBgId;
		redraw ();
	}

	public void hide ()
	{
		gameObject.SetActive (false);
	}

	public void redraw ()
	{
		userBubbleItem.updateData (new UserBubbleItemVo(bubbleId));
	}
}
