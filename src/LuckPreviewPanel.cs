/*
 * Lists the prizes available in the lucky draw as face-up cards, rebuilt from the proxy's preview
 * list each time the panel opens or a new list arrives.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LuckPreviewPanel : MonoBehaviour {

	public GameObject btnBack;
	public DataGroup cardGrid;
	private bool isInit;
	public List<LuckCardBaseItemVo> cardList = new List<LuckCardBaseItemVo>();
	
	private void init() {
		if (isInit) {
			return;
		}
		
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[]{"cardGrid"}, "card/cardItems");
		Utils.setUiItemWithSameName (this, new string[]{"btnBack"}, string.Empty);
		// The grid keeps this list, so redraws must refill the same instance rather than assign a
		// new one. The base card type does nothing on click.
		cardGrid.init(cardList, typeof(LuckCardBaseItem));
		UIEventListener.Get (btnBack).onClick = onClickBack;
	}

	private void onClickBack(GameObject go) {
		hide ();
	}
	
	void Awake() {
		init ();
	}
	
	public void show() {
		init ();
		gameObject.SetActive (true);
		redraw ();
	}
	
	public void hide() {
		gameObject.SetActive (false);
	}
	
	public void redraw() {
		redrawCardGrid();
	}

	private void redrawCardGrid() {

		cardList.Clear ();
		List<CommonLuckItem> previewLuckItems = Proxy.luckProxy.previewLuckItems;
		
		// With no preview list, the grid shows no cards.
		if (previewLuckItems != null) {
			for (int i = 0; i < previewLuckItems.Count; i++) {
				cardList.Add(new LuckCardBaseItemVo(previewLuckItems[i]));
			}
		}
		
		cardGrid.flushData ();
	}
}
