/*
 * Models and renders one treasure-box slot of the lucky activity. A locked slot (isOpen 0) shows
 * its unlock requirement and a button that checks that requirement by slot index before sending
 * ActionBoxSlotOpenRqst. An open slot that holds a box shows the box icon, the open cost and a
 * countdown that a coroutine updates once per second. Clicking an open slot passes a copy of the
 * box to luckyTreasureTipProxy, and the box is always looked up in Model.luckyActivityVo by slot
 * index.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections;
using protocol;

public class ActivityTreasureBoxItemVo
{
	public int id;
	public int index;
	public int isOpen;

	public ActivityTreasureBoxItemVo(CommonActionBoxSlot commonActionBoxSlot)
	{
		id = commonActionBoxSlot.Id;
		index = commonActionBoxSlot.Index;
		isOpen = commonActionBoxSlot.IsOpen;
	}
}

public class ActivityTreasureBoxItem : BaseItemRender
{
	public UISprite bg;
	public GameObject openState;
	public GameObject unopenState;
	public GameObject unopenBtn;
	public GameObject iconCost;
	public GameObject timeTip;
	public GameObject openText;
	public UILabel unopenText;
	public UISprite treasure;
	public UILabel timeText;
	public UILabel iconCostText;

	private ActivityTreasureBoxItemVo vo;
	private bool isInit = false;
	private int countdown;
	private Coroutine countdownRoutine;

	protected virtual void init()
	{
		if (isInit) return;
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] {
            "bg",
            "openState",
            "unopenState",
		}, string.Empty);
		Utils.setUiItemWithSameName(
			this, new string[] { "treasure", "timeText", "iconCostText", "iconCost", "timeTip", "openText" }, "openState");
		Utils.setUiItemWithSameName(
			this, new string[] { "unopenBtn", "unopenText" }, "unopenState");
		UIEventListener.Get(unopenBtn).onClick = OnUnopenClick;
		UIEventListener.Get(openState).onClick = OnClickOpen;
	}

	private void OnClickOpen(GameObject go)
	{
		// Only a slot that holds a box opens the tip; an empty slot shows a prompt instead. The
		// box is deep-copied so the proxy gets its own object.
		if (!Model.luckyActivityVo.ifTheBoxSlotIn(vo.index)) {
			Proxy.textTipProxy.addText("请放入宝箱");
			return;
		}
		CommonActionBox box = Utils.DeepCopyWithBinarySerialize<CommonActionBox>(Model.luckyActivityVo.findTheBoxSlotInItem(vo.index));
		Proxy.luckyTreasureTipProxy.giftId = box.Gift;
		Proxy.luckyTreasureTipProxy.isShow = true;
		Proxy.luckyTreasureTipProxy.id = box.Id;
		Proxy.luckyTreasureTipProxy.HuoId = box.HuoId;
		Proxy.luckyTreasureTipProxy.time = (int)box.RemainUnix;
		Proxy.luckyTreasureTipProxy.diamCount = box.OpenCostDiam;
		Debug.Log ("这个时候的卡槽是多少" + vo.index);
		Proxy.luckyTreasureTipProxy.show();
	}

	private void OnUnopenClick(GameObject go)
	{
		// Index 1 never sends a request. Index 2 needs arena MaxRankId of at least 27, index 3
		// needs VIP level of at least 7, and index 4 needs the diamond check to pass. Other
		// indexes send with no check.
		switch (vo.index) {
		case 1:
			return;
		case 2:
			if (Model.userVo.commonArenaUser.MaxRankId < 27)
			{
				Proxy.textTipProxy.addText("段位等级不足");
				return;
			}
			break;
		case 3:
			if (Model.userVo.commonUser.vipLevel < 7)
			{
				Proxy.textTipProxy.addText("VIP等级不足");
				return;
			}
			break;
		case 4:
			// The diamond amount is this slot's unlock price shown in its label.
			if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.DIAM,68,true))
			{
				return;
			}
			break;
		}
		new ActionBoxSlotOpenRqst(vo.id, vo.index).send();
	}

    public override void updateData(object data)
    {
        base.updateData(data);
		init();
		vo = data as ActivityTreasureBoxItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
		if (vo.isOpen == 0) {
			openState.SetActive(false);
			unopenState.SetActive(true);
			bg.spriteName = "VipTreasureUnopen";
			unopenText.text = boxSlotText(vo.index);
		} else {
			openState.SetActive(true);
			unopenState.SetActive(false);
			bg.spriteName = "VipTreasureOpenBg";
			if (Model.luckyActivityVo.ifTheBoxSlotIn(vo.index)) {
				// The icon comes from the ActionBoxBaseMap list for the box's ActId, using the
				// first entry with the same HuoId. First throws if no entry matches.
				treasure.spriteName = BaseData.ActionBoxBaseMap[Model.luckyActivityVo.findTheBoxSlotInItem(vo.index).ActId].First(x => x.HuoId == Model.luckyActivityVo.findTheBoxSlotInItem(vo.index).HuoId).Icon_id.ToString();
				iconCost.SetActive(true);
				iconCostText.gameObject.SetActive(true);
				timeTip.SetActive(true);
				iconCostText.text = Model.luckyActivityVo.findTheBoxSlotInItem(vo.index).OpenCostDiam.ToString();
				openText.SetActive(true);
				countdown = (int)Model.luckyActivityVo.findTheBoxSlotInItem(vo.index).RemainUnix;
				redrawCountdown();
				// Any running countdown is stopped first, because two coroutines would both
				// decrement the shared countdown field.
				if (countdownRoutine != null) StopCoroutine(countdownRoutine);
				countdownRoutine = StartCoroutine(delayTreasureBoxCountdown());
			} else {
				treasure.spriteName = "thisShouldBeNull";
				if (countdownRoutine != null) StopCoroutine(countdownRoutine);
				countdownRoutine = null;
				timeText.text = string.Empty;
				iconCost.SetActive(false);
				timeTip.SetActive(false);
				iconCostText.text = string.Empty;
				openText.SetActive(false);
			}
		}
	}

	private IEnumerator delayTreasureBoxCountdown () {
		WaitForSeconds waits = new WaitForSeconds(1f);
		// Ticks once per second until countdown reaches zero, then hides the cost icon and its
		// text. A start value of zero or less hides them without waiting.
		while (countdown > 0) {
			yield return waits;
			countdown--;
			redrawCountdown();
		}
		iconCostText.gameObject.SetActive(false);
		iconCost.SetActive(false);
		yield break;
	}
	private void redrawCountdown() {
		TimeSpan time = new TimeSpan(0, 0, countdown);
		// The arguments are passed as seconds, minutes, hours, and the format puts them back in
		// hours:minutes:seconds order, so 3725 seconds shows 01:02:05.
		timeText.text = string.Format("{2:00}:{1:00}:{0:00}", time.Seconds, time.Minutes, time.Hours);
	}

	private string boxSlotText(int id)
	{
		switch(id)
		{
			case 2:
				return "王者段位开启";
			case 3:
				return "VIP7开启";
			case 4:
				return "68钻石开启";
			default:
				return string.Empty;
		}
	}
}
