/*
 * Shows the proxy's code with a countdown to codeUnix plus 1800 seconds. A coroutine redraws it
 * each second and, once no time is left, hides the proxy and destroys the view.
 */
using System;
using UnityEngine;
using System.Collections;

public class LinkPageTipView : UIBaseView {
	public UILabel content;
	public GameObject btnClose;

	private TimeSpan nowTime;
	private long countdown;

	private bool isInit;

	void init() {
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{ "content", "btnClose" }, string.Empty);
		UIEventListener.Get (btnClose).onClick = onClickClose;
	}

	private void onClickClose(GameObject go) {
		Proxy.linkPageTipProxy.hide ();
		GameObject.Destroy (gameObject);
	}

	void Awake() {
		init ();
	}

	public override void show() {
		base.show ();
		countdown = Proxy.linkPageTipProxy.codeUnix + 1800L;
		startCountdown ();
	}

	private void startCountdown() {
		nowTime = Proxy.timeProxy.getTimeSpan (countdown);
		redrawCountdown ();
		StartCoroutine (delayCountdown ());
	}

	private IEnumerator delayCountdown() {
		WaitForSeconds wait = new WaitForSeconds (1f);
		// i is never changed, so the loop ends only through the break below.
		for (int i = 0; i <= 1800;) {
			yield return wait;
			nowTime = Proxy.timeProxy.getTimeSpan (countdown);
			redrawCountdown ();
			if (nowTime <= TimeSpan.Zero) {
				Proxy.linkPageTipProxy.hide ();
				GameObject.Destroy (gameObject);
				break;
			}
		}
	}

	private void redrawCountdown() {
		// Minutes is only the minutes part of the span, so 4 minutes 59 seconds left shows as 4.
		content.text = string.Format ("您当前绑定码是：{0}[42ff54]（剩余有效时间{1}分钟）[-]", Proxy.linkPageTipProxy.code, nowTime.Minutes);
	}
}
