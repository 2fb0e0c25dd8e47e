/*
 * Drives the main lucky-draw cards through the start, draw, refresh and finish events shared
 * through the event manager. A click sends a draw request for this card's slot. When the proxy
 * announces a draw, each card whose slot now holds a drawn item flips face-up, takes the next
 * position from the proxy's shared counter and flies to it. When the third card's flight ends,
 * that card shows the reward tips and dispatches LuckDrawFinish, which marks the drawn cards when
 * the reward is doubled.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class LuckCardItemVo : LuckCardBaseItemVo {
	public int itemIndex;

	public LuckCardItemVo(CommonLuckItem commonLuckItem) : base(commonLuckItem) {
		itemIndex = commonLuckItem.index;
		CommonLuck luck = Proxy.luckProxy.luck;
		// A card shows face-down only while a round is active and its item is still undrawn, which
		// is index 0.
		isNormal = !luck.status || itemIndex != 0;
	}
}

public class LuckCardItem : LuckCardBaseItem {
	private LuckCardItemVo luckCardItemVo;
	private bool hasDraw;
	private bool hasClick;
	private int currentUpIndex = -1;

	protected override void initItem ()
	{
		base.initItem ();
		Model.eventManager.addEventListener (BaseEvent.LuckStart, onLuckStart);
		Model.eventManager.addEventListener (BaseEvent.LuckRefresh, onLuckRefresh);
		Model.eventManager.addEventListener (BaseEvent.LuckDraw, onLuckDraw);
		Model.eventManager.addEventListener (BaseEvent.LuckDrawFinish, onLuckDrawFinish);
		EventDelegate.Add (up.onFinished, onUpFinish);
	}

	void OnDestroy()
	{
		Model.eventManager.removeEventListener (BaseEvent.LuckStart, onLuckStart);
		Model.eventManager.removeEventListener (BaseEvent.LuckRefresh, onLuckRefresh);
		Model.eventManager.removeEventListener (BaseEvent.LuckDraw, onLuckDraw);
		Model.eventManager.removeEventListener (BaseEvent.LuckDrawFinish, onLuckDrawFinish);
		EventDelegate.Remove (up.onFinished, onUpFinish);
	}

	private void onUpFinish() {
		CommonUpdate commonUpdate = Proxy.luckProxy.drawCommonUpdate;

		if (commonUpdate != null) {
			// With a doubled reward, the third card first shows its own item alone. When that tip
			// closes, the card's count is subtracted from the matching entry in the full update
			// and the rest is shown; for example, 10 of an item with 4 on the card shows 4, then
			// 6.
			if (currentUpIndex == 2 && Proxy.luckProxy.isDoubleReward) {
				CommonUpdate reward = new CommonUpdate ();
				reward.addItemList.Add(luckCardItemVo.item);
				Proxy.rewardTipProxy.updateReward(reward);
				Proxy.rewardTipProxy.show(delegate {
					for (int i = 0; i < commonUpdate.addItemList.Count; i++) {
						CommonItem item = commonUpdate.addItemList[i];
						if (item.ItemType == luckCardItemVo.item.ItemType && item.ItemId == luckCardItemVo.item.ItemId) {
							item.ItemNum -= luckCardItemVo.item.ItemNum;
							break;
						}
					}
					Proxy.rewardTipProxy.updateReward(commonUpdate);
					Proxy.rewardTipProxy.show();
				});
			} else {
				Proxy.rewardTipProxy.updateReward(commonUpdate);
				Proxy.rewardTipProxy.show(); 
			}
		}

		// The third card to fly up is the last one, so its arrival ends the draw sequence.
		if (currentUpIndex == 2) {
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LuckDrawFinish, null));
		}
	}

	protected override void onClickItem (GameObject go)
	{
		CommonLuck luck = Proxy.luckProxy.luck;

		if (luck == null) {
			return;
		}

		if (isRuffle) {
			return;
		}
		
		if (!luck.status) {
			return;
		}
		
		if (hasDraw) {
			return;
		}
		
		if (hasClick) {
			return;
		}
		
		hasClick = true;
		
		// The slot number sent to the server is the item's index plus one.
		new LuckDrawRqst(index + 1).send ();
	}

	void OnDisable() {
		hasDraw = false;
		hasClick = false;
	}

	private void onLuckDraw(GameEventArgs e) {
		// Every card receives each draw event; only cards whose slot holds an item with a nonzero
		// index, and that have not flipped yet, react.
		CommonLuckItem commonLuckItem = Proxy.luckProxy.luck.luckItemlist [index];
		
		if (commonLuckItem.index == 0) {
			return;
		}

		if (hasDraw) {
			return;
		}

		hasDraw = true;
		updateData (new LuckCardItemVo (commonLuckItem));
		// The proxy sends true after a draw response and false when it replays draws after
		// reloading the info.
		bool isRare = (bool)e.data;

		if (isRare) {
			View.luckView.showEffectRare(transform.position);
		}

		turn (front, back);
		// updateData resets currentUpIndex to -1, so it must be assigned after that call. The
		// shared counter is post-incremented, which gives 0, 1 and 2 in draw order.
		currentUpIndex = Proxy.luckProxy.currentCardUpIndex++;
		upCard (currentUpIndex);
	}

	private void onLuckDrawFinish(GameEventArgs e) {
		bool isShowTiwce = Proxy.luckProxy.isDoubleReward && currentUpIndex != -1;
		twice.SetActive (isShowTiwce);
	}

	private void onLuckStart(GameEventArgs e) {
		hasDraw = false;
		hasClick = false;
		transform.localPosition = initPosition;
		
		turn (back, front);
		// The shuffle is staggered by 0.15 s per slot, and the cards come back after 1.2 s.
		StartCoroutine (delayRuffle (0.15f * index, 1.2f));
	}

	private void onLuckRefresh(GameEventArgs e) {
		transform.localPosition = initPosition;
		up.transform.localPosition = Vector3.zero;
		turn (front, back);
	}
	
	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		luckCardItemVo = data as LuckCardItemVo;
		
		if (luckCardItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		
		gameObject.SetActive (true);
		currentUpIndex = -1;
	}

	private void upCard(int toIndex) {
		// The target is a world point from the view, converted into the space that the up tween
		// moves in.
		up.to = up.transform.parent.InverseTransformPoint (View.luckView.getUpPoint (toIndex));
		up.ResetToBeginning ();
		up.enabled = true;
	}
}
