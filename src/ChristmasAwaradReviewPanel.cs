/*
 * Previews the Christmas rewards, built once on first show. Drops of type 15 become reward items
 * at their minimum count and fill the seven slots rewardItem1 to rewardItem7. Gifts from the first
 * three gift ids listed on task 15008 fill the slots rewardItem1_1 to rewardItem1_3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using protocol;

public class ChristmasAwaradReviewPanel : MonoBehaviour
{
	private bool isInit;
	private List<CommonItem> commonItems = new List<CommonItem> ();   // 可获得的奖励表

	public GameObject btnClose;

	public List<RewardItemVo> rewardList = new List<RewardItemVo> ();

	private void init ()
	{
		if (isInit) {
			return;
		}
		isInit = true;

		Utils.setUiItemWithSameName (this, new string[]{
			"btnClose"
		});


		UIEventListener.Get (btnClose).onClick = (go) => {
			hide ();
		};

		// The drop table's enumeration order decides which seven drops reach the slots.
		foreach (KeyValuePair<int,DropBaseVo> item in BaseData.DropBaseMap) {
			if (item.Value.Type == 15) {
				CommonItem commonItem = new CommonItem ();
				commonItem.ItemType = (ITEM_TYPE)item.Value.ItemType;
				commonItem.ItemId = item.Value.ItemId;
				commonItem.ItemNum = item.Value.ItemNumMin;
				commonItems.Add (commonItem);
			}
		}

		rewardList.Clear ();
		foreach (var commonItem in commonItems) {
			rewardList.Add (new RewardItemVo (commonItem));
		}

		List<RewardItemVo> bigItemList = new List<RewardItemVo> ();
		string[] listArr = BaseData.EventTaskBaseMap [15008].GiftId.Split (new char[]{ ',' });
		// Only the first three ids are read; every gift of each is collected, but only the first
		// three collected fill the big slots.
		for (int p = 0; p < 3; p++) {
			IList<GiftBaseVo> giftArr = BaseData.GiftBaseMap [int.Parse (listArr [p])];
			foreach (var gift in giftArr) {
				bigItemList.Add (new RewardItemVo ((ITEM_TYPE)gift.ItemType, gift.ItemId, gift.ItemNum));
			}
		}

		for (int i = 0; i < 3; i++) {
			RewardItem bigItem = Utils.FindChild (transform, "rewardItem1_" + (i + 1)).gameObject.AddComponent<RewardItem> ();
			bigItem.updateData (bigItemList [i]);
		}

		for (int i = 0; i < 7; i++) {
			RewardItem rewardItemClone = Utils.FindChild (transform, "rewardItem" + (i + 1)).gameObject.AddComponent<RewardItem> ();
			rewardItemClone.updateData (rewardList [i]);
		}

	}

	public void show ()
	{
		init ();
		gameObject.SetActive (true);
	}

	public void hide ()
	{
		gameObject.SetActive (false);
	}
}
