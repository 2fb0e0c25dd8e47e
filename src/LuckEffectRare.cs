/*
 * Plays a short flight effect between two world positions for a rare card. After one second it
 * hides itself and, if the lucky-draw view is still shown, starts that view's slider effect.
 */
using UnityEngine;
using System.Collections;

public class LuckEffectRareItemVo {
	public Vector3 fromPosition;
	public Vector3 toPosition;

	public LuckEffectRareItemVo(Vector3 fromPosition, Vector3 toPosition) {
		this.fromPosition = fromPosition;
		this.toPosition = toPosition;
	}
}

public class LuckEffectRareItem : BaseItemRender {
	public TweenPosition effectRare;
	private bool isInit;

	private void init() {
		if (isInit) {
			return;
		}

		isInit = true;
		effectRare = gameObject.GetComponent<TweenPosition> ();
	}
	
	void Awake() {
		init ();
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		LuckEffectRareItemVo vo = data as LuckEffectRareItemVo;
		
		if (vo == null) {
			gameObject.SetActive (false);
			return;
		}
		
		gameObject.SetActive (true);
		// The positions arrive in world space and are converted into the tween's parent space.
		effectRare.from = effectRare.transform.parent.InverseTransformPoint (vo.fromPosition);
		effectRare.to = effectRare.transform.parent.InverseTransformPoint (vo.toPosition);
		// Stopping earlier timers makes a repeated show restart the one-second countdown instead
		// of hiding early.
		StopAllCoroutines();
		StartCoroutine (delayCloseEffectRare());
	}

	IEnumerator delayCloseEffectRare() {
		yield return new WaitForSeconds(1.0f);
		gameObject.SetActive (false);
		if (View.luckView.gameObject.activeInHierarchy) {
			View.luckView.showSliderEffect ();
		}
	}
}
