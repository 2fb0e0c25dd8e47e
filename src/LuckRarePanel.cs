/*
 * Shows the treasure cards. Opening the panel sets the proxy's rare state to init and requests the
 * treasure list, and the proxy's response handler calls redraw to rebuild the grid. The start
 * button works only in the init state; it moves the state to start and broadcasts LuckStartRare so
 * the cards shuffle.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LuckRarePanel : MonoBehaviour {
	public GameObject btnStart;
	public DataGroup cardGrid;
	private bool isInit;
	public List<LuckRareCardItemVo> cardList = new List<LuckRareCardItemVo>();
	
	private void init() {
		if (isInit) {
			return;
		}
		
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{"cardGrid", "btnStart"}, string.Empty);
		// The grid keeps this list, so redraws refill it in place.
		cardGrid.init(cardList, typeof(LuckRareCardItem));
		UIEventListener.Get (btnStart).onClick = onClickStart;
	}

	private void onClickStart(GameObject go) {
		if (Proxy.luckProxy.currentRareState != LuckRareState.init) {
			return;
		}
		Proxy.luckProxy.currentRareState = LuckRareState.start;
		Model.eventManager.dispatchEvent (new GameEventArgs(BaseEvent.LuckStartRare, null));
	}

	void Awake() {
		init ();
	}
	
	public void show() {
		init ();
		gameObject.SetActive (true);
		Proxy.luckProxy.currentRareState = LuckRareState.init;
		new BaseRqst (MSG.LuckBaoKuDraw).send ();
	}
	
	public void hide() {
		gameObject.SetActive (false);
	}
	
	public void redraw() {
		redrawCardGrid();
	}
	
	private void redrawCardGrid() {
		
		cardList.Clear ();
		List<CommonLuckItem> baokuLuckItems = Proxy.luckProxy.baokuLuckItems;
		
		// redraw is called from the proxy's treasure response handler, which sets this list first.
		for (int i = 0; i < baokuLuckItems.Count; i++) {
			cardList.Add(new LuckRareCardItemVo(baokuLuckItems[i]));
		}
		
		cardGrid.flushData ();
	}
}
