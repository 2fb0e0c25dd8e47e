/*
 * Christmas exchange panel with three character slots, built from the gifts of every id listed on
 * task 15008; the first three gifts fill the slots. init builds the slots and wires their buttons
 * once, and show works out again which button each slot displays. An owned slot shows its owned
 * marker. Otherwise, holding one item 90 enables exchange, a special value at or above the proxy's
 * total shows buy, and any other case shows a disabled exchange button. Exchanging sends a
 * task-take for 15008 with the slot's gift id and closes the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using protocol;

public class ChristmasExchangePanel : MonoBehaviour
{
	private bool isInit;
	private GameObject btnClose;

	private List<GameObject> BtnExchangeArr = new List<GameObject> ();
	private List<GameObject> HadArr = new List<GameObject> ();
	private List<GameObject> BtnBuyArr = new List<GameObject> ();
	private List<CommonItem> commonItemArr = new List<CommonItem> ();

	private void init ()
	{
		if (isInit) {
			return;
		}
		isInit = true;

		btnClose = Utils.FindChild (transform, "btnClose").gameObject;

		UIEventListener.Get (btnClose).onClick = (go) => {
			hide ();
		};

		string[] listArr = BaseData.EventTaskBaseMap [15008].GiftId.Split (new char[]{ ',' });
		for (int p = 0; p < listArr.Length; p++) {
			IList<GiftBaseVo> giftArr = BaseData.GiftBaseMap [int.Parse (listArr [p])];
			foreach (var gift in giftArr) {
				CommonItem item = new CommonItem ();
				item.ItemType = (ITEM_TYPE)gift.ItemType;
				item.ItemId = gift.ItemId;
				item.ItemNum = gift.ItemNum;
				commonItemArr.Add (item);
			}
		}
	

		for (int i = 0; i < 3; i++) {
			BaseHeroShowItem heroItem = Utils.FindChild (transform, "shopHeroItem" + (i + 1)).gameObject.AddComponent<BaseHeroShowItem> ();
			// For hero rewards the id is turned into that hero's base skin id, so the show item
			// and the ownership check both work with skin ids.
			int skillId = commonItemArr [i].ItemId;
			if (commonItemArr [i].ItemType == ITEM_TYPE.HERO) {
				skillId = Model.userVo.getBaseSkinId (commonItemArr [i].ItemId);
			}
			heroItem.updateData (new BaseHeroShowItemVo (skillId));

			GameObject btnGo = Utils.FindChild (heroItem.transform, "Btn_exchange").gameObject;
			// Copies the loop counter so each handler keeps its own slot index.
			var index = i;
			UIEventListener.Get (btnGo).onClick = (go) => {
				
				if (!Proxy.userProxy.costItemEnough (ITEM_TYPE.ITEM, 90, 1, true)) {
					return;
				}

				// The third argument is the slot's gift id from the list; the middle slot sends
				// the second listed id.
				new EventTaskTakeRqst (FEATURE_TIME_KEY.CHRISTMAS, 15008, int.Parse (listArr [index])).send ();
				hide ();

			};


			BtnExchangeArr.Add (btnGo);
			HadArr.Add (Utils.FindChild (heroItem.transform, "had").gameObject);
			GameObject btnBuy = Utils.FindChild (heroItem.transform, "Btn_buy").gameObject;
			UIEventListener.Get (btnBuy).onClick = (go) => {

				// Closes the Christmas view, then requests the limited-action list.
				Proxy.christmasProxy.hide ();
				new BaseRqst (MSG.LimitActionList).send ();
				
			};

			BtnBuyArr.Add (btnBuy);

		}
	}

	public void show ()
	{
		init ();
		gameObject.SetActive (true);

		for (int i = 0; i < 3; i++) {

			// All three controls start hidden so that only the state chosen below is visible.
			BtnExchangeArr [i].SetActive (false);
			HadArr [i].SetActive (false);

			BtnBuyArr [i].SetActive (false);

			int skillId = commonItemArr [i].ItemId;
			if (commonItemArr [i].ItemType == ITEM_TYPE.HERO) {
				skillId = Model.userVo.getBaseSkinId (commonItemArr [i].ItemId);
			}

			if (Model.userVo.isSkinBuy (skillId)) {
				HadArr [i].SetActive (true);

			} else {
				
				UILabel normalText = Utils.FindChildByType<UILabel> (BtnExchangeArr [i].transform, "normal");
				UILabel disableText = Utils.FindChildByType<UILabel> (BtnExchangeArr [i].transform, "disable");
				normalText.gameObject.SetActive (false);
				disableText.gameObject.SetActive (false);

				if (Proxy.userProxy.costItemEnough (ITEM_TYPE.ITEM, 90, 1, false)) {
					BtnExchangeArr [i].SetActive (true);
					BtnExchangeArr [i].GetComponent<UIButton> ().isEnabled = true;
					normalText.gameObject.SetActive (true);
					if (commonItemArr [i].ItemType == ITEM_TYPE.HERO) {
						normalText.text = "兑换英雄";
					} else {
						normalText.text = "兑换皮肤";
					}
				} else if (Proxy.christmasProxy.specalValue >= Proxy.christmasProxy.totalValue) {
					BtnBuyArr [i].SetActive (true);
				} else {
					BtnExchangeArr [i].SetActive (true);
					BtnExchangeArr [i].GetComponent<UIButton> ().isEnabled = false;

					disableText.gameObject.SetActive (true);
					if (commonItemArr [i].ItemType == ITEM_TYPE.HERO) {
						disableText.text = "兑换英雄";
					} else {
						disableText.text = "兑换皮肤";
					}
				}
			}

		}

	}

	public void hide ()
	{
		gameObject.SetActive (false);
	}
}
