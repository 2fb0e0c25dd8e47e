/*
 * A treasure card that shuffles face-down when the panel's start button is pressed. On the first
 * click after that, whichever card is clicked shows the item the server marked and flips face-up,
 * and the treasure panel closes when that flip ends. The proxy's currentRareState orders these
 * steps, so only one reveal happens per start.
 */
using UnityEngine;
using protocol;

public class LuckRareCardItemVo : LuckCardBaseItemVo {
	public int itemIndex;
	
	public LuckRareCardItemVo(CommonLuckItem commonLuckItem) : base(commonLuckItem) {
		itemIndex = commonLuckItem.index;
	}
}

public class LuckRareCardItem : LuckCardBaseItem {
	private LuckRareCardItemVo luckRareCardItemVo;
	private bool hasDraw;

	protected override void initItem() {
		base.initItem ();
		Model.eventManager.addEventListener (BaseEvent.LuckStartRare, onLuckStartRare);
		EventDelegate.Add (front.onFinished, onFrontFinish);
	}

	private void onFrontFinish() {
		// The front tween also finishes during the shuffle flip, so only the flip that follows a
		// reveal closes the panel.
		if (Proxy.luckProxy.currentRareState != LuckRareState.drawed) {
			return;
		}
		View.luckView.luckRarePanel.hide ();
	}
	
	protected override void onClickItem (GameObject go)
	{
		if (Proxy.luckProxy.currentRareState != LuckRareState.start) {
			return;
		}
		// Set before the reveal so that later clicks on any card are ignored.
		Proxy.luckProxy.currentRareState = LuckRareState.drawed;
		updateData (new LuckRareCardItemVo(Proxy.luckProxy.getBaokuLuckItem()));
		
		turn (front, back);
	}

	private void onLuckStartRare(GameEventArgs e) {
		transform.localPosition = initPosition;
		turn (back, front);
		StartCoroutine (delayRuffle (0f, 0.5f));
	}
	
	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		luckRareCardItemVo = data as LuckRareCardItemVo;
		
		if (luckRareCardItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		
		gameObject.SetActive (true);
	}
}
