/*
 * Drives a horizontal reward strip for a limited-time draw. initSelf fills the strip from drop
 * rows DropFromId..DropToId, the buttons send draw requests, and showDraw later starts the
 * WheelLight roll toward the drawn entry. WheelLight reports offsets to onRollChange, which shifts
 * the clip and counter-moves the panel so the content scrolls in place. onRollEnd re-enables the
 * buttons and shows the reward tip. bDrawRunning lasts from showDraw to onRollEnd and blocks
 * single draws, the prop exchange and hiding.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LimitActivityHorizenScroll : LimitActivityBaseLayer
{
	/// <summary>
	/// Set by showDraw and cleared by onRollEnd; the single-draw, add-prop and hide handlers return
	/// early while it is true.
	/// </summary>
	protected bool bDrawRunning;
	protected UILabel Txt_drawNeedPropNum;

	protected ScrollViewReset rewardItems;
	protected DataGroup rewardGrid;
	/// <summary>
	/// Bound once to rewardGrid in initSelf, so updateRewardGrid clears and refills this same list
	/// instead of replacing it.
	/// </summary>
	protected List <RewardItemVo>rewardList= new List<RewardItemVo >();
	protected WheelLight wheelLight;
	protected UIPanel uiPanel;
	/// <summary>
	/// Panel local x at init; onRollChange offsets from it, so a zero roll value puts the panel
	/// back here.
	/// </summary>
	protected float uiPanelStartPosX; 
	protected UIButton btnNotice;
	protected UIButton btnNoticeTen;

    protected override void initSelf()
    {
        btnNotice = Utils.FindChildByType<UIButton>(transform, "btnNotice");
		UIEventListener.Get(btnNotice.gameObject).onClick = handlerDrawEvent;
		btnNoticeTen = Utils.FindChildByType<UIButton>(transform, "btnNoticeTen");
		UIEventListener.Get(btnNoticeTen.gameObject).onClick = handlerDrawTenEvent;
		Txt_drawNeedPropNum = Utils.FindChildByType<UILabel>(transform, "Txt_drawNeedPropNum");
        updateDrawNeedPropNum();
        UIButton btnDrawProp = Utils.FindChildByType<UIButton>(transform, "Btn_addDrawProp");
		UIEventListener.Get(btnDrawProp.gameObject).onClick = handlerAddDrawProp;

        rewardItems = Utils.FindChildByType<ScrollViewReset>(transform, "rewardItems");
        rewardGrid = Utils.FindChildByType<DataGroup>(rewardItems.transform, "rewardGrid");
        // The list is still empty here; updateRewardGrid at the end of initSelf fills it and
        // flushes the grid.
        rewardGrid.init(rewardList, typeof(RewardItem));
		uiPanel = rewardItems.GetComponent<UIPanel> ();
		uiPanelStartPosX = uiPanel.transform.localPosition.x;

        wheelLight = rewardItems.GetComponent<WheelLight>();
        wheelLight.onRollChange += onRollChange;
        wheelLight.onRollEnd += onRollEnd;
        // Must be set before updateRewardGrid, which multiplies it into circleValue.
        wheelLight.rollBaseCount = 83;
		// Refreshes the prop count after an exchange; handlerHideEvent removes this listener
		// again.
		Model.eventManager.addEventListener (BaseEvent.ExchangeFinish, onExchangeFinish);

        updateRewardGrid();

    }

	protected virtual void onExchangeFinish(GameEventArgs e)
	{
		updateDrawNeedPropNum ();
	}

    /// <summary>
    /// Example: value 100 with start x 20 gives clipOffset (100, 0) and local x -80, so the clip
    /// window slides while the panel holds its screen position.
    /// </summary>
    protected virtual void onRollChange(float value)
    {
		//ClipOffset会影响z轴遮罩的区域大小，使得可视区突破父ui区域
		uiPanel.clipOffset = new Vector2 (value, 0);
		//矫正transfrom，使得ui整体位置不发生改变
		uiPanel.transform.localPosition = new Vector3(-value + uiPanelStartPosX, uiPanel.transform.localPosition.y, 0);

	}
    protected virtual void onRollEnd()
    {
        bDrawRunning = false;
        Proxy.rewardTipProxy.show();
        btnNotice.isEnabled = true;
        btnNoticeTen.isEnabled = true;
    }

    public void showDraw(int drawId)
    {
        bDrawRunning = true;
        // Rebuilds the list first so the index computed next matches the grid that rolls.
        updateRewardGrid();
        // Turns a drop id into a roll target: its index from DropFromId plus half the list length
        // rounded up. Example: DropFromId 10, 7 entries, drawId 12 gives 12 - 10 + 4 = 6.
        drawId = drawId - DropFromId + Mathf.CeilToInt(rewardList.Count / 2f);
        wheelLight.startRoll(drawId);

        btnNotice.isEnabled = false;
        btnNoticeTen.isEnabled = false;
    }

    private void updateRewardGrid()
    {
        rewardList.Clear();
        for (int i = DropFromId; i <= DropToId; i++)
        {
            // The range includes DropToId, and each entry shows the drop row's minimum item count.
            rewardList.Add(new RewardItemVo((ITEM_TYPE)BaseData.DropBaseMap[i].ItemType, BaseData.DropBaseMap[i].ItemId, BaseData.DropBaseMap[i].ItemNumMin));
        }
		
        wheelLight.totalCircle = 1;
        // Example: base count 83 and 7 entries give 83 * 40 * 7 = 23240.
        wheelLight.circleValue = wheelLight.rollBaseCount * 40 * rewardList.Count;
        rewardGrid.flushData();
        rewardItems.reset();
    }

    public virtual  void updateDrawNeedPropNum()
    {
        if (Txt_drawNeedPropNum)
        {
            Txt_drawNeedPropNum.text = Model.userVo.getItemValue(DrawNeedItem).ToString();
        }
    }

    protected virtual void handlerDrawEvent(GameObject obj)
    {
        if (bDrawRunning)
        {
            return;
        }
        if (Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, DrawNeedItem.ItemNum, true) == false)
        {
            return;
        }
        // Only sends the request; the roll starts when showDraw is called with the result.
        new EventDrawRqst(FeatureTimeKey, false, 0, 0).send();
    }

    protected virtual void handlerDrawTenEvent(GameObject obj)
    {
        // Requires ten times the single cost before it sends the ten-draw request, whose second
        // argument is true.
        if (Proxy.userProxy.costItemEnough(DrawNeedItem.ItemType, DrawNeedItem.ItemId, 10 * DrawNeedItem.ItemNum, true) == false)
        {
            return;
        }
        new EventDrawRqst(FeatureTimeKey, true, 0, 0).send();
    }

	protected virtual void handlerAddDrawProp(GameObject obj)
	{
        if (bDrawRunning)
        {
            return;
        }
        Proxy.exchangeTipProxy.show(DrawNeedItem.ItemId);
	}
    protected override void handlerHideEvent(GameObject obj)
    {
        // Hiding is refused during a roll, so the WheelLight callbacks stay attached until
        // onRollEnd.
        if (bDrawRunning)
        {
            return;
        }
        // Detaches the handlers added in initSelf before the base hide.
        wheelLight.onRollChange -= onRollChange;
        wheelLight.onRollEnd -= onRollEnd;
		Model.eventManager.removeEventListener (BaseEvent.ExchangeFinish, onExchangeFinish);
        base.handlerHideEvent(obj);
    }

}
