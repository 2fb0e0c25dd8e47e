/*
 * Pops up the gift list for tasks 31001 and 31002, rebuilding their rows from fresh data each time
 * it opens, and hides itself on close.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class WolveDocDiceGiftPanel : MonoBehaviour {
	/// <summary>
	/// 关闭
	/// </summary>
	public GameObject btnClose;

	/// <summary>
	/// 豪华专属礼包
	/// </summary>
	public DataGroup giftGrid;

	public List<WolveDocDiceGiftItemVo> giftList =new List<WolveDocDiceGiftItemVo>();
	
	private bool isInit;
	private void init()
	{
		if(isInit)
		{
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{"giftGrid"}, "giftItems");
		Utils.setUiItemWithSameName (this, new string[]{ "btnClose" }, string.Empty);
		giftGrid.init (giftList, typeof(WolveDocDiceGiftItem));

		UIEventListener.Get (btnClose).onClick = delegate(GameObject go) {
			hide();
		};
	}

	public void show() {
		init ();
		gameObject.SetActive (true);
		
		// Entries are rebuilt rather than reused, so each opening reads the current claim counts
		// from the proxy.
		giftList.Clear ();

		giftList.Add (new WolveDocDiceGiftItemVo (31001));
		giftList.Add (new WolveDocDiceGiftItemVo (31002));
		giftGrid.flushData ();

	}
	
	public void hide() {
		gameObject.SetActive(false);
	}
}
