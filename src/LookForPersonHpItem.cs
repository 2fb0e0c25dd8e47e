/*
 * Shows one floating tip label for a draw result. updateData shows the object with text from a
 * LookForPersonHpItemVo, or hides it for any other data, and the object hides itself again when
 * its TweenPosition finishes.
 */
using UnityEngine;
public class LookForPersonHpItem : BaseItemRender {
	public UILabel tip;
	bool isInit;
	TweenPosition tweenPosition;
	void init(){
		if (isInit) {
			return;
		}
		isInit = true;
		tweenPosition = GetComponent<TweenPosition> ();
		Utils.setUiItemWithSameName (this, new string[]{"tip"}, string.Empty);
	
		EventDelegate.Add (tweenPosition.onFinished, new EventDelegate.Callback (onFinish));
	}
	void onFinish(){
		gameObject.SetActive (false);
	}
	void Awake () {
		init ();
	}
	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		LookForPersonHpItemVo lookForPersonHpItemVo = data as LookForPersonHpItemVo;
		if (lookForPersonHpItemVo == null) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive (true);
		tip.text = lookForPersonHpItemVo.tip;
	}

}
