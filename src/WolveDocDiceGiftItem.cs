/*
 * Builds and renders the rows of the SEEK_MEDICAL_ADVICE gift list. The Vo reads one task's base
 * data, its two gift entries and the proxy's claim count. The item view shows these values and
 * sends a take request when the buy button is clicked and the cost item suffices.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class WolveDocDiceGiftItemVo {
	
	public string labName;
	public bool btnBuy;
	
	public RewardItemVo rewardItemVo;
	public RewardItemVo giftRewardItemVo;
	public BaseCostItemVo baseCostItemVo;

	public int taskId;
	public WolveDocDiceGiftItemVo(int taskId) {
		this.taskId = taskId;
		var activeTask = BaseData.EventTaskBaseMap [taskId];
		// GiftId is text, parsed as a float and truncated to int for the GiftBaseMap key, so "12"
		// and "12.0" both give 12.
		float giftId = float.Parse(activeTask.GiftId);
		var giftBaseVoArr = BaseData.GiftBaseMap [(int)giftId] as IList<GiftBaseVo>;

		// The gift list needs at least two entries: entry 0 fills giftRewardItemVo and entry 1
		// fills rewardItemVo.
		var giftBaseVo = giftBaseVoArr [0];
		var rawardGiftBaseVo = giftBaseVoArr [1];

		labName = activeTask.dsc;
		rewardItemVo = new RewardItemVo (rawardGiftBaseVo.ItemType, rawardGiftBaseVo.ItemId, rawardGiftBaseVo.ItemNum);
		giftRewardItemVo = new RewardItemVo (giftBaseVo.ItemType, giftBaseVo.ItemId, giftBaseVo.ItemNum);
		// Buying stays offered while claims are under the task limit; with Limit 1 and one claim,
		// the button is hidden.
		btnBuy =  Proxy.wolveDocDiceProxy.list[taskId].takeNum < BaseData.EventTaskBaseMap[taskId].Limit;
		baseCostItemVo = new BaseCostItemVo (activeTask.MonType, activeTask.MonId, activeTask.MonNum, Utils.hexToColor ("#027005"));
	}
}

public class WolveDocDiceGiftItem : BaseItemRender {

	public UILabel labName;
	public GameObject btnBuy;

	public RewardItem rewardItem;
	public RewardItem giftRewardItem;
	
	public BaseCostItem baseCostItem;

	private bool isInit;
	private WolveDocDiceGiftItemVo generalGiftItemVo;


	private void init() {
		if (isInit) {
			return;
		}	
		isInit = true;
		
		Utils.addUIItemComponent (this, new string [] {"baseCostItem"}, "btnBuy");
		Utils.addUIItemComponent (this, new string [] {"rewardItem", "giftRewardItem"}, string.Empty);
		Utils.setUiItemWithSameName (this, new string [] { "btnBuy","labName"}, string.Empty);

		UIEventListener.Get (btnBuy).onClick = onClickBuy;

	}
	
	private void onClickBuy(GameObject go) {
		BaseCostItemVo activeTaskBaseVo = generalGiftItemVo.baseCostItemVo;
		// The cost is checked against the task's MonNum; when it falls short, nothing is sent.
		if (!Proxy.userProxy.costItemEnough(activeTaskBaseVo.itemType, activeTaskBaseVo.itemId, BaseData.EventTaskBaseMap[generalGiftItemVo.taskId].MonNum, true)) {
			return;
		}
		new EventTaskTakeRqst(FEATURE_TIME_KEY.SEEK_MEDICAL_ADVICE, generalGiftItemVo.taskId, 0).send();
	}

	public override void updateData(object data) {
		base.updateData (data);
		init();
		generalGiftItemVo  = data as WolveDocDiceGiftItemVo;
		// Data of any other type, or null, hides the row instead of being drawn.
		if (generalGiftItemVo == null) {
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		
		baseCostItem.updateData (generalGiftItemVo.baseCostItemVo);
		rewardItem.updateData (generalGiftItemVo.rewardItemVo);
		giftRewardItem.updateData (generalGiftItemVo.giftRewardItemVo);
		btnBuy.SetActive (generalGiftItemVo.btnBuy);

		labName.text = generalGiftItemVo.labName;
	}
}
