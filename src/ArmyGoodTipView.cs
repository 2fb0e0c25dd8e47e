/*
 * A tip view with four choice buttons and a close button. Each choice sends ArmyRequestRqst with
 * its number, 1 to 4, and then starts a coroutine that hides the view 0.1 seconds later. Close
 * hides at once. init is guarded so it wires the listeners only once, whether it is first reached
 * from Awake or from show. redraw currently draws nothing.
 */
using System.Collections;
using protocol;
using UnityEngine;

public class ArmyGoodTipView : UIBaseView
{
	public GameObject btnClose;
	public GameObject GoodItem1;
	public GameObject GoodItem2;
	public GameObject GoodItem3;
	public GameObject GoodItem4;

	private bool isInit = false;

	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] { "btnClose"}, string.Empty);
		Utils.setUiItemWithSameName(this, new string[] { "GoodItem1", "GoodItem2", "GoodItem3", "GoodItem4" }, "btn");
		UIEventListener.Get(btnClose).onClick = onClickClose;
		UIEventListener.Get(GoodItem1).onClick = onClickLucky1;
		UIEventListener.Get(GoodItem2).onClick = onClickLucky2;
		UIEventListener.Get(GoodItem3).onClick = onClickLucky3;
		UIEventListener.Get(GoodItem4).onClick = onClickLucky4;
	}

	private void onClickLucky1(GameObject go)
	{
		new ArmyRequestRqst(1).send();
		StartCoroutine(onSumbitSearch1111());
	}

	private void onClickLucky2(GameObject go)
	{
		new ArmyRequestRqst(2).send();
		// Started by method name, so unlike the other three buttons this run could also be stopped
		// with StopCoroutine by the same name.
		StartCoroutine("onSumbitSearch1111");
	}

	private void onClickLucky3(GameObject go)
	{
		new ArmyRequestRqst(3).send();
		StartCoroutine(onSumbitSearch1111());
	}

	private void onClickLucky4(GameObject go)
	{
		new ArmyRequestRqst(4).send();
		StartCoroutine(onSumbitSearch1111());
	}

	/// <summary>
	/// Waits 0.1 seconds after the request is sent, then hides the view.
	/// </summary>
	IEnumerator onSumbitSearch1111()
	{
		yield return new WaitForSeconds(0.1f);
		hide();
	}

	private void onClickClose(GameObject go)
	{
		hide();
	}

	private void Awake()
	{
		init();
	}
	
	public override void show()
	{
		init();
		gameObject.SetActive(true);
		redraw();
	}

	private void redraw()
	{

	}
}
